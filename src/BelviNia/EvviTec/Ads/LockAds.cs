namespace BelviNia.EvviTec.Ads
{
    /// <summary>
    /// 锁屏广告
    /// </summary>
    public class LockAds : AdsBase
    {
    }
}
