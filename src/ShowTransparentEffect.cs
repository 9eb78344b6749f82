/*
 * Makes the attached camera draw the scene with the ReplacementShowTransparent shader, matching
 * subshaders by RenderType tag; the camera is fetched in Awake and used in Start.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class ShowTransparentEffect : MonoBehaviour
{
    private Camera _camera = null;

    private void Awake()
    {
        _camera = GetComponent<Camera>();
    }

    private void Start()
    {
        Shader replacementShader = Shader.Find("Replacement/ReplacementShowTransparent");
        _camera.SetReplacementShader(replacementShader, "RenderType");
    }
}
