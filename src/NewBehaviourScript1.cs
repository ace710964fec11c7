using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour {
    Rigidbody rb;
	// Use this for initialization
	void Start () {
        rb = GetComponent<Rigidbody>();
    }
	
	// Update is called once per frame
	void Update () {
        // Reapplied every frame, so added forces and gravity never move this body.
        rb.isKinematic = true;
	}
}
