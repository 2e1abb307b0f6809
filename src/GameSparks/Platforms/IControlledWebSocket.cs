/*
 * Extends the web socket interface with open, close, error and message triggers and a SocketId.
 */
namespace GameSparks.Platforms {
	public interface IControlledWebSocket : IGameSparksWebSocket {
		void TriggerOnClose();
		void TriggerOnOpen();
		void TriggerOnError(string message);
		void TriggerOnMessage(string message);
		int SocketId{get;}
	}

}
