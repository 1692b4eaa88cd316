// Stand-in for the outside base class of the image effects: it gives its effect a material,
// made once on first use.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
    Material effectMaterial;

    protected Material material
    {
        get
        {
            if (effectMaterial == null) effectMaterial = new Material();
            return effectMaterial;
        }
    }
}
