using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpikeballScript : MonoBehaviour
{
    // Start is called before the first frame update
    public int chances = 3;
    void Start()
    {
        //should be hidden at first
        gameObject.GetComponent<Renderer>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Each press while chances > 0 starts its own 20-second timer. Pressing again while the
        // ball is shown starts a second one.
        if (Input.GetKeyDown(KeyCode.Z) && chances > 0)
        {
            //spikeball appears
            gameObject.GetComponent<Renderer>().enabled = true;
            //calls the duration of the spiked ball which is 20 seconds
            //after 20 seconds, spikeball will turn invisible and lose one chance
            StartCoroutine(duration());
        }
    }

    IEnumerator duration()
    {
        // chances drops only when a timer ends, so it is counted after 20 seconds, not on the key
        // press.
        yield return new WaitForSeconds(20);
        gameObject.GetComponent<Renderer>().enabled = false;
        chances--;
    }
}
