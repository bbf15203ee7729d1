/*
 * Declares shared Play Games types: where data is read from, leaderboard collection, start and
 * time span values, and delegates that deliver an invitation or a turn-based match together with
 * an automatic-handling flag.
 */
namespace GooglePlayGames.BasicApi
{
	public enum DataSource
	{
		ReadCacheOrNetwork=0,
		ReadNetworkOnly=1
	}

	public delegate void InvitationReceivedDelegate(GooglePlayGames.BasicApi.Multiplayer.Invitation invitation, bool shouldAutoAccept);

	public enum LeaderboardCollection
	{
		Public=1,
		Social=2
	}

	public enum LeaderboardStart
	{
		TopScores=1,
		PlayerCentered=2
	}

	public enum LeaderboardTimeSpan
	{
		Daily=1,
		Weekly=2,
		AllTime=3
	}
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
	public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
