using UnityEngine;

public class SpawnEnemies : MonoBehaviour
{
    public GameObject prefab;
    int spacing = 10;
    int numEnemies = 20;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < numEnemies; i++)
        {
            // Enemies stack upward 5 units apart: i = 0..19 gives y = 0 to 95.
            Vector3 pos = new Vector3(UnityEngine.Random.Range(-30.0f, 30.0f), i * spacing*0.5f, UnityEngine.Random.Range(-10.0f, 10.0f));

            Instantiate(prefab, pos, Quaternion.identity);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
