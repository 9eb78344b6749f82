/*
 * Tests tap-driven turning: each tap presses the button and runs one frame, queuing a direction
 * change that the player takes on reaching a tile.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using Zalvevex;
using Zalvevex.GameInput;

public class TapToTurnTests
{
    static Contexts contexts => Contexts.sharedInstance;

    static void Tap()
    {
        Scene.Find<TapButton>("tap").OnPointerDown(new PointerEventData());
        Scene.Frames(1);
    }

    [Fact]
    public void TwoTapsQueueRightThenForwardAndAThirdIsDropped()
    {
        Scene.Start();

        Tap();
        Tap();
        Tap();

        // The queue holds two turns, so the third tap is lost, and the first turn already sets the
        // rotation target.
        Assert.Equal(new[] { Vector3.right, Vector3.forward }, contexts.requests.directionChangeQueue.value);
        Assert.Equal(Vector3.right, contexts.core.playerEntity.rotationTarget.value);
        // Tap request entities are gone after the frame that handled them.
        Assert.Equal(0, contexts.requests.GetGroup(RequestsMatcher.TapInput).count);
    }

    [Fact]
    public void AKilledPlayerQueuesNoTurn()
    {
        Scene.Start();
        contexts.core.playerEntity.AddKilled(0f);

        Tap();

        Assert.Empty(contexts.requests.directionChangeQueue.value);
    }

    [Fact]
    public void OnReachingATileThePlayerTakesTheQueuedTurnThenGoesStraight()
    {
        Scene.Start();
        var player = contexts.core.playerEntity;
        Tap();

        // Two one-second frames reach (1,0,1) and use up the queued right turn; one more second
        // reaches (2,0,1).
        Scene.Frames(2, 1f);
        Assert.Equal(new Vector3(1, 0, 1), player.position.value);
        Assert.Equal(Vector3.right, player.movementDirection.value);
        Assert.Empty(contexts.requests.directionChangeQueue.value);

        Scene.Frames(1, 1f);
        Assert.Equal(new Vector3(2, 0, 1), player.position.value);

        Tap();
        // A new tap turns forward from there, one tile along z to (2,0,2).
        Assert.Equal(new Vector3(2, 0, 2), player.movementDestination.value);
    }

    [Fact]
    public void EnteringPreGameplayEmptiesTheQueue()
    {
        Scene.Start();
        Tap();
        Tap();

        contexts.meta.ReplaceGameState(GameState.MainMenu, GameState.PreGameplay);
        Scene.Frames(1);

        Assert.Empty(contexts.requests.directionChangeQueue.value);
    }
}
