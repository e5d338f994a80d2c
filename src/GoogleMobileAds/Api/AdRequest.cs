namespace GoogleMobileAds.Api {
    /// <summary>
    ///     A request for an ad; it carries no targeting.
    /// </summary>
    public class AdRequest {
    }
}
