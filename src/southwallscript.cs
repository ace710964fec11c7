using UnityEngine;

public class southwallscript : MonoBehaviour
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
        // Every 10 seconds adds 10 more walls, each batch 1000 units above the previous one.
        InvokeRepeating("drawWalls", timeWalls, timeWalls);

    }

    void drawWalls()
    {
        for (int i = startPos; i < endPos; i++)
        {
            // Walls keep the spawner's x and z, stacked 100 units apart, turned -90 degrees about
            // y.
            y += 100.0f;
            //where is the wall spawned
            Vector3 pos = new Vector3(x, y, z);

            //this is where the wall is rotated
            Instantiate(prefab, pos, Quaternion.Euler(0, -90, 0));
        }
    }

}
