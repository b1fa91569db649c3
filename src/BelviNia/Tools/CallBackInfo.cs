/*
 * Names a GameObject and one of its methods; TJGameCenter delivers results to them through
 * GameObject.Find and SendMessage.
 */
namespace BelviNia.Tools
{
    /// <summary>
    /// 结果发往的GameObject与方法，如原生回调一样
    /// </summary>
    public class CallBackInfo
    {
        public string objName;
        public string methodName;

        public CallBackInfo(string objName, string methodName)
        {
            this.objName = objName;
            this.methodName = methodName;
        }
    }
}
