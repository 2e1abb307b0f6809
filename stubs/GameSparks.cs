// Stand-in for the GameSparks SDK (not served): the two interfaces the project's extend; nothing calls
// a member.
namespace GameSparks.Platforms {
	public interface IGameSparksTimer { }
	public interface IGameSparksWebSocket { }
}
