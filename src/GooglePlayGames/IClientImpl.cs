namespace GooglePlayGames
{
    using PlatformConfiguration = GooglePlayGames.Native.PInvoke.PlatformConfiguration;

	/// <summary>
	/// Allows for switching out client implementations.
	/// </summary>
	internal interface IClientImpl
	{
		/// <summary>
		/// Creates the platform configuration object.
		/// </summary>
		PlatformConfiguration CreatePlatformConfiguration();

		/// <summary>
		/// Creates the access token client.  If the reset parameter is true,
		/// a new client is requested.
		/// </summary>
		TokenClient CreateTokenClient(bool reset);
    }
}
