using System;
using GooglePlayGames.Native;
using GooglePlayGames.Native.Cwrapper;
using GooglePlayGames.Native.PInvoke;
using GooglePlayGames.OurUtils;
using Google.Developers;

using GooglePlayGames.BasicApi;

namespace GooglePlayGames
{
	// Note: the Native Client only conforms to ClientImpl through inheritance of
	// NativeClient, but inheritance doesn't need to be declared in the class
	// definition. So we omit it to prevent the import of that file when
	// publishing the IL2CPP Plugin.

	internal interface IClientImpl
	{
		PlatformConfiguration CreatePlatformConfiguration(
			PlayGamesClientConfiguration clientConfig);

		TokenClient CreateTokenClient(bool reset);

		/// <summary>
		/// Stats come back through the callback with a CommonStatusCodes value; check it before
		/// using them.
		/// </summary>
		void GetPlayerStats(IntPtr apiClientPtr, Action<CommonStatusCodes, PlayerStats> callback);

		/// <summary>
		/// apiClient is a native pointer, passed as an IntPtr.
		/// </summary>
		void SetGravityForPopups(IntPtr apiClient, Gravity gravity);
	}
}
