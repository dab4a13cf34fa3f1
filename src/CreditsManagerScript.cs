/*
 * Provides one handler, Back, that loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CreditsManagerScript : MonoBehaviour
{
   public void Back()
    {
        SceneManager.LoadScene(0);
    }
}
