/*
 * Declares quest enumerations for milestone progress, quest lifecycle and the results of accepting
 * a quest or claiming a milestone. Both result enumerations share codes zero to four and differ
 * only in five and six.
 */
namespace GooglePlayGames.BasicApi.Quests
{
	public enum MilestoneState
	{
		NotStarted=1,
		NotCompleted=2,
		CompletedNotClaimed=3,
		Claimed=4
	}

	public enum QuestAcceptStatus
	{
		Success=0,
		BadInput=1,
		InternalError=2,
		NotAuthorized=3,
		Timeout=4,
		QuestNoLongerAvailable=5,
		QuestNotStarted=6
	}

	public enum QuestClaimMilestoneStatus
	{
		Success=0,
		BadInput=1,
		InternalError=2,
		NotAuthorized=3,
		Timeout=4,
		MilestoneAlreadyClaimed=5,
		MilestoneClaimFailed=6
	}

	public enum QuestState
	{
		Upcoming=1,
		Open=2,
		Accepted=3,
		Completed=4,
		Expired=5,
		Failed=6
	}
}
