namespace BelviNia.EvviTec.Ads
{
    /// <summary>
    /// Tjap广告
    /// </summary>
    public class TjapAds : AdsBase
    {
    }
}
