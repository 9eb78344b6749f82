using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex
{
    public enum GameState
    {
        MainMenu,
        PreGameplay,
        GameOver
    }

    public interface IGameStateListener
    {
        void StateChanged(GameState prev, GameState current);
    }

    [Meta, Unique]
    public class GameStateComponent : IComponent
    {
        public GameState previous;
        public GameState current;
    }

    [Meta]
    public class GameStateListenerComponent : IComponent
    {
        public IGameStateListener value;
    }

    /// <summary>
    /// Flags an entity for destruction by the cleanup at the end of the frame.
    /// </summary>
    [Meta, Requests, FlagPrefix("flag")]
    public class DestroyComponent : IComponent
    {
    }
}
