/*
 * Grows a UI bar while the left mouse button is held over this object, and colours the first Image
 * found on the bar or its parents by the bar's height. Start applies the colour once for the
 * starting height, and OnMouseOver repeats the same check after each growth step.
 */
using UnityEngine;
using UnityEngine.UI;

public class GreenOnClick : MonoBehaviour
{
    public RectTransform Bar;

    void Start() 
    {
        // Heights outside 150–250 are orange and all others green, so 200 is green and 300 is
        // orange.
        if (Bar.sizeDelta.y > 250 || Bar.sizeDelta.y < 150)
        {
            Bar.GetComponentInParent<Image>().color = new Color32(255, 136, 0, 255);
        }
        else if (Bar.sizeDelta.y < 250 || Bar.sizeDelta.y > 150)
        {
            Bar.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
        }
        
        // This runs after the orange/green choice, so heights above 350 or below 75 are switched
        // to red; 360 ends up red.
        if (Bar.sizeDelta.y > 350 || Bar.sizeDelta.y < 75)
        {
            Bar.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
        }
    }

    void Update()
    {
        
    }


    void OnMouseOver()
    {
        if (Input.GetMouseButton(0))
        {
            // The limit is checked before growing, so the height can pass 400 by up to 3.5. At 3.5
            // per held frame, 399.5 becomes 403 and then stops.
            if (Bar.sizeDelta.y < 400)
            {
                Debug.Log("Click");
                Bar.sizeDelta = new Vector2(Bar.sizeDelta.x, Bar.sizeDelta.y + 3.5f);
                Bar.position = new Vector3(Bar.position.x, Bar.position.y + 0.06f, Bar.transform.position.z);

                if (Bar.sizeDelta.y > 250 || Bar.sizeDelta.y < 150)
                {
                    Bar.GetComponentInParent<Image>().color = new Color32(255, 136, 0, 255);
                }
                else if (Bar.sizeDelta.y < 250 || Bar.sizeDelta.y > 150)
                {
                    Bar.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
                }
                
                if (Bar.sizeDelta.y > 350 || Bar.sizeDelta.y < 75)
                {
                    Bar.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
                }
            }
        }
    }
}
