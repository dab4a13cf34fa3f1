using UnityEngine;
using UnityEngine.SceneManagement;

public class LoseManagerScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("Script Exists");
    }

    public void MainMenu()
    {
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Goes back to scene 7 without clearing PlayerPrefs, so saved progress remains.
    /// </summary>
    public void Continue()
    {
        SceneManager.LoadScene(7);
    }
}
