/*
 * Main-menu button wiring: Start adds one listener per button, and each handler either loads a
 * scene by build index or quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CanvasManager : MonoBehaviour
{
    public Button startButton;
    public Button creditButton;
    public Button optionButton;
    public Button exitButton;
    public Button menuButton;

    Canvas canvas;
    GameObject panels;

    PauseGame pController;
    GameObject pauseThing;

    private void Start() 
    {
        // All five button fields must be assigned in the Inspector before Start runs, because each
        // one is dereferenced here.
        startButton.onClick.AddListener(StartGame);
        creditButton.onClick.AddListener(creditScene);
        optionButton.onClick.AddListener(optionScene);
        exitButton.onClick.AddListener(leaveButton);
        menuButton.onClick.AddListener(goBackButton);
    }

    public void goBackButton()
    {
        SceneManager.LoadScene(0);
    }

    public void StartGame()
    {
        SceneManager.LoadScene(1);
    }

    public void creditScene()
    {
        SceneManager.LoadScene(3);
    }
    
    public void optionScene()
    {
        SceneManager.LoadScene(2);
    }

    public void leaveButton()
    {
        Debug.Log("This exits the game, bye.");
        // Application.Quit does nothing in the editor, so there the log line is the only visible
        // effect.
        Application.Quit();
    }

}
