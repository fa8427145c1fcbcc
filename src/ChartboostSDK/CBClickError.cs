namespace ChartboostSDK
{
    /// <summary>
    /// Defines a list of possible errors that can happen prior to dispatching an URI as
    /// a result of a click on an ad.
    /// </summary>
    /// <remarks>
    /// iOS only!
    /// </remarks>
    public enum CBClickError
    {
        /// <summary>
        /// Reason a click's URI was not dispatched; iOS only.
        /// </summary>
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    };
}
