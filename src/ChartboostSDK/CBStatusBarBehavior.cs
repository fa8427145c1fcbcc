namespace ChartboostSDK
{
    /// <summary>
    /// Defines behavior for controlling the status bar visibility.
    /// </summary>
    /// <remarks>
    /// iOS only!
    /// </remarks>
    public enum CBStatusBarBehavior
    {
        /// <summary>
        /// SDK doesn't interfere with status bar behavior. Default behavior.
        /// </summary>
        Ignore,

        /// <summary>
        /// Using buttons doesn't interfere with status bar behavior. Other interactions - hide. Default recommended.
        /// </summary>
        RespectButtons,

        /// <summary>
        /// All interactions or status bar behavior changes are ignored.
        /// </summary>
        Respect
    };
}
