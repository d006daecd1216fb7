using System;

namespace GooglePlayGames
{
	/// <summary>
	/// Account details for the signed-in player. Email and access token return directly; the ID
	/// token arrives through a callback.
	/// </summary>
	internal interface TokenClient
	{
		/// <summary>
		/// Retrieves the email of the currently signed in account.
		/// </summary>
		string GetEmail();

		/// <summary>
		/// Retrieves the OAuth access token for the signed in account.
		/// </summary>
		string GetAccessToken();

		/// <summary>
		/// Retrieves the Id token for the signed in account.  The serverClientId
		/// is the web client id. 
		/// </summary>
		void GetIdToken(string serverClientId, Action<string> idTokenCallback);

		/// <summary>
		/// Specifies a message to describe why the app is requesting an access token.
		/// </summary>
		/// <param name="rationale">Rationale.</param>
		void SetRationale(string rationale);
	}
}
