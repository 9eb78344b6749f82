/*
 * Checks that the started scene leaves the named camera drawing with the replacement shader,
 * matched by the RenderType tag.
 */
using UnityEngine;
using Xunit;

public class ShowTransparentEffectTests
{
    [Fact]
    public void TheCameraDrawsWithTheReplacementShaderByRenderType()
    {
        Scene.Start();

        var camera = Scene.Find<Camera>("camera");

        Assert.Equal("Replacement/ReplacementShowTransparent", camera.shader.name);
        Assert.Equal("RenderType", camera.replacementTag);
    }
}
