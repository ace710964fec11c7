using UnityEngine;

public class westwallscript : MonoBehaviour
{
    public GameObject prefab;
    int startPos;
    float x = 23.95f;
    float y, z;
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
        InvokeRepeating("drawWalls", timeWalls, timeWalls);

    }

    void drawWalls()
    {
        for (int i = startPos; i < endPos; i++)
        {
            y += 100.0f;
            //where is the wall spawned
            Vector3 pos = new Vector3(x, y, z);

            // Unlike the north and south walls, these keep the prefab's rotation.
            Instantiate(prefab, pos, Quaternion.identity);
        }
    }

}
