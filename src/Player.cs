/*
 * Moves the player with the keyboard: W and S slide it along its local x axis, A and D spin it
 * about z, and holding E saves the game, stores the world position in PlayerPrefs and loads the
 * minigame scene whose loader has its entry flag set. Update relies on the loader and save
 * references that Start fills by tag or by name. Every frame CheckPlayerPrefs turns on a done flag
 * for each minigame that has stored a state of 1. When every flag and the win counter agree, it
 * wipes all prefs and loads scene 8. Touching any of the five tagged stations shows the E prompt,
 * and leaving one hides it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour {

        /// <summary>
        /// Each station pairs its tagged GameObject with its loader component. Start overwrites any
        /// Inspector value, so these only need to exist in the scene with the right tag.
        /// </summary>
        public GameObject barObject;
        public LoadSceneBars barSceneLoader;

        public GameObject simonObject;
        public LoadSceneSimon simonSceneLoader;

        public GameObject pipesObject;
        public LoadScenePipes pipesSceneLoader;

        public GameObject gaugeObject;
        public LoadSceneGauge gaugeSceneLoader;

        public GameObject wireObject;
        public LoadSceneWires wireSceneLoader;

        public GameObject saveObject;
        public SaveGame saveScript;

        

        /// <summary>
        /// Per-minigame done flags: CheckPlayerPrefs only sets them true, and only Start clears
        /// them.
        /// </summary>
        public bool pipesRotatable;
        public bool simonRotatable;
        public bool barRotatable;
        public bool wiresRotatable;
        public bool gaugeRotatable;

        GameObject[] particles;

        public GameObject ePrompt;

        public int winCounter;

    // Use this for initialization
    void Start () {
                // FindGameObjectWithTag returns null when no active object has the tag, and
                // GetComponent would then throw, so each of the five tags must be on an active
                // object.
                barObject = GameObject.FindGameObjectWithTag("Bar");
                barSceneLoader = barObject.GetComponent<LoadSceneBars>();

                simonObject = GameObject.FindGameObjectWithTag("Simon");
                simonSceneLoader = simonObject.GetComponent<LoadSceneSimon>();

                pipesObject = GameObject.FindGameObjectWithTag("Pipes");
                pipesSceneLoader = pipesObject.GetComponent<LoadScenePipes>();

                gaugeObject = GameObject.FindGameObjectWithTag("Gauge");
                gaugeSceneLoader = gaugeObject.GetComponent<LoadSceneGauge>();

                wireObject = GameObject.FindGameObjectWithTag("Wires");
                wireSceneLoader = wireObject.GetComponent<LoadSceneWires>();

                saveObject = GameObject.Find("Pause Manager");
                saveScript = saveObject.GetComponent<SaveGame>();
                simonRotatable = false;
                pipesRotatable = false;
                wiresRotatable = false;
                barRotatable = false;
                gaugeRotatable = false;

                winCounter = 0;

                // Only active objects are found, so particles that are already inactive are left
                // as they are.
                particles = GameObject.FindGameObjectsWithTag("Particle");
                for (int i = 0; i < particles.Length; i++)
                {
                    particles[i].SetActive(false);
                }
        }
	
	// Update is called once per frame
	void Update () {

         // Reads the prefs every frame. GetInt returns 0 for a missing key, so on a fresh save all
         // flags stay false.
         CheckPlayerPrefs();

	 if (Input.GetKey(KeyCode.W))
                {
                     // Moves one unit per frame along the local negative x axis. The step is not
                     // scaled by Time.deltaTime, so speed depends on frame rate.
                     gameObject.transform.localPosition += -transform.right;
                }
          if (Input.GetKey(KeyCode.E))
                {
                     // GetKey is true on every frame E is held, so the save and the position write
                     // repeat until the scene changes.
                     saveScript.GameSave(false);
                     PlayerPrefs.SetFloat("PlayerPosx", gameObject.transform.position.x);
                     PlayerPrefs.SetFloat("PlayerPosy", gameObject.transform.position.y);
                     PlayerPrefs.SetFloat("PlayerPosz", gameObject.transform.position.z);

                    // Each loader's flag is cleared before its scene loads. Scene indices 1 to 5
                    // go to bars, Simon, pipes, gauge and wires in that order.
                    if (barSceneLoader.canEnterBars == true)
                    {
                        barSceneLoader.canEnterBars = false;
                        SceneManager.LoadScene(1);

                    }

                    if (simonSceneLoader.canEnterSimon == true)
                    {
                        simonSceneLoader.canEnterSimon = false;
                        SceneManager.LoadScene(2);
                    }

                    if (pipesSceneLoader.canEnterPipes == true)
                    {
                        pipesSceneLoader.canEnterPipes = false;
                        SceneManager.LoadScene(3);
                    }

                    if (gaugeSceneLoader.canEnterGauge == true)
                    {
                        gaugeSceneLoader.canEnterGauge = false;
                        SceneManager.LoadScene(4);
                    }

                    if (wireSceneLoader.canEnterWires == true)
                    {
                        wireSceneLoader.canEnterWires = false;
                        SceneManager.LoadScene(5);
                    }                
                }

          if (Input.GetKey(KeyCode.S))
                 {
                     gameObject.transform.localPosition += transform.right;
                 }
             if (Input.GetKey(KeyCode.A))
                 {
                     gameObject.transform.Rotate(new Vector3(0, 0, -1));
                 }
             if (Input.GetKey(KeyCode.D))
                 {
                     gameObject.transform.Rotate(new Vector3(0, 0, 1));
                 }   
          
        }

        void CheckPlayerPrefs()
        {
            if(PlayerPrefs.GetInt("SimonState") == 1)
            {
                Debug.Log("SimonIsDone");
                simonRotatable = true;
            }
            if (PlayerPrefs.GetInt("BarState") == 1)
            {
                Debug.Log("Bar is done");
                barRotatable = true;
            }
            if (PlayerPrefs.GetInt("PipeState") == 1)
            {
                Debug.Log("Pipes is done");
                pipesRotatable = true;
            }
            if (PlayerPrefs.GetInt("GaugeState") == 1)
            {
                gaugeRotatable = true;
            }
            if (PlayerPrefs.GetInt("WireState") == 1)
            {
                wiresRotatable = true;
            }
            // Winning needs all five flags and winCounter equal to 5. Start sets winCounter to 0.
            if(wiresRotatable == true && gaugeRotatable == true && pipesRotatable == true && barRotatable == true && simonRotatable == true && winCounter == 5)
            {
                Debug.Log("Win");
                PlayerPrefs.DeleteAll();
                SceneManager.LoadScene(8);
            }
        }


    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Simon" || other.tag == "Bar" || other.tag == "Pipes" || other.tag == "Gauge" || other.tag == "Wires")
        {
            ePrompt.SetActive(true);
        }
    }

     void OnTriggerExit(Collider other)
    {
        if(other.tag == "Simon" || other.tag == "Bar" || other.tag == "Pipes" || other.tag == "Gauge" || other.tag == "Wires")
        {
            ePrompt.SetActive(false);
        }
    }
}
