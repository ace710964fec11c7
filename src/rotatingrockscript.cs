using UnityEngine;

public class rotatingrockscript : MonoBehaviour
{
    public GameObject prefab;
    float x, y, z;
    float timeRocks;
    float spacing = 15.0f;
    int endPos = 1200;
    int startPos = 600;
    // Update is called once per frame
    void Update()
    {
        
    }

    void Start()
    {
        timeRocks = 30f;

        //sets x,y, and z axis
        x = transform.position.x;
        y = transform.position.y;
        z = transform.position.z;
        // Runs once; the 600 rocks are not respawned.
        drawRocks();

    }

    void drawRocks()
    {
        for (int i = startPos; i < endPos; i++)
        {
            // The height is y * 2 + 1200, so rocks are 10 apart. From y = 0, the first is at 1210.
            y += 5.0f;
            //where is the rock spawned
            Vector3 pos = new Vector3(Random.Range(-20f, 20f), y * 2 + endPos, Random.Range(-20f, 20f));

            //this is where the rock is rotated
            float angle = Random.Range(-90f, 360f);
            Instantiate(prefab, pos, Quaternion.Euler(0, angle, 0));
        }
    }
}
