using UnityEngine;

/// <summary>
/// Both message methods are empty, so attaching this does nothing.
/// </summary>
public class RandomPosition : MonoBehaviour {



    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {


	}
}
