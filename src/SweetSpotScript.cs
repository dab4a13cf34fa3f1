/*
 * Every frame, tests whether all three meters have world y between 1.138 and 1.438 inclusive. On
 * success it stores GaugeState = 1 and loads build index 7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SweetSpotScript : MonoBehaviour
{
    public Transform meter1;
    public Transform meter2;
    public Transform meter3;

    private void Update()
    {
        // With ValveRotationScript's 0.05 steps from its 0.83 floor, seven raises give about 1.18,
        // which is inside this band; six give 1.13, which is not.
        if(meter1.position.y <= 1.438 && meter1.position.y >= 1.138)
        {
            if(meter2.position.y <= 1.438 && meter2.position.y >= 1.138)
            {
                if (meter3.position.y <= 1.438 && meter3.position.y >= 1.138)
                {
                    Debug.Log("Win");
                    PlayerPrefs.SetInt("GaugeState", 1);
                    SceneManager.LoadScene(7);
                }
            }
        }
    }
}
