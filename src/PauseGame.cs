/*
 * Escape toggles a pause overlay. Opening it shows the canvas with the pause panel, sets
 * Time.timeScale to 0 and saves through a SaveGame component on the same object. Closing it hides
 * the canvas and sets timeScale back to 1. Options swaps between the pause and options panels, and
 * MenuReturn unpauses before loading build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class PauseGame : MonoBehaviour
{
    public Transform canvas;
    public Transform pauseMenu;
    public Transform optionsMenu;

    private SaveGame saveGame;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Pause();
        }
    }

    public void Pause()
    {
        // The canvas's active state serves as the pause flag: inactive means the game is running.
        if (!canvas.gameObject.activeInHierarchy)
        {
            // Reopening restores the pause panel if it was hidden, for example after the options
            // panel was left open.
            if(!pauseMenu.gameObject.activeInHierarchy)
            {
                pauseMenu.gameObject.SetActive(true);
                optionsMenu.gameObject.SetActive(false);
            }
            canvas.gameObject.SetActive(true);
            Time.timeScale = 0;
            // SaveGame must be on this same GameObject. Passing false saves without leaving the
            // scene.
            saveGame = gameObject.GetComponent<SaveGame>();
            saveGame.GameSave(false);
        }

        else
        {
            canvas.gameObject.SetActive(false);
            Time.timeScale = 1;
        }
    }

    public void MenuReturn()
    {
        canvas.gameObject.SetActive(false);
        // timeScale is global, so it is reset before loading; otherwise it would still be 0 in the
        // next scene.
        Time.timeScale = 1;
        SceneManager.LoadScene(0);
    }

    public void Options(bool Open)
    {
        if (Open)
        {
            optionsMenu.gameObject.SetActive(true);
            pauseMenu.gameObject.SetActive(false);
        }
        if (!Open)
        {
            optionsMenu.gameObject.SetActive(false);
            pauseMenu.gameObject.SetActive(true);
        }
    }
}
