/*
 * Tests scene loading through SubSceneManager against a scene registered in code, and layer lookup
 * on a config whose two layers share one name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Zalvevex.Common;

public class SubSceneTests
{
    class Config : SubSceneConfig
    {
        public Config()
        {
            // Both layers are named forest, so the lookup has to pick the first one.
            _layers = new List<SubSceneLayer>
            {
                new SubSceneLayer { name = "forest", sceneFolderPath = "Assets/Scenes/Forest" },
                new SubSceneLayer { name = "forest", sceneFolderPath = "Assets/Scenes/Other" },
            };
        }
    }

    [Fact]
    public void LoadsARegisteredSceneOnALaterFrameAppliesItsPresetAndUnloadsIt()
    {
        // This test does not use Scene.Start, so it resets the frame loop itself.
        EngineLoop.Reset();
        var preset = ScriptableObject.CreateInstance<LightingPreset>();
        preset.fogDensity = 0.25f;
        RenderSettings.fogDensity = 0;
        SceneManager.Register("Forest", () =>
        {
            var root = new GameObject("root") { tag = SubScene.TAG };
            var subScene = root.AddComponent<SubScene>();
            subScene.Path = "Assets/Scenes/Forest.unity";
            subScene.LightingPreset = preset;
        });
        SubScene loaded = null;

        SubSceneManager.LoadSubScene("Forest", s => loaded = s);
        // The load does not finish within the call: the callback and the progress change only
        // after the next frame.
        Assert.Null(loaded);
        Assert.Equal(0f, SubSceneManager.LoadProgress);
        Scene.Frames(1);

        Assert.Equal("Forest", loaded.SceneName);
        Assert.Same(loaded, SubSceneManager.GetSubScene("Forest"));
        Assert.Equal(0.25f, RenderSettings.fogDensity);
        Assert.Equal(1f, SubSceneManager.LoadProgress);

        SubSceneManager.UnloadSubScene("Forest");
        Assert.False(SubSceneManager.IsSubSceneLoaded("Forest"));

        // Starting from a non-null value shows that the callback ran during the call itself and
        // passed null for the unregistered scene.
        loaded = new GameObject().AddComponent<SubScene>();
        // Output swallows whatever the failed load prints.
        Scene.Output(() => SubSceneManager.LoadSubScene("Nowhere", s => loaded = s));
        Assert.Null(loaded);
    }

    [Fact]
    public void LayerFolderPathGivesTheFirstLayerOfANameAndNullForAnUnknownOne()
    {
        var config = new Config();

        Assert.Equal("Assets/Scenes/Forest", config.LayerFolderPath("forest"));
        Assert.Null(config.LayerFolderPath("desert"));
    }
}
