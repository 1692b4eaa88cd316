/*
 * Passes each rendered camera image through the ImageEffectBase material, in edit mode as well.
 */
using UnityEngine;

[ExecuteInEditMode, AddComponentMenu("Image Effects/Sepia Tone")]
public class SepiaToneEffect : ImageEffectBase
{
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(source, destination, this.material);
    }
}
