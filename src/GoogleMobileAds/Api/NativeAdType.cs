namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies type of native ad.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// A native ad whose assets will be formatted according to a Google-created UI template.
        /// </summary>
        CustomTemplate
    }
}
