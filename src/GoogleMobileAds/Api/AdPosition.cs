namespace GoogleMobileAds.Api
{
    /// <summary>
    /// This enumeration describes the on-screen positions that an advertisement
    /// can take.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// An enumeration representing the top area of the screen.
        /// </summary>
        Top,

        /// <summary>
        /// An enumeration representing the bottom area of the screen.
        /// </summary>
        Bottom,

        /// <summary>
        /// An enumeration representing the top-left area of the screen.
        /// </summary>
        TopLeft,

        /// <summary>
        /// An enumeration representing the top-right area of the screen.
        /// </summary>
        TopRight,

        /// <summary>
        /// An enumeration representing the bottom-left area of the screen.
        /// </summary>
        BottomLeft,

        /// <summary>
        /// An enumeration representing the bottom-right area of the screen.
        /// </summary>
        BottomRight,

        /// <summary>
        /// An enumeration representing the center of the screen.
        /// </summary>
        Center,
    }
}
