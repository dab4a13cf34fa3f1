/*
 * Turns a pipe 90° about y on each click and tracks its orientation as rotationState, which Update
 * wraps into 1–4.
 */
using UnityEngine;

public class PipeRotationScript : MonoBehaviour
{
    public int rotationState;


    private void OnMouseOver()
    {
        if (Input.GetMouseButtonDown(0))
        {
            gameObject.transform.Rotate(new Vector3(0, 90, 0));
            rotationState++;
        }
        if (Input.GetMouseButtonDown(1))
        {
            gameObject.transform.Rotate(new Vector3(0, -90, 0));
            rotationState--;
        }
    }

    private void Update()
    {
        // Wrapping happens in Update, not on click, so the value can briefly be 5 or 0. For
        // example, 4 plus a left click gives 5, which Update turns into 1.
        if (rotationState >4 )
        {
            rotationState = 1;
        }
        if (rotationState < 1)
        {
            rotationState = 4;
        }
    }
}
