namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Positions onscreen to either the top or bottom of the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// A default-initialized AdPosition is Top, the first member.
        /// </summary>
        Top,
        Bottom,
    }
}
