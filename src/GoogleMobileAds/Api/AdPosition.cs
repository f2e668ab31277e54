namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the ad position on screen.
    /// </summary>
    /// <remarks>Not all ad sizes support positioning.
    /// <ul>
    /// <li>The <see cref="AdSize.Banner"/> size supports all positions listed below.
    /// <li>The <see cref="AdSize.SmartBanner"/> size only supports the
    /// <see cref="AdPosition.Top"/> and <see cref="AdPosition.Bottom"/> positions.
    /// <li>Custom <see cref="AdSize"/>s do not support positioning and <see cref="AdPosition"/> is
    /// ignored.
    /// <ul></remarks>
    public enum AdPosition
    {
        /// <summary>
        /// A banner ad positioned at the top.
        /// </summary>
        Top,

        /// <summary>
        /// A banner ad positioned at the bottom.
        /// </summary>
        Bottom,

        /// <summary>
        /// A banner ad positioned at the top-left pixel of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// A banner ad positioned at the top-right pixel of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// A banner ad positioned at the bottom-left pixel of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// A banner ad positioned at the bottom-right pixel of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// A banner ad positioned in the center of the screen.
        /// </summary>
        Center
    }
}
