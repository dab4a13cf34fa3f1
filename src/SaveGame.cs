/*
 * Saves the player's pose and the rotations of five tagged towers in PlayerPrefs. Awake finds the
 * towers, writes default player values when none are stored, and applies the stored pose and
 * rotations. GameSave writes the current values back under the same keys and, if asked, loads
 * build index 0. Suffixes T1–T5 follow the towers array order (Simon, Bar, Pipes, Gauge, Wires),
 * so both methods must keep that order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SaveGame : MonoBehaviour
{
    public Transform player;
    public GameObject[] towers;
    int counter;

    private void Awake()
    {
        // This replaces any array set in the Inspector. Each tag must resolve to an active object
        // at Awake, because every entry is dereferenced below.
        towers = new GameObject[5];
        towers[0] = GameObject.FindGameObjectWithTag("Simon");
        towers[1] = GameObject.FindGameObjectWithTag("Bar");
        towers[2] = GameObject.FindGameObjectWithTag("Pipes");
        towers[3] = GameObject.FindGameObjectWithTag("Gauge");
        towers[4] = GameObject.FindGameObjectWithTag("Wires");

        // GetFloat returns 0 for a missing key, so a stored x of 0 counts as no save. All three
        // coordinates are then set to the start point (-100, 37.7, -110), and a saved x of exactly
        // 0 triggers the same reset.
        if (PlayerPrefs.GetFloat("x") == 0)
        {
            PlayerPrefs.SetFloat("x", -100);
            PlayerPrefs.SetFloat("y", 37.7f);
            PlayerPrefs.SetFloat("z", -110);
        }

        // With no rotation saved, the default pose is used.
        if (PlayerPrefs.GetFloat("xRot") == 0)
        {
            PlayerPrefs.SetFloat("xRot", 180);
            PlayerPrefs.SetFloat("yRot", 0);
            PlayerPrefs.SetFloat("zRot", 0);
        }
        // player must be assigned in the Inspector, because it is used during Awake.
        player.position = new Vector3(PlayerPrefs.GetFloat("x"), PlayerPrefs.GetFloat("y"), PlayerPrefs.GetFloat("z"));

        player.eulerAngles = new Vector3(PlayerPrefs.GetFloat("xRot"), PlayerPrefs.GetFloat("yRot"), PlayerPrefs.GetFloat("zRot"));

        // Tower keys have no default step, so with no save each GetFloat returns 0 and every tower
        // gets rotation (0, 0, 0).
        towers[0].transform.eulerAngles = new Vector3(PlayerPrefs.GetFloat("xRotT1"), PlayerPrefs.GetFloat("yRotT1"), PlayerPrefs.GetFloat("zRotT1"));
        towers[1].transform.eulerAngles = new Vector3(PlayerPrefs.GetFloat("xRotT2"), PlayerPrefs.GetFloat("yRotT2"), PlayerPrefs.GetFloat("zRotT2"));
        towers[2].transform.eulerAngles = new Vector3(PlayerPrefs.GetFloat("xRotT3"), PlayerPrefs.GetFloat("yRotT3"), PlayerPrefs.GetFloat("zRotT3"));
        towers[3].transform.eulerAngles = new Vector3(PlayerPrefs.GetFloat("xRotT4"), PlayerPrefs.GetFloat("yRotT4"), PlayerPrefs.GetFloat("zRotT4"));
        towers[4].transform.eulerAngles = new Vector3(PlayerPrefs.GetFloat("xRotT5"), PlayerPrefs.GetFloat("yRotT5"), PlayerPrefs.GetFloat("zRotT5"));

    }

    public void GameSave(bool Quit)
    {
        // Everything is saved in world space, matching how Awake applies it.
        PlayerPrefs.SetFloat("x", player.position.x);
        PlayerPrefs.SetFloat("y", player.position.y);
        PlayerPrefs.SetFloat("z", player.position.z);
        // eulerAngles reads back in 0–360, so a rotation of -90 is saved as 270.
        PlayerPrefs.SetFloat("xRot", player.eulerAngles.x);
        PlayerPrefs.SetFloat("yRot", player.eulerAngles.y);
        PlayerPrefs.SetFloat("zRot", player.eulerAngles.z);

        PlayerPrefs.SetFloat("xRotT1", towers[0].transform.eulerAngles.x);
        PlayerPrefs.SetFloat("yRotT1", towers[0].transform.eulerAngles.y);
        PlayerPrefs.SetFloat("zRotT1", towers[0].transform.eulerAngles.z);

        PlayerPrefs.SetFloat("xRotT2", towers[1].transform.eulerAngles.x);
        PlayerPrefs.SetFloat("yRotT2", towers[1].transform.eulerAngles.y);
        PlayerPrefs.SetFloat("zRotT2", towers[1].transform.eulerAngles.z);

        PlayerPrefs.SetFloat("xRotT3", towers[2].transform.eulerAngles.x);
        PlayerPrefs.SetFloat("yRotT3", towers[2].transform.eulerAngles.y);
        PlayerPrefs.SetFloat("zRotT3", towers[2].transform.eulerAngles.z);

        PlayerPrefs.SetFloat("xRotT4", towers[3].transform.eulerAngles.x);
        PlayerPrefs.SetFloat("yRotT4", towers[3].transform.eulerAngles.y);
        PlayerPrefs.SetFloat("zRotT4", towers[3].transform.eulerAngles.z);

        PlayerPrefs.SetFloat("xRotT5", towers[4].transform.eulerAngles.x);
        PlayerPrefs.SetFloat("yRotT5", towers[4].transform.eulerAngles.y);
        PlayerPrefs.SetFloat("zRotT5", towers[4].transform.eulerAngles.z);


        // Pausing leaves timeScale at 0 and timeScale is global, so it is set back to 1 before
        // loading the menu.
        if (Quit)
        {
            Time.timeScale = 1;
            SceneManager.LoadScene(0);
        }
    }
}
