/*
 * Scene entry point. Start builds the Game feature and injects its systems before initializing
 * them. It then creates the player heading one tile forward, sets MainMenu and starts game-service
 * sign-in. Update runs Execute and Cleanup once per frame.
 */
using Zalvevex.Board;
using Zalvevex.Common.GameCenter;
using Zalvevex.InitialOffer;
using Zalvevex.Inventory.Currency;
using Zalvevex.Quests;
using UnityEngine;
using Zenject;

namespace Zalvevex
{
    /// <summary>
    /// Builds and runs the game's systems, places the player and enters the main menu.
    /// </summary>
    public class GameController : MonoBehaviour
    {
        [Inject] readonly DiContainer _container;
        [Inject] readonly Contexts _contexts;
        [Inject] readonly BoardService _boardService;
        [Inject] readonly GameCenterManager _gameCenterManager;

        InjectableFeature _systems;

        void Start()
        {
            // Execute order follows the Add order below. DestroyFlaggedSystem acts only in
            // Cleanup, after every Execute has run.
            _systems = new InjectableFeature("Game");
            _systems.Add(new InputSystem(_contexts));
            _systems.Add(new CurrencySystem(_contexts));
            _systems.Add(new NotifyGameStateListenersSystem(_contexts));
            _systems.Add(new InitInitialOfferSystem(_contexts));
            _systems.Add(new InitialOfferTimeoutSystem(_contexts));
            _systems.Add(new InitialOfferUiSystem(_contexts));
            _systems.Add(new InitialOfferDeactivateSystem(_contexts));
            _systems.Add(new NotifyQuestListenersSystem(_contexts));
            _systems.Add(new MovePlayerSystem(_contexts));
            _systems.Add(new DestroyFlaggedSystem(_contexts));
            // Injection must come before Initialize, so systems with [Inject] fields have them set
            // by the time their Initialize runs.
            _container.Inject(_systems);
            _systems.Initialize();

            var player = _contexts.core.CreateEntity();
            player.isPlayer = true;
            player.AddPosition(Vector3.zero);
            player.AddMovementDirection(Vector3.forward);
            player.AddMovementDestination(_boardService.GetAdjentTilePosition(Vector3.zero, Vector3.forward));

            // Sets both previous and current to MainMenu. This creates or replaces the unique
            // GameState entity, which the state collectors pick up.
            _contexts.meta.ReplaceGameState(GameState.MainMenu, GameState.MainMenu);

            _gameCenterManager.Initialize();
            _gameCenterManager.Authenticate();
        }

        void Update()
        {
            _systems.Execute();
            _systems.Cleanup();
        }
    }
}
