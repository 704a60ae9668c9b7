namespace ChartboostSDK {

	/// <summary>
	/// Different types of errors that can occur when 
	/// </summary>
    public enum CBImpressionError {
        /// <summary>
        /// Internal is 0, so an unset value reads as Internal.
        /// </summary>
        Internal,
        InternetUnavailable,
        TooManyConnections,
        WrongOrientation,
        FirstSessionInterstitialsDisabled,
        NetworkFailure,
        NoAdFound,
        /// <summary>
        /// Explicit 8 leaves 7 unused. Later members go on from 9, so ErrorDisplayingView is 18.
        /// </summary>
        ImpressionAlreadyVisible = 8,
        NoHostActivity,
        UserCancellation,
        InvalidLocation,
        VideoUnAvailable,
        VideoIdMissing,
        ErrorPlayingVideo,
        InvalidResponse,
        AssetsDownloadFailure,
        ErrorCreatingView,
        ErrorDisplayingView,
    };

	/// <summary>
	/// Android specific option to control the UI for Chartboost when device System Status Bar is displayed.
	/// </summary>
	public enum CBStatusBarBehavior { Ignore, RespectButtons, Respect };

}
