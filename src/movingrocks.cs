using UnityEngine;

public class movingrocks : MonoBehaviour
{
    public GameObject prefab;
    float x, y, z;
    float timeRocks;
    float spacing = 15.0f;
    int endPos = 1800;
    int startPos = 1500;
    // Start is called before the first frame update
    void Start()
    {
        timeRocks = 50f;

        //sets x,y, and z axis
        x = transform.position.x;
        y = transform.position.y;
        z = transform.position.z;
        // Called once only; timeRocks and spacing are not used here.
        drawRocks();

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void drawRocks()
    {
        for (int i = startPos; i < endPos; i++)
        {
            // 300 rocks (1500 to 1799), 40 units apart in height. The endPos offset lifts them:
            // from y = 0, the first is at 40 + 1800 = 1840.
            y += 20.0f;
            //where is the rock spawned
            Vector3 pos = new Vector3(Random.Range(-20f, 20f), y * 2 + endPos, Random.Range(-20f, 20f));

            //this is where the rock is rotated
            float angle = Random.Range(-90f, 360f);
            Instantiate(prefab, pos, Quaternion.Euler(0, angle, 0));
        }
    }
}
