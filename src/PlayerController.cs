/*
 * Runs the player ball. Update saves a new high score to PlayerPrefs and records key presses and
 * releases. FixedUpdate applies movement, vertical thrust, the gravity toggle and the force pull
 * and push powers, then clears the recorded keys. Pickups raise count and health and grant a pull
 * every 3rd pack and a push every 10th. Rock hits lower both. updateText refreshes the HUD on each
 * fixed step. Reaching 100 packs, or health below 0, reloads the scene after restartDelay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour {
    private float speed;
    private Rigidbody rb;
    public float up;
    private float constForce;
    private int count;
    private int health;
    private string gravity;
    private bool gravityLow;
    public Text countText;
    public Text gravityText;
    public Text infoText;
    public Text powerUpText;
    public Text powerUpText2;
    public Text zoneText;
    public Text HighScore;
    public ParticleSystem particles;
    public GameObject spikeball;
    private float restartTimer;
    private bool forcePush;
    private int numforcePush;
    private bool forcePull;
    private int numforcePull;
    private int zone;
    private int highscore;
    // Key presses and releases last one frame, which may run no fixed step or several, so Update
    // keeps them until the next fixed step takes them.
    private bool boostPressed, gravityReleased, pullReleased, pushReleased;

    public GameObject coinPrefab;
    public GameObject[] coins;
    public GameObject[] rocks;


    public float restartDelay = 3f;
    private float forwardForce = 0.2f;
    // Use this for initialization
    void Start () {
        rb = GetComponent<Rigidbody>();
        speed = 20f;
        count = 0;
        health = 0;
        gravityLow = true;
        gravity = "low";
        zone = 1;
        // highscore is still 0 here, so a first run with no saved key starts at 0.
        highscore = PlayerPrefs.GetInt("highscore", highscore);
        updateText();
	}
    // Update is called once per frame
    void Update () {
        if (count > highscore)
        {
            highscore = count;
            PlayerPrefs.SetInt("highscore", highscore);
        }
        boostPressed |= Input.GetKeyDown("space");
        gravityReleased |= Input.GetKeyUp("g");
        pullReleased |= Input.GetKeyUp("t");
        pushReleased |= Input.GetKeyUp("r");
    }

    void FixedUpdate()
    {
        updateText();

        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");

        // In high gravity, vertical input is dropped and the ball is driven toward +z at 0.9 until
        // its z passes 19.8.
        if (!gravityLow) {
            moveVertical *= 0;
            if (transform.position.z <= 19.8f) {
                moveVertical += 0.9f;
            }
        }

        // Spins the ball 1080 degrees per second about x, since deltaTime inside FixedUpdate is
        // the fixed timestep.
        transform.Rotate(1080 * Time.deltaTime, 0, 0);

        Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical);
        rb.AddForce(movement * speed);

        // Each press starts its own speedUp, and each one sets speed back to 20 when its own three
        // seconds end.
        if (boostPressed) {
            StartCoroutine(speedUp());
        }
 
        if (Input.GetKey("w"))
        {
            // Upward thrust is 0.2 times speed, so 4 normally and 10 while boosted, and it is
            // applied only while upward velocity is at most 50.
            if (rb.velocity.y <= 50) {
                Vector3 upform = new Vector3(0, forwardForce, 0);
                rb.AddForce(upform * speed);
            }
            
        }

        if (Input.GetKey("s"))
        {
            // The down thrust is twice as strong, -8 normally, and is applied only while the ball
            // is still rising.
            if (rb.velocity.y > 0) {
                Vector3 upform = new Vector3(0, forwardForce * -2, 0);
                rb.AddForce(upform * speed);
            }

        }

        if (gravityReleased) {
            infoText.text = "Gravity Altered!";
            gravityLow = !gravityLow;
            if (gravityLow)
            {
                gravity = "low";
            }
            else
            {
                gravity = "high";
            }
        }

        if (pullReleased && numforcePull > 0)
        {
            infoText.text = "Force Pull Activated!";
            coins = GameObject.FindGameObjectsWithTag("Pickup");

            
            foreach (GameObject obj in coins)
            {
                // A squared distance under 1000 means within about 31.6 units.
                float sqrDistance = (rb.position -obj.transform.position).sqrMagnitude;
                if (sqrDistance < 1000)
                {
                    // Places the pickup one unit along the ball's local forward, which turns as
                    // the ball spins.
                    obj.GetComponent<Rigidbody>().transform.position = rb.transform.position + rb.transform.TransformDirection(Vector3.forward);

                }
            }
            forcePull = false;
            if (numforcePull > 0) {
               numforcePull --;
            }
        }

        if (pushReleased && numforcePush > 0)
        {
            infoText.text = "Force Push Activated!";
            rocks = GameObject.FindGameObjectsWithTag("solidrocks");
            // 100 times speed gives a 2000 upward force per rock, or 5000 while boosted.
            Vector3 upform = new Vector3(0, 100, 0);


            foreach (GameObject obj in rocks)
            {
                float sqrDistance = (rb.position - obj.transform.position).sqrMagnitude;
                if (sqrDistance < 1000)
                {
                    obj.GetComponent<Rigidbody>().AddForce(upform * speed);
                }
            }
            forcePush = false;
            if (numforcePush > 0)
            {
                numforcePush --;
            }
        }

        if (count >= 100)
        {
            infoText.text = "Congratulations!You Win!";

            // restartTimer is not reset here, because the scene reload resets every field.
            restartTimer += Time.deltaTime;
            if (restartTimer >= restartDelay)
            {
                gameOver();
            }
        }

        // health starts at 0, rises per pickup and falls per rock hit, so it goes negative once
        // hits outnumber pickups.
        if (health < 0)
        {
            infoText.text = "You took damage while possessing 0 fuel packs! Game Over!";

            restartTimer += Time.deltaTime;
            if (restartTimer >= restartDelay)
            {
                gameOver();
            }
        }
        // Cleared after use so each recorded key edge acts on one fixed step only.
        boostPressed = gravityReleased = pullReleased = pushReleased = false;
    }

    IEnumerator slow()
    {
        yield return new WaitForSeconds(5);
    }

    IEnumerator speedUp() {
        infoText.text = "Speed Boost Button Pressed!";
        speed = 50;
        yield return new WaitForSeconds(3);
        speed = 20;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("Pickup"))
        {
            health++;
            infoText.text = "Fuel Pack Gained!";
            other.gameObject.SetActive(false);
            count++;
            // At count 30 both powers are granted, and the push message replaces the pull message.
            if (count % 3 == 0) {
                forcePull = true;
                numforcePull += 1;
                infoText.text = "Force Pull acquired! Press T to grab several fuel packs!";
            }
            if (count % 10 == 0)
            {
                forcePush = true;
                numforcePush += 1;
                infoText.text = "Force Push Acquired! Press R to clear solid translating rocks!";
            }
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.CompareTag("xxlrock") || other.gameObject.CompareTag("solidrocks") || other.gameObject.CompareTag("movingrocks"))
        {
            health --;
            infoText.text = "Fuel Pack Lost!";
            // count stops at 0, but health keeps falling.
            if (count > 0)
            {
                count--;
            }
            if (other.gameObject.CompareTag("xxlrock")) {
                Destroy(other.gameObject);
            }
        }
    }

    void updateText()
    {
        // Below 600 the zone keeps its last value.
        if (rb.transform.position.y >= 1200)
        {
            zone = 3;
        }
        else if (rb.transform.position.y >= 600)
        {
            zone = 2;
        }
        countText.text = "Fuel Packs Collected: " + count.ToString();
        gravityText.text = "Gravity: " + gravity;
        powerUpText.text = "ForcePush: " + numforcePush.ToString();
        powerUpText2.text = "ForcePull: " + numforcePull.ToString() ;
        zoneText.text = "Zone: " + zone.ToString();
        HighScore.text = "High Score: " + highscore.ToString();
    }

    void gameOver() {
        // Reloading resets all fields, and the high score persists only through PlayerPrefs.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

}
