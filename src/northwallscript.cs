using UnityEngine;

public class northwallscript : MonoBehaviour
{
    public GameObject prefab;
    int startPos;
    float x, y, z;
    float timeWalls;
    int endPos = 10;
    // Start is called before the first frame update
    void Start()
    {
        timeWalls = 10f;

        //sets x,y, and z axis
        x = transform.position.x;
        y = transform.position.y;
        z = transform.position.z;
        drawWalls();
        // Every 10 seconds another 10 walls are added, continuing 1000 units above the last batch.
        InvokeRepeating("drawWalls", timeWalls, timeWalls);

    }

    void drawWalls()
    {
        for (int i = startPos; i < endPos; i++)
        {
            // Walls sit on the spawner's x and z, stacked 100 units apart.
            y += 100.0f;
            //where is the wall spawned
            Vector3 pos = new Vector3(x, y, z);

            //this is where the wall is rotated
            Instantiate(prefab, pos, Quaternion.Euler(0, -90, 0));
        }
    }

}
