namespace GoogleMobileAds.Api
{
    // Description of where an advertisement should be placed on the screen.
    public enum AdPosition
    {
        /// <summary>
        /// The values are numbered 0 to 6 in declaration order. Reordering them changes which
        /// number each position maps to.
        /// </summary>
        Top,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
        Center
    }
}
