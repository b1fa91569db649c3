/*
 * Member names are sent to Java through ToString, so renaming one changes what Java receives.
 */
namespace BelviNia.EvviTec.UmShare
{
    /// <summary>
    /// 分享与授权平台
    /// </summary>
    public enum Platform
    {
        Weixin,
        QQ,
        Sina,
    }
}
