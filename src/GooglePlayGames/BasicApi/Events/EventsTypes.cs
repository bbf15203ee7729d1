/*
 * Declares event visibility values and a client that fetches all events or one by id through
 * callbacks and increments an event by a number of steps.
 */
namespace GooglePlayGames.BasicApi.Events
{
	public enum EventVisibility
	{
		Hidden=1,
		Revealed=2
	}

	public interface IEventsClient
	{
		void FetchAllEvents(DataSource source, System.Action<ResponseStatus, System.Collections.Generic.List<IEvent>> callback);
		void FetchEvent(DataSource source, string eventId, System.Action<ResponseStatus, IEvent> callback);
		void IncrementEvent(string eventId, uint stepsToIncrement);
	}
}
