/*
 * Builds a horizontal car carousel: Start spawns one panel per prefab in a row and records the
 * content position that belongs to each, then FixedUpdate keeps panel materials in step with
 * ownership, finds the panel nearest the current scroll, and eases the content toward it when the
 * user is not dragging. The nearest panel drives the name text, the select button and buycars, and
 * SelectCar and getfreecar act on that same selectedPanID. Ownership and the chosen car are shared
 * through static fields on menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class SnapScrolling : MonoBehaviour
{
	[RangeAttribute(0, 20)] public float snapSpeed;
	[RangeAttribute(0, 1000)] public int panOffset;
	[Header("Other Objects")]
	public GameObject[] panPrefab;
	[SerializeField] public GameObject[] instPan;
	public ScrollRect scrollRect;
	public GameObject freecar;
	public GameObject[] buybttn;
	public Material[] materials;
	public Text nameCartxt;
	public GameObject selectbttn;
	public string[] nameCar;
	Vector3[] pansPos;
	public GameObject[] menuobj;
	RectTransform contentRect;
	Vector2 contentVector;
	public int selectedPanID;
	bool isScrolling;
	public AudioClip zvuk;
	// Start is called before the first frame update
	void Start()
	{
		contentRect = GetComponent<RectTransform>();
		instPan = new GameObject[panPrefab.Length];
		pansPos = new Vector3[panPrefab.Length];
		for (int a = 0; a < panPrefab.Length; a++)
		{
			instPan[a] = Instantiate(panPrefab[a], transform, false);
			if (menu.availableCar[a] == 1)
			{
				instPan[a].gameObject.transform.GetChild(1).GetComponent<Renderer>().material = materials[1];
			}
			else
			{
				instPan[a].gameObject.transform.GetChild(1).GetComponent<Renderer>().material = materials[0];
			}
			instPan[a].transform.localScale = new Vector3(15, 15, 15);
			instPan[a].transform.localRotation = Quaternion.Euler(new Vector3(0, 220, 0));

			if (a == 0)
			{
				instPan[a].transform.localPosition = new Vector3(-16, -92, 643);
			}
			else
			{
				// Panels step right by panOffset from x = -16; with panOffset 300, panel 1 sits at
				// 284 and panel 2 at 584.
				instPan[a].transform.localPosition = new Vector3(instPan[a - 1].transform.localPosition.x + panOffset, -92, 643);
			}
			// Stored negated, so panel 1 above gives x = -284; moving the content there shifts it
			// by the opposite of that panel's offset.
			pansPos[a] = -instPan[a].transform.localPosition;
		}

		contentRect.anchoredPosition = pansPos[menu.selectedCarID];
	}

	void FixedUpdate()
	{
		for (int a = 0; a < panPrefab.Length; a++)
		{
			if (menu.availableCar[a] == 1)
			{
				instPan[a].gameObject.transform.GetChild(1).GetComponent<Renderer>().material = materials[1];
			}
			else
			{
				instPan[a].gameObject.transform.GetChild(1).GetComponent<Renderer>().material = materials[0];
				// Panel 6 gets materials[1] even when it is not owned.
				if (a == 6)
				{
					instPan[a].gameObject.transform.GetChild(1).GetComponent<Renderer>().material = materials[1];
				}
			}
		}
		if (contentRect.anchoredPosition.x >= pansPos[0].x && !isScrolling ||
   contentRect.anchoredPosition.x <= pansPos[panPrefab.Length - 1].x && !isScrolling)
		{
			scrollRect.inertia = false;
		}
		float nearestPos = float.MaxValue;
		for (int i = 0; i < panPrefab.Length; i++)
		{
			float distance = Mathf.Abs(contentRect.anchoredPosition.x - pansPos[i].x);
			// Every closer panel found updates the selection, text, button and buycars, so these
			// can run several times in one step before the nearest panel wins.
			if (distance < nearestPos)
			{
				nearestPos = distance;
				selectedPanID = i;
				nameCartxt.text = nameCar[selectedPanID];
				if (menu.availableCar[selectedPanID] == 1)
				{
					selectbttn.SetActive(true);
				}
				else
				{
					selectbttn.SetActive(false);
				}
				buycars();
			}
		}
		float scrollVelocity = Mathf.Abs(scrollRect.velocity.x);
		if (scrollVelocity < 400 && !isScrolling) scrollRect.inertia = false;
		// Snapping pauses while dragging or while horizontal speed is above 400.
		if (isScrolling || scrollVelocity > 400) return;
		// t is snapSpeed times the fixed step, for example 10 × 0.02 = 0.2, so each step covers
		// part of the remaining distance; contentVector.y is never assigned here, so y is written
		// as 0.
		contentVector.x = Mathf.SmoothStep(contentRect.anchoredPosition.x,
pansPos[selectedPanID].x, snapSpeed * Time.fixedDeltaTime);
		contentRect.anchoredPosition = contentVector;
	}

	public void buycars()
	{
		if (selectedPanID == 6 && menu.availableCar[selectedPanID] != 1)
		{
			buybttn[0].SetActive(true);
		}
        else
        {
			buybttn[0].SetActive(false);
		}
		// The free-car button is changed only while zapTask is 7 and zapDay is true, and is shown
		// just for unowned panels other than 6.
		if (intcs.zapTask == 7 && intcs.zapDay)
		{
			if(menu.availableCar[selectedPanID] != 1)
            {
				if(selectedPanID != 6)
                {
					freecar.SetActive(true);
				}
				else
				{
					freecar.SetActive(false);
				}
            }
            else
            {
				freecar.SetActive(false);
            }
		}
	}

	public void Scrolling(bool scroll)
	{
		isScrolling = scroll;
		if (scroll)
			scrollRect.inertia = true;
	}
	public void SelectCar()
    {
		if (menu.availableCar[selectedPanID] == 1)
        {
			if (menu.zvukbool)
			{
				menu.audioforzvuk.clip = zvuk;
				menu.audioforzvuk.Play();
			}
			menu.selectedCarID = selectedPanID;
			menuobj[0].SetActive(true);
			menuobj[1].SetActive(false);
			menu.teachbool = true;
		}
    }
	public void getfreecar()
    {
		if (menu.availableCar[selectedPanID] != 1)
		{
			if (menu.zvukbool)
			{
				menu.audioforzvuk.clip = zvuk;
				menu.audioforzvuk.Play();
			}
			menu.availableCar[selectedPanID] = 1;
			// Setting zapTask to 1 ends the condition buycars needs to show the free-car button.
			intcs.zapTask = 1;
			freecar.SetActive(false);
		}
	}
}
