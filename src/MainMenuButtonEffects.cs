using UnityEngine;
using System.Collections;

public class MainMenuButtonEffects : MonoBehaviour {

	float timer;
	public GameObject[] BEffects;
	int index;
	bool once;
	// Use this for initialization
	void Start () {
	

		for (int i = 0; i < BEffects.Length; i++) {
		
			BEffects [i].SetActive (false);

		}

		timer = 1;

		// The upper bound is exclusive, so only indexes 0 to 3 are picked; BEffects needs at least
		// 4 entries.
		index = Random.Range (0, 4);
		once = false;

	}
	
	// Update is called once per frame
	void Update () {

		timer -= Time.deltaTime;

		// The next effect waits until stopAnimation has hidden the last one.
		if (timer <= 0 && !once) {

			BEffects [index].SetActive (true);

			// Only one stopAnimation runs at a time; it clears the flag after turning off one
			// effect.
			if (!once) {
				once = true;
				StartCoroutine (stopAnimation ());
			}

			index = Random.Range (0, 4);

			// A new effect is shown every 2 seconds, matching the 2-second wait before one is
			// hidden.
			timer = 2;
		}
	}

	IEnumerator stopAnimation(){

		yield return new WaitForSeconds(2f);

		// Only the first active effect is turned off per run; it is the one shown, since the next
		// waits for this.
		for (int i = 0; i < BEffects.Length; i++) {
		
			if (BEffects [i].activeInHierarchy) {
			
				BEffects [i].SetActive (false);
				once = false;
				break;
			
			}


		}


	}
}
