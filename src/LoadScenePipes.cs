using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Lets the player spin this object about local z while pipesRotatable is set on the Player, and
/// shows PParticle during that hover. canEnterPipes follows the trigger's enter and exit events.
/// </summary>
public class LoadScenePipes : MonoBehaviour
{
    public bool canEnterPipes;
    GameObject player;
    Player playerScript;
    GameObject particle;

    /// <summary>
    /// References are cached in Awake, so they are ready before any Start method.
    /// </summary>
    private void Awake()
    {
        canEnterPipes = false;
        // PParticle has to be active when Awake runs, since Find skips inactive objects.
        particle = GameObject.Find("PParticle");

         player = GameObject.Find("Player");
         playerScript = player.GetComponent<Player>();
        Debug.Log(particle);
    }

    private void OnTriggerEnter(Collider other)
    {
        canEnterPipes = true;


    }

    private void OnTriggerExit(Collider other)
    {
        canEnterPipes = false;
    }

    private void OnMouseOver()
    {
        if (playerScript.pipesRotatable)
        {
            Debug.Log(particle);
            particle.SetActive(true);
            if (Input.GetMouseButton(0))
            {
                // The rotation is one degree per frame the button is held, so a faster frame rate
                // turns the object faster.
                gameObject.transform.Rotate(new Vector3(0, 0, -1));
            }
            if (Input.GetMouseButton(1))
            {
                gameObject.transform.Rotate(new Vector3(0, 0, 1));
            }
        }
    }
}
