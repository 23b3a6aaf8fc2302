// Stand-ins for the types of the Google Play Games and Google Mobile Ads plugins that the plugin pieces
// in src/ name. They are empty: nothing in the game calls these plugins, and the services behind them
// (Play Games, AdMob) are not here.
namespace Com.Google.Android.Gms.Common.Api
{
	public class PendingResult<T> { }
	public class GoogleApiClient { }
	public class Status { }
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats { }
	public class Stats_LoadPlayerStatsResultObject { }
}

namespace GoogleMobileAds.Api
{
	public class AdRequest { }
	public class AdFailedToLoadEventArgs : System.EventArgs { }
	public class CustomNativeEventArgs : System.EventArgs { }
}

namespace GooglePlayGames.BasicApi
{
	public enum ResponseStatus { }
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent { }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation { }
}

namespace GooglePlayGames.Native
{
	public class PlatformConfiguration { }
}

namespace GooglePlayGames.Native.Cwrapper
{
	public enum CommonStatusCodes { }
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlayGamesClientConfiguration { }
}

namespace GooglePlayGames.OurUtils
{
	public class PlayerStats { }
}

namespace Google.Developers
{
	public class TokenClient { }
}
