/*
 * Colours a UI bar by its height and lets the player shrink it by holding the left mouse button
 * over this object's collider.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RedOnClick : MonoBehaviour {

    public RectTransform Bar;

	// Use this for initialization
	void Start () {
		
        // Height bands: above 250 or below 150 gives orange, and 150 to 250 inclusive gives green.
        // The next check then turns the bar red above 350 or below 75, so 100 is orange, 60 is red
        // and 200 is green.
        if(Bar.sizeDelta.y > 250 || Bar.sizeDelta.y < 150)
        {
            Bar.GetComponentInParent<UnityEngine.UI.Image>().color = new Color32(255, 136, 0,255);
        }
        else if (Bar.sizeDelta.y < 250 || Bar.sizeDelta.y > 150)
        {
            Bar.GetComponentInParent<UnityEngine.UI.Image>().color = new Color32(0, 255, 0, 255);
        }        

        if (Bar.sizeDelta.y > 350 || Bar.sizeDelta.y < 75)
        {
            Bar.GetComponentInParent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
        }
    }


    void Update()
    {

    }

    private void OnMouseOver()
    {
        if (Input.GetMouseButton(0))
        {
            if (Bar.sizeDelta.y > 0)
            {
                Debug.Log("Click");
                // On each frame the button is held, height drops by 3.5 and the bar moves down
                // 0.06 world units, so a bar at 200 turns orange after 15 frames, at 147.5.
                Bar.sizeDelta = new Vector2(Bar.sizeDelta.x, Bar.sizeDelta.y + -3.5f);
                Bar.position = new Vector3(Bar.position.x, Bar.position.y - 0.06f, Bar.transform.position.z);
                if (Bar.sizeDelta.y > 250 || Bar.sizeDelta.y < 150)
                {
                    Bar.GetComponentInParent<UnityEngine.UI.Image>().color = new Color32(255, 136, 0, 255);
                }
                else if (Bar.sizeDelta.y < 250 || Bar.sizeDelta.y > 150)
                {
                    Bar.GetComponentInParent<UnityEngine.UI.Image>().color = new Color32(0, 255, 0, 255);
                }

                if (Bar.sizeDelta.y > 350 || Bar.sizeDelta.y < 75)
                {
                    Bar.GetComponentInParent<UnityEngine.UI.Image>().color = new Color32(255, 0, 0, 255);
                 }
            }
        }
    } 
}
