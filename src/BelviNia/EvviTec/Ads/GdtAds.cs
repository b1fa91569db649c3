namespace BelviNia.EvviTec.Ads
{
    /// <summary>
    /// 广点通广告
    /// </summary>
    public class GdtAds : AdsBase
    {
    }
}
