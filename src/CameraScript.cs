/*
 * Positions this camera each frame at a fixed offset from the object tagged "player", with its z
 * raised to about -20.5 when the player's z is below -23.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {

    Vector3 pos;
    public float cameraHeight = 20;

    // Update is called once per frame
    void Update () {

        pos = GameObject.FindWithTag("player").transform.position;

        pos.y += cameraHeight;

        // Steps z up by 0.001 until it reaches -20.5, so z = -30 ends near -20.5, then about
        // -24.41 after the offset below.
        if (pos.z < -23)
        {
            while (pos.z < -20.5)
            {
                pos.z += 0.001f;
            }
        }

        pos.x -= .4f;
        pos.y -= 25.5f;
        pos.z -= 3.91f;
        
        Debug.Log(pos);
        
        transform.position = pos;
    }
}
