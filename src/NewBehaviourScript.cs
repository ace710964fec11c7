using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
    Rigidbody rb;
	// Use this for initialization
	void Start () {
        rb = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {
        // Reapplied every frame, so physics keeps driving this body.
        rb.isKinematic = false;
	}
}
