namespace GoogleMobileAds.Api {
    /// <summary>
    ///     Represents the gender of the person targeted for ads.
    /// </summary>
    public enum Gender {
        /// <summary>
        ///     Gender of the person to target is not known.
        /// </summary>
        Unknown,

        /// <summary>
        ///     The person is a male.
        /// </summary>
        Male,

        /// <summary>
        ///     The person is a female
        /// </summary>
        Female
    }
}
