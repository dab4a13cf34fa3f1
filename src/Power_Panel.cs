using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Wire panel puzzle: three coloured wires each have a random start and a random end cell, and the
/// puzzle is won when every wire's active segment matches its end cell.
/// </summary>
public class Power_Panel : MonoBehaviour {
	public GameObject redWireUp;
	public GameObject redWireOne;
	public GameObject redWireTwo;

	public GameObject blueWireUp;
	public GameObject blueWireLeft;
	public GameObject blueWireRight;

	public GameObject greenWireUp;
	public GameObject greenWireOne;
	public GameObject greenWireTwo;
	public RectTransform cell1;
	public RectTransform cell2;
	public RectTransform cell3;

	private bool redComplete;
	private bool blueComplete;
	private bool greenComplete;
	
	public int redEnd;
	public int blueEnd;
	public int greenEnd;

	private int redStart;
	private int blueStart;
	private int greenStart;

	public int failCounter;

	public bool editRed;
	public bool editBlue;
	public bool editGreen;
	
	// Use this for initialization
	void Start () {
		failCounter = 0;
		redWireUp.SetActive(false);
		redWireOne.SetActive(false);
		redWireTwo.SetActive(false);

		blueWireUp.SetActive(false);
		blueWireLeft.SetActive(false);
		blueWireRight.SetActive(false);

		greenWireUp.SetActive(false);
		greenWireOne.SetActive(false);
		greenWireTwo.SetActive(false);

		redComplete = false;
		blueComplete = false;
		greenComplete = false;

		editRed = false;
		editBlue = false;
		editGreen = false;

		//red end has random number between 1 - 3 to get random ends for the wires
		redEnd = Random.Range(1, 4);

		//starts by determining red end then does blue and makes sure they are not the same
		if (redEnd == 1)
		{
			// With red on cell 1, blue takes 2 or 3 and green takes the remaining cell, so the
			// three ends are always a permutation of 1, 2, 3.
			blueEnd = Random.Range(2,4);
			if(blueEnd == 2)
			{
				greenEnd = 3;
			}
			else
			{
				greenEnd = 2;
			}
		}
		else if (redEnd == 2)
		{
			// Range(0,2) gives 0 or 1, which is remapped to end 1 or 3 because 2 belongs to red.
			blueEnd = Random.Range(0,2);
			if(blueEnd == 0)
			{
				blueEnd = 1;
				greenEnd = 3;
			}
			else
			{
				blueEnd = 3;
				greenEnd = 1;
			}
		}
		else
		{
			// Random.Range with ints excludes the maximum, so this yields 1 or 2.
			blueEnd = Random.Range(1, 3);
			if(blueEnd == 1)
			{
				greenEnd = 2;
			}
			else
			{
				greenEnd = 1;
			}
		}
		//called to randomize the start of the wires
		GenerateWireDirection();
	}
	
	// Update is called once per frame
	void Update()
	{
		//Checks if the red ends match the given ends if so changes color of end to green and sets redComplete to true
		if (redEnd == 1 && redWireUp.activeInHierarchy == true)
		{
			redComplete = true;
			// Cell images are found through the RectTransform's parent chain; green marks a
			// matched end and red an unmatched one.
			cell1.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		//if not red
		else if (redEnd == 1 && redWireUp.activeInHierarchy == false)
		{
			redComplete = false;
			cell1.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		//same idea here, checks red ends
		else if (redEnd == 2 && redWireOne.activeInHierarchy == true)
		{
			redComplete = true;
			cell2.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		else if (redEnd == 2 && redWireOne.activeInHierarchy == false)
		{
			redComplete = false;
			cell2.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		else if (redEnd == 3 && redWireTwo.activeInHierarchy == true)
		{
			redComplete = true;
			cell3.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		else if (redEnd == 3 && redWireTwo.activeInHierarchy == false)
		{
			redComplete = false;
			cell3.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		else
		{
			// The else branch only runs when redEnd is outside 1 to 3.
			redComplete = false;
		}

		//Checks blue ends
		if (blueEnd == 1 && blueWireLeft.activeInHierarchy == true)
		{
			blueComplete = true;
			cell1.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		else if (blueEnd == 1 && blueWireLeft.activeInHierarchy == false)
		{
			blueComplete = false;
			cell1.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		else if (blueEnd == 2 && blueWireUp.activeInHierarchy == true)
		{
			blueComplete = true;
			cell2.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		else if (blueEnd == 2 && blueWireUp.activeInHierarchy == false)
		{
			blueComplete = false;
			cell2.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		else if (blueEnd == 3 && blueWireRight.activeInHierarchy == true)
		{
			blueComplete = true;
			cell3.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		else if (blueEnd == 3 && blueWireRight.activeInHierarchy == false)
		{
			blueComplete = false;
			cell3.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		else
		{
			blueComplete = false;
		}

		//Checks green ends
		if (greenEnd == 1 && greenWireTwo.activeInHierarchy == true)
		{
			greenComplete = true;
			cell1.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		else if (greenEnd == 1 && greenWireTwo.activeInHierarchy == false)
		{
			greenComplete = false;
			cell1.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		else if (greenEnd == 2 && greenWireOne.activeInHierarchy == true)
		{
			greenComplete = true;
			cell2.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		else if (greenEnd == 2 && greenWireOne.activeInHierarchy == false)
		{
			greenComplete = false;
			cell2.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		else if (greenEnd == 3 && greenWireUp.activeInHierarchy == true)
		{
			greenComplete = true;
			cell3.GetComponentInParent<Image>().color = new Color32(0, 255, 0, 255);
		}
		else if (greenEnd == 3 && greenWireUp.activeInHierarchy == false)
		{
			greenComplete = false;
			cell3.GetComponentInParent<Image>().color = new Color32(255, 0, 0, 255);
		}
		else
		{
			greenComplete = false;
		}

		//if all are completed then success
		if (redComplete == true && blueComplete == true && greenComplete == true)
		{
			CompletedPuzzle();
		}
		// failCounter is only ever set to 0 in this script, so reaching 3 relies on something
		// outside this class raising it.
		if(failCounter == 3)
		{
			Failed();
		}
	}

	/// <summary>
	/// Picks random start directions for all three wires and shows the matching segments, clearing
	/// everything first so each retry begins from a blank panel.
	/// </summary>
	void GenerateWireDirection()
	{
		//starts by setting all to false
		//red wire directions
		redWireUp.SetActive(false);
		redWireOne.SetActive(false);
		redWireTwo.SetActive(false);

		//blue wire directions
		blueWireUp.SetActive(false);
		blueWireLeft.SetActive(false);
		blueWireRight.SetActive(false);

		//lastly green wires
		greenWireUp.SetActive(false);
		greenWireOne.SetActive(false);
		greenWireTwo.SetActive(false);

		//red wire start
		redStart = Random.Range(1, 4);

		//checks to make sure it is not red end and gives it a new direction if it is
		if (redStart == redEnd)
		{
			// Up to five rerolls are tried; if they all match the end, the start is kept equal to
			// it.
			for(int i = 0; i <= 4; i++)
			{ 
				redStart = Random.Range(1, 4);
				if (redStart != redEnd)
				{
					break;
				}
			}
		}

		//once random generated then sets direction and sets the following wires

		//if it goes up then checks blue and sets direction and activates its wire then sets the top wire to match bottom wire
		if (redStart == 1)
		{
			redWireUp.SetActive(true);
			blueStart = Random.Range(2, 4);
			if (blueStart == blueEnd)
			{
				for(int i = 0; i <= 4; i++)
				{ 
					blueStart = Random.Range(2, 4);
					if (blueStart != blueEnd)
					{
						break;
					}
				}
			}
			if (blueStart == 2)
			{
				if (greenEnd == 3)
				{
					// This layout would route green to its own end, so the whole generation is
					// redone recursively, with no limit on depth.
					GenerateWireDirection();
				}
				else
				{
				greenWireUp.SetActive(true);
				blueWireUp.SetActive(true);
				}
			}
			else if (blueStart == 3)
			{
				if (greenEnd == 2)
				{
					GenerateWireDirection();
				}
				else
				{
				greenWireOne.SetActive(true);
				blueWireRight.SetActive(true);
				}
			}
		}
		//if it goes side ways then same as above but excludes that direction. With that being up for this instance
		else if (redStart == 2)
		{
			redWireOne.SetActive(true);
			blueStart = Random.Range(1, 4);
			// Direction 2 is taken by red here, so blue must avoid both 2 and its own end.
			if (blueStart == blueEnd || blueStart == 2)
			{
				for(int i = 0; i <= 4 || blueStart == 2; i++)
				{ 
					blueStart = Random.Range(1, 4);
					if (blueStart == 2)
					{
						continue;
					}
					if(blueStart != 2 && blueStart != blueEnd)
					{
						break;
					}
				}
			}
			if (blueStart == 1)
			{
				if (greenEnd == 3)
				{
					GenerateWireDirection();
				}
				else
				{
				greenWireUp.SetActive(true);
				blueWireLeft.SetActive(true);
				}
			}
			else if (blueStart == 3)
			{
				if (greenEnd == 1)
				{
					GenerateWireDirection();
				}
				else
				{
				greenWireTwo.SetActive(true);
				blueWireRight.SetActive(true);		
				}
			}
		}
		//same as above but other way 
		else if (redStart == 3)
		{
			redWireTwo.SetActive(true);
			blueStart = Random.Range(1, 3);
			if (blueStart == blueEnd)
			{
				for(int i = 0; i <= 4; i++)
				{ 
					blueStart = Random.Range(1, 3);
					if (blueStart != blueEnd)
					{
						break;
					}
				}
			}
			if (blueStart == 1)
			{
				if (greenEnd == 2)
				{
					GenerateWireDirection();
				}
				else
				{
				greenWireOne.SetActive(true);
				blueWireLeft.SetActive(true);
				}
			}
			else if (blueStart == 2)
			{
				if(greenEnd == 1)
				{
					GenerateWireDirection();
				}
				else
				{
				greenWireTwo.SetActive(true);
				blueWireUp.SetActive(true);
				}
			}
		}
			
	}
	//once all is done here then it changes to the next scene and sets playerPrefs
	void CompletedPuzzle()
	{
		// The completion flag is read back by Player.CheckPlayerPrefs in the hub scene.
		PlayerPrefs.SetInt("WireState",1);
		SceneManager.LoadScene(7);
	}

	void Failed()
	{
		failCounter = 0;
		// The counter is reset before loading scene 6, the fail scene.
		SceneManager.LoadScene(6);
	}

}
