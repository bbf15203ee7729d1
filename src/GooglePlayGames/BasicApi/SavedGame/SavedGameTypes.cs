/*
 * Declares the saved game contract: a client opens a named save with automatic or manual conflict
 * resolution, reads its bytes, commits updates, lists saves, lets the user pick one through a UI
 * and deletes saves, reporting each outcome through a status callback. For manual resolution, a
 * conflict callback receives both metadata versions, their data arrays and a resolver whose
 * ChooseMetadata picks one. Metadata exposes whether the save is open, its file name, description,
 * cover image, play time and modification time.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
	public delegate void ConflictCallback(IConflictResolver resolver, ISavedGameMetadata original, byte[] originalData, ISavedGameMetadata unmerged, byte[] unmergedData);

	public enum ConflictResolutionStrategy
	{
		UseLongestPlaytime=0,
		UseOriginal=1,
		UseUnmerged=2
	}

	public interface IConflictResolver
	{
		void ChooseMetadata(ISavedGameMetadata chosenMetadata);
	}

	public interface ISavedGameClient
	{
		void OpenWithAutomaticConflictResolution(string filename, DataSource source, ConflictResolutionStrategy resolutionStrategy, System.Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void OpenWithManualConflictResolution(string filename, DataSource source, bool prefetchDataOnConflict, ConflictCallback conflictCallback, System.Action<SavedGameRequestStatus, ISavedGameMetadata> completedCallback);
		void ReadBinaryData(ISavedGameMetadata metadata, System.Action<SavedGameRequestStatus, byte[]> completedCallback);
		void ShowSelectSavedGameUI(string uiTitle, uint maxDisplayedSavedGames, bool showCreateSaveUI, bool showDeleteSaveUI, System.Action<SelectUIStatus, ISavedGameMetadata> callback);
		void CommitUpdate(ISavedGameMetadata metadata, SavedGameMetadataUpdate updateForMetadata, byte[] updatedBinaryData, System.Action<SavedGameRequestStatus, ISavedGameMetadata> callback);
		void FetchAllSavedGames(DataSource source, System.Action<SavedGameRequestStatus, System.Collections.Generic.List<ISavedGameMetadata>> callback);
		void Delete(ISavedGameMetadata metadata);
	}

	public interface ISavedGameMetadata
	{
		bool IsOpen { get; }
		string Filename { get; }
		string Description { get; }
		string CoverImageURL { get; }
		System.TimeSpan TotalTimePlayed { get; }
		System.DateTime LastModifiedTimestamp { get; }
	}

	/// <summary>
	/// Success is the only positive value and every failure is negative, so a sign test separates
	/// success from failure.
	/// </summary>
	public enum SavedGameRequestStatus
	{
		Success=1,
		TimeoutError=-1,
		InternalError=-2,
		AuthenticationError=-3,
		BadInputError=-4
	}

	/// <summary>
	/// Both positive values are non-error outcomes, a chosen save or a closed UI; the negative
	/// values are errors, with InternalError and TimeoutError numbered the opposite way round from
	/// SavedGameRequestStatus.
	/// </summary>
	public enum SelectUIStatus
	{
		SavedGameSelected=1,
		UserClosedUI=2,
		InternalError=-1,
		TimeoutError=-2,
		AuthenticationError=-3,
		BadInputError=-4
	}
}
