/*
 * Turns a valve 45° per click and moves two meters together by 0.05 in world y, then clamps each
 * meter to 0.83–1.73 in Update. A left click turns by -45° and raises both meters. A right click
 * turns by +45° and lowers them. The clamp range is 0.9 wide, or 18 steps.
 */
using UnityEngine;

public class ValveRotationScript : MonoBehaviour
{
    public int rotationState;
    public Transform primaryMeter;
    public Transform secondaryMeter;

    private void OnMouseOver() 
    {
        if (Input.GetMouseButtonDown(0))
        {
            gameObject.transform.Rotate(new Vector3(0, -45, 0));
            // Both meters move by the same step, so the gap between them stays fixed until one of
            // them is held at a bound.
            primaryMeter.position = new Vector3(primaryMeter.position.x, primaryMeter.position.y + 0.05f, primaryMeter.position.z);
            secondaryMeter.position = new Vector3(secondaryMeter.position.x, secondaryMeter.position.y + 0.05f, secondaryMeter.position.z);
        }
        if (Input.GetMouseButtonDown(1))
        {
            gameObject.transform.Rotate(new Vector3(0, 45, 0));
            primaryMeter.position = new Vector3(primaryMeter.position.x, primaryMeter.position.y - 0.05f, primaryMeter.position.z);
            secondaryMeter.position = new Vector3(secondaryMeter.position.x, secondaryMeter.position.y - 0.05f, secondaryMeter.position.z);
        }
    }

    void Update()
    {
        // Clamping happens in Update, after the click, so a meter can sit past a bound until then.
        // For example, 1.70 raised becomes 1.75 and is then clamped to 1.73.
        if(primaryMeter.position.y >= 1.73f)
        {
            primaryMeter.position = new Vector3(primaryMeter.position.x, 1.73f, primaryMeter.position.z);
        }
        else
        {
            // The lower bound is only checked when the upper clamp did not fire; both cannot apply
            // at once.
            if (primaryMeter.position.y <= 0.83f)
            {
                primaryMeter.position = new Vector3(primaryMeter.position.x, 0.83f, primaryMeter.position.z);
            }
        }
        if (secondaryMeter.position.y >= 1.73)
        {
            secondaryMeter.position = new Vector3(secondaryMeter.position.x, 1.73f, secondaryMeter.position.z);
        }
        else
        {
            // The secondary meter follows the same rule, so 0.85 lowered becomes 0.80 and is then
            // clamped to 0.83.
            if( secondaryMeter.position.y <= 0.83)
            {
                secondaryMeter.position = new Vector3(secondaryMeter.position.x, 0.83f, secondaryMeter.position.z);
            }
        }
    }
}
