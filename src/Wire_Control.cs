/*
 * Handles clicks on coloured wire objects and on cell objects, which are told apart by tag, to
 * route one wire of each colour to one of three cells on a shared Power_Panel. Clicking a wire
 * arms its colour through the panel's edit flags and removes that colour's placed wire. Clicking a
 * cell then shows the armed colour's wire there, hides the other colours' wires at that cell and
 * clears the flag. Wrong moves add to the panel's failCounter, which every instance shares:
 * clicking a wire while a colour is armed, or ending a wire away from its colour's end value.
 */
using UnityEngine;

public class Wire_Control : MonoBehaviour
{
    /// <summary>
    /// This is where pP comes from: Start replaces any value set for pP with the Power_Panel found
    /// on this object.
    /// </summary>
    public GameObject powerPanel;

    public Power_Panel pP;

    /// <summary>
    /// Each instance keeps its own copy of whether any colour is armed, rebuilt every frame from
    /// the panel's three flags; clicks read this copy instead of the flags.
    /// </summary>
    private bool MasterEdit = false;
    // Start is called before the first frame update
    void Start()
    {
        pP = powerPanel.gameObject.GetComponent<Power_Panel>();

    }

    // Update is called once per frame
    void Update()
    {
        // Any single armed colour is enough to block arming another.
        if(pP.editRed == true || pP.editBlue == true || pP.editGreen == true)
        {
            MasterEdit = true;
        }
        else
        {
            MasterEdit = false;
        }
    }

    void OnMouseOver()
    {
        // OnMouseOver runs every frame the cursor is over this object's collider, so testing
        // GetMouseButtonDown limits the action to the frame the left button went down.
        if (Input.GetMouseButtonDown(0))
        {
            //Clicked on the red wire
            if (gameObject.tag.Equals("Red"))
            {
                // A wire can be armed only when no colour is armed; otherwise the click counts as
                // a fail, even when it is on the colour already armed.
                if (MasterEdit == false)
                {
                    pP.editRed = true;
                    //if there is a stray wire, take it out of the game
                    if (pP.redWireUp.activeInHierarchy == true || pP.redWireOne.activeInHierarchy == true || pP.redWireTwo.activeInHierarchy == true)
                    {
                        // Hides red's wire at every cell (Up at cell 1, One at cell 2, Two at cell
                        // 3), so the colour can be placed again.
                        pP.redWireUp.SetActive(false);
                        pP.redWireOne.SetActive(false);
                        pP.redWireTwo.SetActive(false);
                    }
                }
                else
                {
                    // Counts a fail but leaves the armed colour as it was.
                    pP.failCounter += 1;
                }
            }

            if(gameObject.tag.Equals("Blue"))
            {
                if (MasterEdit == false)
                {
                    pP.editBlue = true;
                    //if there is a stray wire, take it out of the game
                    if (pP.blueWireUp.activeInHierarchy == true || pP.blueWireLeft.activeInHierarchy == true || pP.blueWireRight.activeInHierarchy == true)
                    {
                        // Blue's wires are Left at cell 1, Up at cell 2 and Right at cell 3.
                        pP.blueWireUp.SetActive(false);
                        pP.blueWireLeft.SetActive(false);
                        pP.blueWireRight.SetActive(false);
                    }
                }
                else
                {
                    pP.failCounter += 1;
                }
            }
            if (gameObject.tag.Equals("Green"))
            {
                if (MasterEdit == false)
                {
                    pP.editGreen = true;
                    //if there is a stray wire, take it out of the game
                    if (pP.greenWireUp.activeInHierarchy == true || pP.greenWireOne.activeInHierarchy == true || pP.greenWireTwo.activeInHierarchy == true)
                    {
                        // Green's wires are Two at cell 1, One at cell 2 and Up at cell 3.
                        pP.greenWireUp.SetActive(false);
                        pP.greenWireOne.SetActive(false);
                        pP.greenWireTwo.SetActive(false);
                    }
                }
                else
                {
                    pP.failCounter += 1;
                }
            }

            //check if the player fails 

            if(gameObject.tag.Equals("Cell1") == true)
            {
                // In the else-if chain, red takes precedence over blue and blue over green if more
                // than one flag is set; a cell click with nothing armed does nothing.
                if(pP.editRed == true)
                {
                    // Whatever this test finds, both other colours' wires into cell 1 end up
                    // hidden, one inside the if and the other after it, so the cell shows only the
                    // placed wire.
                    if(pP.greenWireTwo.activeInHierarchy == true || pP.blueWireLeft.activeInHierarchy == true)
                    {
                        pP.greenWireTwo.SetActive(false);
                    }
                    pP.blueWireLeft.SetActive(false);
                    pP.redWireUp.SetActive(true);
                    pP.editRed = false;
                    // Passes 1 as the cell number: with redEnd 2 this adds one to failCounter, and
                    // with redEnd 1 it adds nothing.
                    CheckForFail(1, pP.redEnd, 1);
                }
                else if(pP.editBlue == true)
                {
                    if (pP.greenWireTwo.activeInHierarchy == true || pP.redWireUp.activeInHierarchy == true)
                    {
                        pP.greenWireTwo.SetActive(false);
                    }
                    pP.redWireUp.SetActive(false);
                    pP.blueWireLeft.SetActive(true);
                    pP.editBlue = false;
                    CheckForFail(2, pP.blueEnd, 1);
                }
                else if (pP.editGreen == true)
                {
                    if (pP.blueWireLeft.activeInHierarchy == true || pP.redWireUp.activeInHierarchy == true)
                    {
                        pP.blueWireLeft.SetActive(false);
                    }
                    pP.redWireUp.SetActive(false);
                    pP.greenWireTwo.SetActive(true);
                    pP.editGreen = false;
                    CheckForFail(3, pP.greenEnd, 1);
                }
            }
            // Cell 2 repeats the same steps with the wires that end at cell 2.
            if (gameObject.tag.Equals("Cell2") == true)
            {
                if (pP.editRed == true)
                {
                    if (pP.greenWireOne.activeInHierarchy == true || pP.blueWireUp.activeInHierarchy == true)
                    {
                        pP.greenWireOne.SetActive(false);
                    }
                    pP.blueWireUp.SetActive(false);
                    pP.redWireOne.SetActive(true);
                    pP.editRed = false;
                    CheckForFail(1, pP.redEnd, 2);
                }
                else if (pP.editBlue == true)
                {
                    if (pP.greenWireOne.activeInHierarchy == true || pP.redWireOne.activeInHierarchy == true)
                    {
                        pP.greenWireOne.SetActive(false);
                    }
                    pP.redWireOne.SetActive(false);
                    pP.blueWireUp.SetActive(true);
                    pP.editBlue = false;
                    CheckForFail(2, pP.blueEnd, 2);
                }
                else if (pP.editGreen == true)
                {
                    if (pP.blueWireUp.activeInHierarchy == true || pP.redWireOne.activeInHierarchy == true)
                    {
                        pP.blueWireUp.SetActive(false);
                    }
                    pP.redWireOne.SetActive(false);
                    pP.greenWireOne.SetActive(true);
                    pP.editGreen = false;
                    CheckForFail(3, pP.greenEnd, 2);
                }
            }
            // Cell 3 does the same with red Two, blue Right and green Up.
            if (gameObject.tag.Equals("Cell3") == true)
            {
                if (pP.editRed == true)
                {
                    if (pP.greenWireUp.activeInHierarchy == true || pP.blueWireRight.activeInHierarchy == true)
                    {
                        pP.greenWireUp.SetActive(false);
                    }
                    pP.blueWireRight.SetActive(false);
                    pP.redWireTwo.SetActive(true);
                    pP.editRed = false;
                    CheckForFail(1, pP.redEnd, 3);
                }
                else if (pP.editBlue == true)
                {
                    if (pP.greenWireUp.activeInHierarchy == true || pP.redWireTwo.activeInHierarchy == true)
                    {
                        pP.greenWireUp.SetActive(false);
                    }
                    pP.redWireTwo.SetActive(false);
                    pP.blueWireRight.SetActive(true);
                    pP.editBlue = false;
                    CheckForFail(2, pP.blueEnd, 3);
                }
                else if (pP.editGreen == true)
                {
                    if (pP.redWireTwo.activeInHierarchy == true || pP.blueWireRight.activeInHierarchy == true)
                    {
                        pP.redWireTwo.SetActive(false);
                    }
                    pP.blueWireRight.SetActive(false);
                    pP.greenWireUp.SetActive(true);
                    pP.editGreen = false;
                    CheckForFail(3, pP.greenEnd, 3);
                }
            }

        }
    }

    /*
     * If yout enter the wrongcoloured wire into an end mouth, adds one to failcounter
     */
    private void CheckForFail(int editColour, int colourEnd, int placedWire)
    {
        // All three branches run the same test, so editColour only decides whether a test happens
        // at all; a value other than 1, 2 or 3 never adds a fail. Example: with green armed and
        // greenEnd 3, a click on Cell2 gives 2 != 3, so failCounter rises by one.
        if(editColour == 1)
        {

            if(placedWire != colourEnd)
            {
                pP.failCounter += 1;
            }
        }
        if (editColour == 2)
        {

            if (placedWire != colourEnd)
            {
                pP.failCounter += 1;
            }
        }
        if (editColour == 3)
        {

            if (placedWire != colourEnd)
            {
                pP.failCounter += 1;
            }
        }
    }
}
