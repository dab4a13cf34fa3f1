using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Lets the player rotate this object about local z by hovering while simonRotatable is set on the
/// Player, and activates SimonParticle during that hover. canEnterSimon is true from any trigger
/// enter until any exit.
/// </summary>
public class LoadSceneSimon : MonoBehaviour
{
    public bool canEnterSimon;
    GameObject player;
    Player playerScript;
    GameObject particle;

    // Start is called before the first frame update
    void Start()
    {
        canEnterSimon = false;
        player = GameObject.Find("Player");
        playerScript = player.GetComponent<Player>();
        // SimonParticle must be active in the scene at Start for Find to return it.
        particle = GameObject.Find("SimonParticle");
    }

    private void OnTriggerEnter(Collider other)
    {
        canEnterSimon = true;
    }

    private void OnTriggerExit(Collider other)
    {
        canEnterSimon = false;
    }

    private void OnMouseOver()
    {
        if (playerScript.simonRotatable)
        {
            particle.SetActive(true);
            if (Input.GetMouseButton(0))
            {
                // The left button gives -1° per frame and the right gives +1°, and both together
                // leave the rotation unchanged.
                gameObject.transform.Rotate(new Vector3(0, 0, -1));
            }
            if (Input.GetMouseButton(1))
            {
                gameObject.transform.Rotate(new Vector3(0, 0, 1));
            }
        }
    }
}
