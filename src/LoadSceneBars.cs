/*
 * Lets the player turn this object about its local z axis by holding a mouse button over it, once
 * the Player's barRotatable flag is set. Hovering in that state also shows the BarParticle object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSceneBars : MonoBehaviour
{
    public bool canEnterBars;
    GameObject player;
    Player playerScript;
    GameObject particle;

    // Start is called before the first frame update
    void Start()
    {
        canEnterBars = false;
        player = GameObject.Find("Player");
        playerScript = player.GetComponent<Player>();
        // GameObject.Find only returns active objects, so BarParticle must be active when Start
        // runs.
        particle = GameObject.Find("BarParticle");
    }

    private void OnTriggerEnter(Collider other)
    {
        // canEnterBars becomes true on any collider's enter and false on any exit.
        canEnterBars = true;
    }

    private void OnTriggerExit(Collider other)
    {
        canEnterBars = false;
    }

    private void OnMouseOver()
    {
        if (playerScript.barRotatable)
        {
            if (particle.name.Equals("BarParticle"))
            {
                particle.SetActive(true);
            }
            if (Input.GetMouseButton(0))
            {
                // Each held frame turns by -1° for the left button or +1° for the right, so the
                // speed depends on frame rate and holding both buttons gives no net turn.
                gameObject.transform.Rotate(new Vector3(0, 0, -1));
            }
            if (Input.GetMouseButton(1))
            {
                gameObject.transform.Rotate(new Vector3(0, 0, 1));
            }
        }
    }
}
