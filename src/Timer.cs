/*
 * Counts seconds since the scene started and shows them with two decimals. The text turns red at
 * 50 seconds, and scene 6 loads at 60.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour {

    private float timer;
    public Text timeText;

	// Use this for initialization
	void Start () {
        timer = 0f;
	}
	
	// Update is called once per frame
	void Update () 
    {
        timer = timer + Time.deltaTime;
        timeText.text = timer.ToString("F2");
        if(timer >= 50f)
        {
            timeText.color = Color.red;
        }
        if(timer >= 60f)
        {
           SceneManager.LoadScene(6);
        }
	}
}
