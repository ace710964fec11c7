using UnityEngine;

public class XXLRockSCript : MonoBehaviour
{
    public GameObject prefab;
    int startPos;
    float x, y, z;
    float timeRocks;
    float spacing = 15.0f;
    int endPos = 600;
    // Start is called before the first frame update
    void Start()
    {
        timeRocks = 20f;

        //sets x,y, and z axis
        x = transform.position.x;
        y = transform.position.y;
        z = transform.position.z;
        drawRocks();
        // Each repeat adds 600 rocks, every 20 seconds, with no upper limit.
        InvokeRepeating("drawRocks", timeRocks, timeRocks);

    }

    void drawRocks()
    {
        for (int i = startPos; i < endPos; i++)
        {
            // y keeps growing across calls. Rocks land 10 units apart vertically, because the
            // height is y * 2. From y = 0, the first rock is at 10.
            y += 5.0f;
            //where is the rock spawned
            Vector3 pos = new Vector3(Random.Range(-20f, 20f), y * 2, Random.Range(-20f, 20f));

            //this is where the rock is rotated
            float angle = Random.Range(-90f, 360f);
            Instantiate(prefab, pos, Quaternion.Euler(0, angle, 0));
        }
    }
}
