using UnityEngine;

public class SpawnRocks : MonoBehaviour
{
    public GameObject prefab;
    int numRocks = 50;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < numRocks; i++)
        {
            // Rocks fill a fixed box around the origin, 60 wide and 60 tall, placed once at start.
            Vector3 pos = new Vector3(UnityEngine.Random.Range(-30.0f, 30.0f), UnityEngine.Random.Range(-30.0f, 30.0f), UnityEngine.Random.Range(-10.0f, 10.0f));

            Instantiate(prefab, pos, Quaternion.identity);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
