namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Positions allowed for AdView parameter.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// AdView will be located at the top-center side.
        /// </summary>
        Top = 0,

        /// <summary>
        /// AdView will be located at the bottom-center side.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// AdView will be located at the top-left side.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// AdView will be located at the top-right side.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// AdView will be located at the bottom-left side.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// AdView will be located at the bottom-right side.
        /// </summary>
        BottomRight = 5,

        /// <summary>
        /// AdView will be located at the center.
        /// </summary>
        Center = 6
    }
}
