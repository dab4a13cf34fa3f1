/*
 * A button handler that logs the click and loads build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WinManagerScript : MonoBehaviour
{
    public void MainMenu()
    {
        Debug.Log("Clicked");
        SceneManager.LoadScene(0);
    }
}
