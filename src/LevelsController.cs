/*
 * Sets up the scene for the chosen level as it loads. Every entry in Levels is deactivated, then
 * LevelManager.sceneNumber picks one level object to enable and a spawn point to move Player to.
 * Numbers 25 to 30 also switch to a night look by replacing the skybox and hiding the directional
 * light. Because this runs in Awake, the level and the player's position are set before Start runs
 * on the scene's objects.
 */
using UnityEngine;

public class LevelsController : MonoBehaviour {
	/// <summary>
	/// Level roots, indexed from 0. The switch reaches index 14, so scene 25 needs at least 15
	/// entries.
	/// </summary>
	public GameObject[] Levels;
	/// <summary>
	/// Spawn points, indexed from 0. Index 10, used by scene 25, is the highest the switch reads,
	/// so at least 11 entries are needed.
	/// </summary>
	public GameObject[] LevelsPosition;
	public GameObject FirstModePosition;
	public GameObject SecondModePosition;
	public GameObject ThirdModePosition;
	public GameObject Player;
	public GameObject PlayerWeaponObject;
	public GameObject directionalLight;
	public Material nightSKybox;

	private void Awake () {
		// Deactivating every level first means at most one is active after the switch, whatever
		// state each object was saved with in the scene.
		for (int i = 0; i < Levels.Length; i++) {
			Levels [i].SetActive (false);
		}
		// A sceneNumber outside 1 to 30 matches no case, so every level stays inactive and the
		// player keeps its placed position.
		switch (LevelManager.sceneNumber) {
		// Scenes 1 and 2 share spawn point 0 but enable different levels. For scenes 3 to 6 the
		// spawn index is one below the level index; scene 4, for example, uses LevelsPosition[2]
		// and Levels[3].
		case 1:
			{
				Player.transform.position = LevelsPosition [0].transform.position;
				Levels [0].SetActive (true);
			}
			break;
		case 2:
			{
				Player.transform.position = LevelsPosition [0].transform.position;
				Levels [1].SetActive (true);
			}
			break;
		case 3:
			{
				Player.transform.position = LevelsPosition [1].transform.position;
				Levels [2].SetActive (true);
			}
			break;
		case 4:
			{
				Player.transform.position = LevelsPosition [2].transform.position;
				Levels [3].SetActive (true);
			}
			break;
		case 5:
			{
				Player.transform.position = LevelsPosition [3].transform.position;
				Levels [4].SetActive (true);
			}
			break;
		case 6:
			{
				Player.transform.position = LevelsPosition [4].transform.position;
				Levels [5].SetActive (true);
			}
			break;
		// Scenes 7 to 10 all spawn at FirstModePosition and enable Levels 6 to 9.
		case 7:
			{
				Player.transform.position = FirstModePosition.transform.position;
				Levels [6].SetActive (true);
			}
			break;
		case 8:
			{
				Player.transform.position = FirstModePosition.transform.position;
				Levels [7].SetActive (true);
			}
			break;
		case 9:
			{
				Player.transform.position = FirstModePosition.transform.position;
				Levels [8].SetActive (true);
			}
			break;
		case 10:
			{
				Player.transform.position = FirstModePosition.transform.position;
				Levels [9].SetActive (true);
			}
			break;
		// Scenes 11 to 20 reuse Levels 0 to 9 with a matching spawn index equal to sceneNumber
		// minus 11; scene 15, for example, uses LevelsPosition[4] and Levels[4].
		case 11:
			{
				Player.transform.position = LevelsPosition [0].transform.position;
				Levels [0].SetActive (true);
			}
			break;
		case 12:
			{
				Player.transform.position = LevelsPosition [1].transform.position;
				Levels [1].SetActive (true);
			}
			break;
		case 13:
			{
				Player.transform.position = LevelsPosition [2].transform.position;
				Levels [2].SetActive (true);
			}
			break;
		case 14:
			{
				Player.transform.position = LevelsPosition [3].transform.position;
				Levels [3].SetActive (true);
			}
			break;
		case 15:
			{
				Player.transform.position = LevelsPosition [4].transform.position;
				Levels [4].SetActive (true);
			}
			break;
		case 16:
			{
				Player.transform.position = LevelsPosition [5].transform.position;
				Levels [5].SetActive (true);
			}
			break;
		case 17:
			{
				Player.transform.position = LevelsPosition [6].transform.position;
				Levels [6].SetActive (true);
			}
			break;
		case 18:
			{
				Player.transform.position = LevelsPosition [7].transform.position;
				Levels [7].SetActive (true);
			}
			break;
		case 19:
			{
				Player.transform.position = LevelsPosition [8].transform.position;
				Levels [8].SetActive (true);
			}
			break;
		case 20:
			{
				Player.transform.position = LevelsPosition [9].transform.position;
				Levels [9].SetActive (true);
			}
			break;
		// Scenes 21 to 24 enable Levels 10 to 13 but spawn at LevelsPosition 6 to 9, four below
		// the level index.
		case 21:
			{
				Player.transform.position = LevelsPosition [6].transform.position;
				Levels [10].SetActive (true);
			}
			break;
		case 22:
			{
				Player.transform.position = LevelsPosition [7].transform.position;
				Levels [11].SetActive (true);
			}
			break;
		case 23:
			{
				Player.transform.position = LevelsPosition [8].transform.position;
				Levels [12].SetActive (true);
			}
			break;
		case 24:
			{
				Player.transform.position = LevelsPosition [9].transform.position;
				Levels [13].SetActive (true);
			}
			break;
		case 25:
			{
				Player.transform.position = LevelsPosition [10].transform.position;
				Levels [14].SetActive (true);

                // The skybox is set through RenderSettings, so it applies to the whole scene.
                // Hiding the directional light removes its lighting for the night look.
                RenderSettings.skybox = nightSKybox;
			    directionalLight.SetActive(false);
			}
			break;
		// Scenes 26 to 30 repeat levels 5 to 9 with the night settings. Scene 26 pairs
		// LevelsPosition[4] with Levels[5]; the rest use equal indices.
		case 26:
			{
				Player.transform.position = LevelsPosition [4].transform.position;
				Levels [5].SetActive (true);

				RenderSettings.skybox = nightSKybox;
				directionalLight.SetActive (false);
			}
			break;
		case 27:
			{
				Player.transform.position = LevelsPosition [6].transform.position;
				Levels [6].SetActive (true);

				RenderSettings.skybox = nightSKybox;
				directionalLight.SetActive (false);
			}
			break;
		case 28:
			{
				Player.transform.position = LevelsPosition [7].transform.position;
				Levels [7].SetActive (true);

				RenderSettings.skybox = nightSKybox;
				directionalLight.SetActive (false);
			}
			break;
		case 29:
			{
				Player.transform.position = LevelsPosition [8].transform.position;
				Levels [8].SetActive (true);

				RenderSettings.skybox = nightSKybox;
				directionalLight.SetActive (false);
			}
			break;
		case 30:
			{
				Player.transform.position = LevelsPosition [9].transform.position;
				Levels [9].SetActive (true);

				RenderSettings.skybox = nightSKybox;
				directionalLight.SetActive (false);
			}
			break;
		}
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
