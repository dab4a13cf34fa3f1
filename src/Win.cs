/*
 * Each frame, checks whether the Image on or above each of three bars is opaque pure green, and
 * once all three are, stores BarState 1 in PlayerPrefs and loads build index 7.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Win : MonoBehaviour
{
    public RectTransform Bar1;
    public RectTransform Bar2;
    public RectTransform Bar3;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetComponentInParent checks the bar itself before its ancestors, so an Image on the bar
        // wins over one on a parent.
        if(Bar1.GetComponentInParent<Image>().color == new Color32(0, 255, 0, 255))
        {
            if(Bar2.GetComponentInParent<Image>().color == new Color32(0, 255, 0, 255))
            {
                if(Bar3.GetComponentInParent<Image>().color == new Color32(0, 255, 0, 255))
                {
                    PlayerPrefs.SetInt("BarState", 1);
                    Debug.Log("Winner");
                    SceneManager.LoadScene(7);
                }
            }
        }
    }
}
