using UnityEngine;

public class SetShaderOffsets : MonoBehaviour
{

    public Vector4 platformCurveAmount;

    // Start is called before the first frame update
    void Start()
    {
        // Writes to sharedMaterial, so every renderer using this material gets the same curve.
        GetComponent<Renderer>().sharedMaterial.SetVector("_QOffset", platformCurveAmount);
    }
}
