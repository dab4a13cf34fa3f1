/*
 * Picks a three-step colour sequence and replays it on four UI images in a repeating timeline
 * driven by the time field. SimonSays reads the steps and the shared click count. Each step value
 * from 0 to 3 picks red, blue, green or yellow, and a flash dims that image's lit channels from
 * 255 to 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class SimonManager : MonoBehaviour {

    /// <summary>
    /// Random.Range with int bounds excludes the upper bound, so each step is 0 to 3. Steps are
    /// drawn independently and may repeat.
    /// </summary>
    public int Flash1;
    public int Flash2;
    public int Flash3;

    public float time;

    public Image Red;
    public Image Blue;
    public Image Green;
    public Image Yellow;

    /// <summary>
    /// Step index for SimonSays, starting at 1. It reaches 4 only after the third correct press.
    /// </summary>
    public int numOfClicks;
	// Use this for initialization
	void Start () {

        Flash1 = Random.Range(0, 4);
        Debug.Log(Flash1);
        Flash2 = Random.Range(0, 4);
        Debug.Log(Flash2);
        Flash3 = Random.Range(0, 4);

        // Starting at 10 puts the first flash at once instead of after a pause.
        time = 10;

        numOfClicks = 1;
	}
	
	// Update is called once per frame
	void Update () {
        time = time + Time.deltaTime;
        // Each 15-second cycle flashes step 1 from 10 to 11, step 2 from 12 to 13 and step 3 from
        // 14 to 15, with all images bright in the gaps. At 15 everything resets to bright and time
        // returns to 0, leaving 10 seconds with no change.
        if (time >= 15)
        {
            Red.color = new Color32(255, 0, 0, 255);
            Blue.color = new Color32(0, 0, 255, 255);
            Green.color = new Color32(0, 255, 0, 255);
            Yellow.color = new Color32(255, 255, 0, 255);
            time = 0;
        }
        else if (time >= 14)
        {
            if (Flash3 == 0)
            {
                Red.color = new Color32(100, 0, 0, 255);
            }
            else if (Flash3 == 1)
            {
                Blue.color = new Color32(0, 0, 100, 255);
            }
            else if (Flash3 == 2)
            {
                Green.color = new Color32(0, 100, 0, 255);
            }
            else if (Flash3 == 3)
            {
                Yellow.color = new Color32(100, 100, 0, 255);
            }
        }
        else if (time >= 13)
        {
            Red.color = new Color32(255, 0, 0, 255);
            Blue.color = new Color32(0, 0, 255, 255);
            Green.color = new Color32(0, 255, 0, 255);
            Yellow.color = new Color32(255, 255, 0, 255);
        }
        else if (time >= 12)
        {
            if (Flash2 == 0)
            {
                Red.color = new Color32(100, 0, 0, 255);
            }
            else if (Flash2 == 1)
            {
                Blue.color = new Color32(0, 0, 100, 255);
            }
            else if (Flash2 == 2)
            {
                Green.color = new Color32(0, 100, 0, 255);
            }
            else if (Flash2 == 3)
            {
                Yellow.color = new Color32(100, 100, 0, 255);
            }
        }
        else if (time >= 11)
        {
            Red.color = new Color32(255, 0, 0, 255);
            Blue.color = new Color32(0, 0, 255, 255);
            Green.color = new Color32(0, 255, 0, 255);
            Yellow.color = new Color32(255, 255, 0, 255);
        }
        else if (time >= 10)
        {
            if (Flash1 == 0)
            {
                Red.color = new Color32(100, 0, 0, 255);
            }
            else if (Flash1 == 1)
            {
                Blue.color = new Color32(0, 0, 100, 255);
            }
            else if (Flash1 == 2)
            {
                Green.color = new Color32(0, 100, 0, 255);
            }
            else if (Flash1 == 3)
            {
                Yellow.color = new Color32(100, 100, 0, 255);
            }
        }
	}


}
