namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies the gender used in an <see cref="AdRequest"/>.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is fixed at 0, so a default Gender is Unknown. Male is 1 and Female is 2.
        /// </summary>
        Unknown = 0,
        Male,
        Female,
    };
}
