// Stand-in for the Google Play Games / Google Play services SDK types that the vendor fragments in src/ name but do not hold: bare declarations.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status {}
	public class PendingResult<R> {}
	public class GoogleApiClient {}
}

namespace Com.Google.Android.Gms.Games.Stats
{
	public class PlayerStats {}
	public class Stats_LoadPlayerStatsResultObject {}
}

namespace GooglePlayGames
{
	public interface TokenClient {}
	public class PlayGamesLocalUser
	{
		public class PlayerStats {}
	}
}

namespace GooglePlayGames.BasicApi
{
	public enum ResponseStatus {}
	public enum CommonStatusCodes {}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public class Invitation {}
	public class TurnBasedMatch {}
}

namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent {}
}

namespace GooglePlayGames.BasicApi.Nearby
{
	public class EndpointDetails {}
}

namespace GooglePlayGames.BasicApi.SavedGame
{
	public class SavedGameMetadataUpdate {}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration {}
}
