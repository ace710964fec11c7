using UnityEngine;

public class CliffSpawning : MonoBehaviour {
    
    public GameObject prefab;
    private int spacing = 10;
    private int numCliffs = 20;

    // Use this for initialization
    void Start () {
        for (int i = 0; i < numCliffs; i++) {
            // Cliffs stack 10 units apart, so 20 cliffs span y from 0 to 190.
            Vector3 position = new Vector3(Random.Range(-50.0f, 50.0f), spacing * i, Random.Range(-20.0f, 20.0f));
            Instantiate(prefab, position, Quaternion.identity);
        }

    }
	
	// Update is called once per frame
	void Update () {

	}
}
