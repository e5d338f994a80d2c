namespace GoogleMobileAds.Api {
    /// <summary>
    ///     Represents the various positions a banner ad can have on the screen.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        ///     Positions the banner ad at the top of the screen.
        /// </summary>
        Top,

        /// <summary>
        ///     Positions the banner ad at the bottom of the screen.
        /// </summary>
        Bottom
    }
}
