namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a position on the screen.
    /// </summary>
    public enum AdPosition {
        /// <summary>
        /// Values are implicit, from Top = 0 to Center = 6. Inserting or reordering shifts them.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    };
}
