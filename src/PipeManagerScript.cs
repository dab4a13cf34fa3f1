/*
 * Checks every frame whether all eleven pipes have winning orientations. When they do, it stores
 * PipeState = 1 in PlayerPrefs and loads build index 7. Each rotationState comes from
 * PipeRotationScript, which wraps it into 1–4 with one step per 90°.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PipeManagerScript : MonoBehaviour
{
    public PipeRotationScript pipe1;
    public PipeRotationScript pipe2;
    public PipeRotationScript pipe3;
    public PipeRotationScript pipe4;
    public PipeRotationScript pipe5;
    public PipeRotationScript pipe6;
    public PipeRotationScript pipe7;
    public PipeRotationScript pipe8;
    public PipeRotationScript pipe9;
    public PipeRotationScript pipe10;
    public PipeRotationScript pipe11;

    private void Update()
    {
        // Pipes 1, 4, 5 and 10 accept state 1 or 3, which are 180° apart. Pipes 2, 3, 6–9 and 11
        // accept only state 1.
        if (pipe1.rotationState == 1 || pipe1.rotationState == 3)
        {
            if (pipe2.rotationState == 1 && pipe3.rotationState == 1)
            {
                if (pipe4.rotationState == 1 || pipe4.rotationState == 3)
                {
                    if (pipe5.rotationState == 1 || pipe5.rotationState == 3)
                    {
                        if (pipe6.rotationState == 1 && pipe7.rotationState == 1 && pipe8.rotationState == 1 && pipe9.rotationState == 1)
                        {
                            if ((pipe10.rotationState == 1 || pipe10.rotationState == 3))
                            {
                                if (pipe11.rotationState == 1)
                                {
                                    // The flag goes into PlayerPrefs so it survives the scene
                                    // change. The menu's DeleteAll clears it.
                                    PlayerPrefs.SetInt("PipeState", 1);
                                    Debug.Log("Win");
                                    SceneManager.LoadScene(7);
                                }

                            }
                        }
                    }
                }
            }
        }
    }

}
