namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies where in the screen the banner ad view will be placed.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Top is 0, so an AdPosition that is never set means Top.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}
