/*
 * Drives the main menu on timers. The splash image begins fading at 5 seconds and is destroyed at
 * 8. NewGame shows the instructions and, 8 seconds later, deletes all PlayerPrefs and loads build
 * index 7. LoadGame loads the same scene without deleting, so stored values carry over.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuManagerScript : MonoBehaviour
{
    float time;
    float time2;
    bool timeStart;
    bool SplashScreenExists;

    public GameObject SplashScreen;
    public GameObject Instructions;

    void Awake()
    {
        time = 0;
        time2 = 0;
        timeStart = false;
        SplashScreenExists = true;

        if (GameObject.Find("AudioHolder"))
        {
            // Any object already named AudioHolder is removed when this menu wakes.
            Destroy(GameObject.Find("AudioHolder"));
        }
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;

        if(time >= 5 && SplashScreenExists)
        {
            // This runs on every frame from 5 s until the splash is destroyed at 8 s, each time
            // fading toward alpha 0 over 1 s.
            SplashScreen.GetComponent<RawImage>().CrossFadeAlpha(0, 1, false);

            if(time >= 8)
            {
                Destroy(SplashScreen);
                SplashScreenExists = false;
            }
        }

        if (timeStart)
        {
            // time2 only counts after NewGame. It uses scaled time, so the instructions stay up 8
            // s unless timeScale is changed.
            time2 += Time.deltaTime;
            Instructions.SetActive(true);

            if(time2 >= 8)
            {
                // This clears SaveGame's keys as well, so GetFloat("x") reads 0 and SaveGame's
                // Awake puts the player back at its default start.
                PlayerPrefs.DeleteAll();
                SceneManager.LoadScene(7);
            }
        }

    }

    public void NewGame()
    {

        timeStart = true;
    }

    public void LoadGame()
    {
        SceneManager.LoadScene(7);
    }

    public void Quit()
    {
        Debug.Log("Quit");
        Application.Quit();
    }

    public void Credits()
    {
        SceneManager.LoadScene(9);
    }
}
