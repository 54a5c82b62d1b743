/*
 * Spins a wheel to a random prize slot and pays out that prize. Spin picks a number of full turns
 * and a slot index, then starts a coroutine that eases the z rotation along a randomly chosen
 * animation curve. When the spin ends, the slot index selects an amount added to a PlayerPrefs
 * counter and shown on the reward panel, which a second coroutine hides two seconds later. The
 * spinning flag blocks a new Spin while one runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SpinWheel : MonoBehaviour {

	public List<string> prize;
	public List<AnimationCurve> animationCurves;
	public AnimationCurve nnnn;

	private bool spinning;
	private float anglePerItem;
	private int randomTime;
	private int itemNumber;
	public GameObject rewardPanel;
	// Use this for initialization
	void Start () {
		spinning = false;
		// Integer division runs before the float assignment, so 8 prizes give 45 degrees and 7
		// give 51.
		anglePerItem = 360 / prize.Count;
	}
	

	// Update is called once per frame
	void Update () {
		
	}

	public void Spin(){
		if (!spinning) {
			// The integer Range excludes its maximum, so this gives 1 to 3 full turns and the next
			// line gives 0 to prize.Count - 1.
			randomTime = Random.Range (1, 4);
			itemNumber = Random.Range (0, prize.Count);
			// Example: 2 turns, slot 3, 45 degrees per slot gives 720 + 135 = 855.
			float maxAngle = 360 * randomTime + (itemNumber * anglePerItem);

			// Each full turn adds five seconds, so 2 turns spin for 10 seconds.
			StartCoroutine (SpinTheWheel (5 * randomTime, maxAngle));

		}
	}

	IEnumerator SpinTheWheel(float time, float maxAngle){
		spinning = true;

		float timer = 0.0f;
		float startAngle = transform.eulerAngles.z;
		// This turns the target into a distance from the current angle. Example: start 135, target
		// 855 travels 720 and ends at 855.
		maxAngle = maxAngle - startAngle;
		int animationCurveNumber = Random.Range (0, animationCurves.Count);

		Debug.Log("Animation Curve No. : " + animationCurveNumber);

		while (timer < time) {
			// The curve is sampled at the elapsed fraction from 0 to 1 and scales the distance.
			float angle = maxAngle * animationCurves [animationCurveNumber].Evaluate (timer / time);

			
			transform.eulerAngles = new Vector3 (0.0f, 0.0f, angle + startAngle);
			timer += Time.deltaTime;
			yield return 0;
		}

		// The last frame may stop short of fraction 1, so the wheel is snapped to the exact end.
		transform.eulerAngles = new Vector3 (0.0f, 0.0f, maxAngle + startAngle);
		spinning = false;

		// Only slots 0 to 7 pay out; any other index changes nothing and shows no panel.
		switch(itemNumber){
		case 0: //100 gold
			int amount = PlayerPrefs.GetInt ("gold");
			amount += 100;
			PlayerPrefs.SetInt ("gold", amount);
			rewardPanel.transform.GetChild(1).GetComponent<Text>().text = ""+prize[itemNumber]+ " 100";
			rewardPanel.SetActive (true);
			StartCoroutine (rewardPanelOff ());
			break;
		case 1: //1 Free Spin
			// This slot only shows a message and changes no stored counter.
			rewardPanel.transform.GetChild(1).GetComponent<Text>().text = "You got 1 spin.";
			rewardPanel.SetActive (true);
			StartCoroutine (rewardPanelOff ());
			break;
		case 2: //5 Medikit
			amount = PlayerPrefs.GetInt ("medikit");
			amount += 5;
			PlayerPrefs.SetInt ("medikit", amount);
			rewardPanel.transform.GetChild(1).GetComponent<Text>().text = ""+prize[itemNumber]+ " 5";
			rewardPanel.SetActive (true);
			StartCoroutine (rewardPanelOff ());
			break;
		case 3: //500 cash
			amount = PlayerPrefs.GetInt ("cash");
			amount += 500;
			PlayerPrefs.SetInt ("cash", amount);
			rewardPanel.transform.GetChild(1).GetComponent<Text>().text = ""+prize[itemNumber]+ " 500";
			rewardPanel.SetActive (true);
			StartCoroutine (rewardPanelOff ());
			break;
		case 4: //150 gold
			amount = PlayerPrefs.GetInt ("gold");
			amount += 150;
			PlayerPrefs.SetInt ("gold", amount);
			rewardPanel.transform.GetChild(1).GetComponent<Text>().text = ""+prize[itemNumber]+ " 150";
			rewardPanel.SetActive (true);
			StartCoroutine (rewardPanelOff ());
			break;
		case 5: //5 missile
			amount = PlayerPrefs.GetInt ("missile");
			amount += 5;
			PlayerPrefs.SetInt ("missile", amount);
			rewardPanel.transform.GetChild(1).GetComponent<Text>().text = ""+prize[itemNumber]+ " 5";
			rewardPanel.SetActive (true);
			StartCoroutine (rewardPanelOff ());
			break;
		case 6: //7 medikit
			amount = PlayerPrefs.GetInt ("medikit");
			amount += 7;
			PlayerPrefs.SetInt ("medikit", amount);
			rewardPanel.transform.GetChild(1).GetComponent<Text>().text = ""+prize[itemNumber]+ " 7";
			rewardPanel.SetActive (true);
			StartCoroutine (rewardPanelOff ());
			break;
		case 7: //700 cash
			amount = PlayerPrefs.GetInt ("cash");
			amount += 700;
			PlayerPrefs.SetInt ("cash", amount);
			rewardPanel.transform.GetChild(1).GetComponent<Text>().text = ""+prize[itemNumber]+ " 700";
			rewardPanel.SetActive (true);
			StartCoroutine (rewardPanelOff ());
			break;
		}

		Debug.Log ("Prize: " + prize[itemNumber] + " " +itemNumber);
	}

	IEnumerator rewardPanelOff(){
		yield return new WaitForSeconds (2.0f);
		rewardPanel.SetActive (false);
	}

}
