using UnityEngine;

public class GiantRockScript : MonoBehaviour {

    public GameObject prefab;
    private int spacing = 2;
    private int numGiantRocks = 100;

    // Use this for initialization
    void Start () {
        for (int i = 0; i < numGiantRocks; i++) {
            // Rocks rise 1 unit apart (2 × 0.5), so 100 rocks reach y 99.
            Vector3 position = new Vector3(Random.Range(-30.0f, 30.0f), spacing * i * 0.5f, Random.Range(-10.0f, 10.0f));
            Instantiate(prefab, position, Quaternion.identity);
        }

    }
	
	// Update is called once per frame
	void Update () {


	}
}
