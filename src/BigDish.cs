/*
 * Counts how many Particle-tagged objects are inside this trigger: each one entering turns green
 * and raises the Player's winCounter, and each one leaving turns red and lowers it again.
 */
using UnityEngine;

public class BigDish : MonoBehaviour
{
    private ParticleSystem particle;
    GameObject player;
    Player playerScript;

    // Start is called before the first frame update
    void Start()
    {
        // Start requires an object named Player that has a Player component, because both trigger
        // handlers use the cached script.
        player = GameObject.Find("Player");
        playerScript = player.GetComponent<Player>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Particle")
        {
            particle = other.GetComponent<ParticleSystem>();
            var main = particle.main;
            main.startColor = Color.green;

            playerScript.winCounter++;
            
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Particle")
        {
            particle = other.GetComponent<ParticleSystem>();
            var main = particle.main;
            main.startColor = Color.red;

            playerScript.winCounter--;

        }
    }

}
