/*
 * Checks that a LightingPreset captures the twelve ambient and fog RenderSettings values with
 * ReadCurrentSceneData and writes them all back with Apply.
 */
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;
using Zalvevex.Common;

public class LightingPresetTests
{
    static object[] Settings() => new object[]
    {
        RenderSettings.ambientMode, RenderSettings.ambientEquatorColor, RenderSettings.ambientSkyColor,
        RenderSettings.ambientGroundColor, RenderSettings.ambientLight, RenderSettings.ambientIntensity,
        RenderSettings.fog, RenderSettings.fogMode, RenderSettings.fogColor, RenderSettings.fogDensity,
        RenderSettings.fogStartDistance, RenderSettings.fogEndDistance,
    };

    /// <summary>
    /// Each setting gets a value that differs between Set(1) and Set(0), for example Trilight
    /// against Flat, fog on against off and density 3 against 2. Any setting that Apply skips
    /// therefore makes the comparison fail.
    /// </summary>
    static void Set(float v)
    {
        RenderSettings.ambientMode = v > 0 ? AmbientMode.Trilight : AmbientMode.Flat;
        RenderSettings.ambientEquatorColor = new Color { r = v };
        RenderSettings.ambientSkyColor = new Color { g = v };
        RenderSettings.ambientGroundColor = new Color { b = v };
        RenderSettings.ambientLight = new Color { a = v };
        RenderSettings.ambientIntensity = v + 1;
        RenderSettings.fog = v > 0;
        RenderSettings.fogMode = v > 0 ? FogMode.Linear : FogMode.Exponential;
        RenderSettings.fogColor = new Color { r = v, g = v };
        RenderSettings.fogDensity = v + 2;
        RenderSettings.fogStartDistance = v + 3;
        RenderSettings.fogEndDistance = v + 4;
    }

    [Fact]
    public void ApplyPutsBackTheSettingsThatReadCurrentSceneDataTook()
    {
        var preset = ScriptableObject.CreateInstance<LightingPreset>();
        Set(1);
        var taken = Settings();
        preset.ReadCurrentSceneData();

        // Every setting is overwritten first, so the equality can only hold if Apply restores them
        // all.
        Set(0);
        preset.Apply();

        Assert.Equal(taken, Settings());
    }
}
