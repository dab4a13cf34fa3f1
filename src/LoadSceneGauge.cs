using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Rotates this object about local z, 1° per held frame, while the mouse is over it and the
/// Player's gaugeRotatable flag is set. That same hover also shows the GaugeParticle object.
/// </summary>
public class LoadSceneGauge : MonoBehaviour
{
    public bool canEnterGauge;
    GameObject player;
    Player playerScript;
    GameObject particle;

    // Start is called before the first frame update
    void Start()
    {
        canEnterGauge = false;
        player = GameObject.Find("Player");
        playerScript = player.GetComponent<Player>();
        // Find only sees active objects, so GaugeParticle must be active at Start.
        particle = GameObject.Find("GaugeParticle");
    }

    private void OnTriggerEnter(Collider other)
    {
        // The flag follows whether any collider is touching the trigger: it is set on every enter
        // and cleared on every exit.
        canEnterGauge = true;
    }

    private void OnTriggerExit(Collider other)
    {
        canEnterGauge = false;
    }

    private void OnMouseOver()
    {
        if (playerScript.gaugeRotatable)
        {
            particle.SetActive(true);
            if (Input.GetMouseButton(0))
            {
                // Left gives -1° and right gives +1°, so holding both buttons cancels out.
                gameObject.transform.Rotate(new Vector3(0, 0, -1));
            }
            if (Input.GetMouseButton(1))
            {
                gameObject.transform.Rotate(new Vector3(0, 0, 1));
            }
        }
    }
}
