namespace BelviNia.EvviTec.Ads
{
    /// <summary>
    /// OPPO广告
    /// </summary>
    public class OppoAds : AdsBase
    {
    }
}
