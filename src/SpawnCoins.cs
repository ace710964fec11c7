using UnityEngine;

public class SpawnCoins : MonoBehaviour
{
    /// <summary>
    /// Prefab cloned for every coin; must be assigned in the Inspector.
    /// </summary>
    public GameObject prefab;
    int startPos;
    float x, y, z;
    float timeCoins;
    float spacing = 5.0f;
    int endPos = 100;
    // Start is called before the first frame update
    void Start()
    {
        timeCoins = 20f;

        //sets x,y, and z axis
        x = transform.position.x;
        y = transform.position.y;
        z = transform.position.z;
        drawCoins();
        // Repeats every 20 seconds after a first 20-second delay. Each batch continues from the y
        // reached by the last one.
        InvokeRepeating("drawCoins", timeCoins, timeCoins);

    }

    void drawCoins()
    {
        for (int i = startPos; i < endPos; i++)
        {
            // y is never reset, so each batch of 100 coins starts 1000 units above the previous
            // one.
            y += 10.0f;
            //where is the coin spawned
            Vector3 pos = new Vector3(Random.Range(-20f, 20f), y + i * Random.Range(2.0f, spacing), Random.Range(-20f, 20f));

            //this is where the coin is rotated
            float angle = Random.Range(-90f, 360f);
            Instantiate(prefab, pos, Quaternion.Euler(0, angle, 0));
        }
    }
}
