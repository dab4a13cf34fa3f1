/*
 * Handles a click on one coloured Simon button, identified by its tag, and checks it against the
 * current step of the sequence held by the Canvas object's SimonManager. A right press advances
 * the shared click count, and a wrong press loads scene 6. A right third press stores SimonState
 * as 1 for Player.CheckPlayerPrefs and loads scene 7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SimonSays : MonoBehaviour {

    GameObject ManagerHolder;
    SimonManager ManagerScript;

    // Use this for initialization
    void Start () {
        // Every button looks up the same manager, so numOfClicks is shared and the sequence can be
        // pressed across different buttons.
        ManagerHolder = GameObject.Find("Canvas");
        ManagerScript = ManagerHolder.GetComponent<SimonManager>();
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnMouseOver()
    {
        // OnMouseOver needs a collider on this object. GetMouseButtonDown fires once per press, so
        // holding the button counts as one step.
        if (Input.GetMouseButtonDown(0))
        {
            if (ManagerScript.numOfClicks == 1)
            {
                // Step values map 0 to Red, 1 to Blue, 2 to Green and 3 to Yellow, matching the
                // images SimonManager dims, so a Flash1 of 2 only accepts the Green-tagged button.
                if ((ManagerScript.Flash1 == 0 && gameObject.tag == "Red") || (ManagerScript.Flash1 == 1 && gameObject.tag == "Blue") || (ManagerScript.Flash1 == 2 && gameObject.tag == "Green") || (ManagerScript.Flash1 == 3 && gameObject.tag == "Yellow"))
                {
                    ManagerScript.numOfClicks = ManagerScript.numOfClicks + 1;
                    Debug.Log(ManagerScript.numOfClicks);
                }
                else
                {
                    Debug.Log("Wrong");
                    SceneManager.LoadScene(6);
                }
            }
            else if (ManagerScript.numOfClicks == 2)
            {
                if ((ManagerScript.Flash2 == 0 && gameObject.tag == "Red") || (ManagerScript.Flash2 == 1 && gameObject.tag == "Blue") || (ManagerScript.Flash2 == 2 && gameObject.tag == "Green") || (ManagerScript.Flash2 == 3 && gameObject.tag == "Yellow"))
                {
                    ManagerScript.numOfClicks = ManagerScript.numOfClicks + 1;
                    Debug.Log(ManagerScript.numOfClicks);
                }
                else
                {
                    Debug.Log("Wrong");
                    SceneManager.LoadScene(6);
                }
            }
            else if (ManagerScript.numOfClicks == 3)
            {
                if ((ManagerScript.Flash3 == 0 && gameObject.tag == "Red") || (ManagerScript.Flash3 == 1 && gameObject.tag == "Blue") || (ManagerScript.Flash3 == 2 && gameObject.tag == "Green") || (ManagerScript.Flash3 == 3 && gameObject.tag == "Yellow"))
                {
                    ManagerScript.numOfClicks++;
                    PlayerPrefs.SetInt("SimonState",1);
                    Debug.Log("WIN");
                    SceneManager.LoadScene(7);
                }
                else
                {
                    Debug.Log("Wrong");
                    SceneManager.LoadScene(6);
                }
            }
        }
        
    }

}
