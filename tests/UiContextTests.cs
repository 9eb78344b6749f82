/*
 * Tests the single-entity accessors and a flag of the ui context on a fresh Contexts, not the
 * shared one.
 */
using Entitas;
using UnityEngine;
using Xunit;
using Zalvevex.Revive;

public class UiContextTests
{
    [Fact]
    public void SingleEntitiesAreSetOnceReplacedInPlaceAndRemoved()
    {
        var ui = new Contexts().ui;
        var first = new GameObject().AddComponent<ReviveModalView>();
        var second = new GameObject().AddComponent<ReviveModalView>();

        var entity = ui.SetReviveModalView(first);
        Assert.Same(first, ui.reviveModalView.view);
        // Setting an existing single entity throws, while Replace keeps the same entity and swaps
        // its view.
        Assert.Throws<EntitasException>(() => ui.SetReviveModalView(second));

        ui.ReplaceReviveModalView(second);
        Assert.Same(entity, ui.reviveModalViewEntity);
        Assert.Same(second, ui.reviveModalView.view);

        ui.RemoveReviveModalView();
        Assert.False(ui.hasReviveModalView);
        // After removal, Replace creates the entity again.
        ui.ReplaceReviveModalView(first);
        Assert.Same(first, ui.reviveModalView.view);

        ui.isShowGachaWindow = true;
        // Setting the flag twice still leaves one entity in the group.
        ui.isShowGachaWindow = true;
        Assert.Equal(1, ui.GetGroup(UiMatcher.ShowGachaWindow).count);
        ui.isShowGachaWindow = false;
        Assert.False(ui.isShowGachaWindow);
    }
}
