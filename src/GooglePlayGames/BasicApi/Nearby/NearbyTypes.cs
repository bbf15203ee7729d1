/*
 * Declares listener contracts for endpoints being found or lost and for messages arriving or
 * remote endpoints disconnecting, plus the outcomes of initialization.
 */
namespace GooglePlayGames.BasicApi.Nearby
{
	public interface IDiscoveryListener
	{
		void OnEndpointFound(EndpointDetails discoveredEndpoint);
		void OnEndpointLost(string lostEndpointId);
	}

	public interface IMessageListener
	{
		void OnMessageReceived(string remoteEndpointId, byte[] data, bool isReliableMessage);
		void OnRemoteEndpointDisconnected(string remoteEndpointId);
	}

	public enum InitializationStatus
	{
		Success=0,
		VersionUpdateRequired=1,
		InternalError=2
	}
}
