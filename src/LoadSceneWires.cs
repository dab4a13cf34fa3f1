using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Lets the player turn this object about local z by hovering while wiresRotatable is set on the
/// Player, and activates WireParticle meanwhile. canEnterWires is set on trigger enter and cleared
/// on exit.
/// </summary>
public class LoadSceneWires : MonoBehaviour
{
    public bool canEnterWires;
    GameObject player;
    Player playerScript;
    GameObject particle;

    /// <summary>
    /// Awake caches the references before other scripts' Start methods run. WireParticle must be
    /// active at that point.
    /// </summary>
    private void Awake()
    {
        canEnterWires = false;
        player = GameObject.Find("Player");
        playerScript = player.GetComponent<Player>();
        particle = GameObject.Find("WireParticle");
    }

    private void OnTriggerEnter(Collider other)
    {
        canEnterWires = true;
    }

    private void OnTriggerExit(Collider other)
    {
        canEnterWires = false;
    }

    private void OnMouseOver()
    {
        if (playerScript.wiresRotatable)
        {
            particle.SetActive(true);
            if (Input.GetMouseButton(0))
            {
                // Each held frame turns the object 1°, negative for left and positive for right.
                gameObject.transform.Rotate(new Vector3(0, 0, -1));
            }
            if (Input.GetMouseButton(1))
            {
                gameObject.transform.Rotate(new Vector3(0, 0, 1));
            }
        }
    }
}
