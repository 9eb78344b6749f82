using System.Linq;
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

        Assert.Equal(new[] { Vector3.right, Vector3.forward }, contexts.requests.directionChangeQueue.value);
        Assert.Equal(Vector3.right, contexts.core.playerEntity.rotationTarget.value);
    }
}
