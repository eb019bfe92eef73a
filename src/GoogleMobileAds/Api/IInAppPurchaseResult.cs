namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies Method to processes default purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets product Id.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finish purchase.
        /// </summary>
        void FinishPurchase();
    }
}
