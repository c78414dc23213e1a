/*
 * Runs a paid crate opening: ConteinerGo charges 100 coins and starts the StartCont coroutine,
 * which plays the animation, spawns a random car model, slides it forward and then shows either a
 * duplicate panel or the new car's name. getMoney and getCar are the two follow-up buttons; each
 * destroys the spawned car and restores the open button and main menu, and getMoney also refunds
 * 50 coins for a duplicate. Coins, ownership and sound settings are shared through static fields
 * on intcs and menu.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class OpenBOXES : MonoBehaviour
{
	Animator anim;
	public GameObject[] bttn;

	public GameObject[] cars;
	public GameObject duplicatepnl;
	public string[] nameCar;
	GameObject wonCar;
	public GameObject[] menuSet;
	public Text carnametxt;

	public Text money;
	public Text duplicatetxt;
	public int[] IDbuycars;

	public AudioClip[] zvuk;

	void Start()
	{
		anim = transform.GetChild(0).GetComponent<Animator>();
	}

	public void Update()
	{
		money.text = "" + intcs.mileCoin;
	}

	public void getMoney()
	{
		if (menu.zvukbool)
		{
			menu.audioforzvuk.clip = zvuk[0];
			menu.audioforzvuk.Play();
		}
		intcs.mileCoin += new SecureInt(50);
		duplicatepnl.SetActive(false);
		bttn[1].SetActive(false);
		Destroy(wonCar);
		bttn[0].SetActive(true);
		anim.ResetTrigger("open");
		anim.SetTrigger("stay");
		menuSet[1].SetActive(false);
		menuSet[0].SetActive(true);
	}

	public void getCar()
	{
		if (menu.zvukbool)
		{
			menu.audioforzvuk.clip = zvuk[0];
			menu.audioforzvuk.Play();
		}
		bttn[2].SetActive(false);
		carnametxt.text = "";
		Destroy(wonCar);
		bttn[0].SetActive(true);
		anim.ResetTrigger("open");
		anim.SetTrigger("stay");
		menuSet[1].SetActive(false);
		menuSet[0].SetActive(true);
		Social.ReportProgress("YOUR_ACHIEVEMENT_ID", 100.0, (bool success) => { });
	}

	public void ConteinerGo()
	{
		if (intcs.mileCoin.GetValue() >= 100)
		{
			if (menu.zvukbool)
			{
				menu.audioforzvuk.clip = zvuk[0];
				menu.audioforzvuk.Play();
			}
			// Deducted only after the 100-coin check above passes.
			intcs.mileCoin -= new SecureInt(100);
			StartCoroutine("StartCont");
		}
	}

	private IEnumerator StartCont()
	{
		anim.ResetTrigger("stay");
		bttn[0].SetActive(false);
		anim.SetTrigger("play");
		yield return new WaitForSeconds(6.0f);
		anim.ResetTrigger("play");
		int carWin = Random.Range(0, cars.Length);
		// Each entry of IDbuycars that equals the current index lowers it by one, checked in array
		// order; with IDbuycars {2, 1} a roll of 2 becomes 1 and then 0.
		for(int a = 0; a < IDbuycars.Length; a++)
        {
			if(carWin == IDbuycars[a])
            {
				carWin--;
            }
        }
		wonCar = Instantiate(cars[carWin], transform, false);
		wonCar.transform.localScale = new Vector3(10, 10, 10);
		wonCar.transform.localRotation = Quaternion.Euler(new Vector3(0, 215, 0));
		wonCar.transform.localPosition = new Vector3(359, -476, 239);
		anim.SetTrigger("open");
		yield return new WaitForSeconds(1.5f);
		float speed = 0.25f;
		for (int i = 0; i < 20; i++)
		{
			wonCar.transform.Translate(Vector3.forward * speed);
			yield return new WaitForSeconds(0.01f);
		}
		// Ownership is read after the slide-in: 1 shows the duplicate panel, 0 shows the name and
		// marks the car owned, and any other value shows neither button.
		if (menu.availableCar[carWin] == 1)
		{
			duplicatepnl.SetActive(true);
			bttn[1].SetActive(true);
		}
		if (menu.availableCar[carWin] == 0)
		{
			carnametxt.text = "" + nameCar[carWin];
			menu.availableCar[carWin] = 1;
			bttn[2].SetActive(true);
		}
	}
}
