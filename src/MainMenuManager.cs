using UnityEngine;

public class MainMenuManager : MonoBehaviour {

	// Free spins the player has; DailyBonus gives 2 on the first launch.
	public static int freeSpinCount;
}
