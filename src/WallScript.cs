using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks or attaches to wall objects.
/// </summary>
public class WallScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
