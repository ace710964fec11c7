using UnityEngine;

public class Rotator : MonoBehaviour {

	// Update is called once per frame
	void Update () {
        // A frame-rate independent tumble of 15, 30 and 45 degrees per second about x, y and z.
        transform.Rotate(new Vector3(15, 30, 45) * Time.deltaTime);
	}
}
