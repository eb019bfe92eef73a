namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies Method to processes custom purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets product Id, used to process purchase record resolution.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Records the resolution of processed transaction. Client must call this function else process
        /// may fail on server side.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
