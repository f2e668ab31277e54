using UnityEngine;

/// <summary>
/// Start is empty, so this component adds no behaviour at runtime.
/// </summary>
public class PanelWallCanvas : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }
}
