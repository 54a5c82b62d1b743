/*
 * Runs one level from the first frame to its end screen. Start freezes time and sets up weapons,
 * audio, mission text and the countdown; the UI buttons then drive play, pause, weapon swaps and
 * scene changes. Each frame, Update copies player and enemy state to the HUD and checks for a win
 * and for GameOver. It then runs the one-time reward branch or the game-over coroutine.
 * PlayerPrefs carries state between scenes: grenades ("missile"), medkits, gold, cash, unlock keys
 * and the mute and ad flags. This class only resets GameOver and never sets it to true.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using admob;
using UnityEngine.Advertisements;
/// <summary>
/// Per-level screen controller: sets mission text and countdown in Start, then in Update mirrors
/// health, grenades and enemy count to the UI, ends the level on win or loss, and writes rewards
/// and unlocks to PlayerPrefs.
/// </summary>
public class GUIController : MonoBehaviour
{
    /// <summary>
    /// Shown together with machineGun2 and hidden while rocketLauncher is active; OnChangeWeapon
    /// keeps these three objects in opposite states.
    /// </summary>
    public GameObject machineGun;
	public GameObject rocketLauncher;
    public GameObject machineGun2;
    public GameObject pausePanel;
    public GameObject levelCompletePAnel;
    public GameObject GameOverPanel;
    /// <summary>
    /// Its active state decides both when Update latches gOver and which element ShowGameOver hides
    /// before opening the panel.
    /// </summary>
    public GameObject GameOverTime;
    public GameObject GameOverText;
    public GameObject inGamePAnel;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public GameObject guidePanel;
    public Text MedikitTextRemaining;
    /// <summary>
    /// Start replaces any Inspector value with the first object tagged "Enemy". Its child count is
    /// the enemy counter and the win test.
    /// </summary>
    public GameObject enemys;
    public Text GameOverMessage;
    public Text LevelCompleteShipValue;
    public Text LevelCompleteCashValue;
    public Text LevelCompleteHelicopterValue;
    public Text LevelCompleteTimerValue;
    public Text goldRewardValue;
    /// <summary>
    /// Receives whole minutes of the countdown, formatted to two digits by Update.
    /// </summary>
    public Text Hr;
    /// <summary>
    /// Receives the seconds left within the current minute, formatted to two digits by Update.
    /// </summary>
    public Text Min;
    public Text guideText;
    /// <summary>
    /// Seconds left in the level. Start sets it per scene, and Update lowers it only while neither
    /// end flag is set. The reward branches compare it with each level's bonus threshold.
    /// </summary>
    public float timer;
    public Slider EnemiesSlider;
    public Slider healthBar;
    /// <summary>
    /// Latched true once GameOver is set and GameOverTime is inactive. It is never cleared within a
    /// scene, and it gates the single start of ShowGameOver.
    /// </summary>
    bool gOver;
    /// <summary>
    /// Start replaces this with a new five-entry array, so any messages set in the Inspector are
    /// discarded.
    /// </summary>
    public string[] OverMessages;
    /// <summary>
    /// Static, so it outlives the scene. Update sets it when the enemy holder empties, and it stops
    /// the countdown and opens the reward branch.
    /// </summary>
    public static bool LevelComplete;
    /// <summary>
    /// Static end flag that Update reads. It stops the countdown and, together with gOver, leads to
    /// ShowGameOver.
    /// </summary>
    public static bool GameOver;
    /// <summary>
    /// Static guard that keeps ShowGameOver from starting more than once.
    /// </summary>
    public static bool once;
    /// <summary>
    /// Starts false, so the first OnChangeWeapon call flips it to true and shows the rocket
    /// launcher.
    /// </summary>
    bool weaponFlag;
    /// <summary>
    /// Set inside each scene's reward branch. Once it is true, the panel, coroutine and PlayerPrefs
    /// rewards are not applied again for this scene load.
    /// </summary>
    bool onceLevelComplete;
    bool onceTimerOver;
    /// <summary>
    /// Set by a reward branch when the time bonus is earned. levelComplete reads it to decide
    /// whether star2 appears.
    /// </summary>
    bool timeRewardStar;
    public Text EneimiesCount;
    public GameObject PlayerWeapons;
    public GameObject PlayerControllerObject;
    /// <summary>
    /// Current slot for the PlayerWeapons selection. OnWeaponChange moves it through 2-7 and wraps
    /// back to 2.
    /// </summary>
    int weaponNumber;
    public GameObject GrenadeObject;
    public Text GrenadeRemainig;
    /// <summary>
    /// Shared by both end-of-level coroutines so that the end-of-level ad code runs at most once
    /// per scene load.
    /// </summary>
    bool adonce;
    /// <summary>
    /// Loads the saved grenade count as the grenade weapon's max ammo before Start runs. Start
    /// assigns it again for every listed level.
    /// </summary>
    void OnEnable()
    {
       
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first run starts with
        // zero grenade capacity.
        GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");

    }

    /// <summary>
    /// The scene starts frozen (timeScale 0) until OnTaptoPlay. Static end-state flags are reset
    /// here because they survive scene reloads.
    /// </summary>
    void Start()
    {
        // adonce is an instance field, so a reloaded scene's fresh component starts false anyway.
        // This keeps the reset explicit.
        adonce = false;
        // Weapon slot 2 is the default. OnWeaponChange cycles from it and wraps back to it.
        weaponNumber = 2;
        // All weapons and ammo are granted before the selection below, so slot 2 exists when
        // SelectWeapon runs.
        PlayerWeapons.GetComponent<PlayerWeapons>().GiveAllWeaponsAndAmmo();
        // SelectWeapon is a coroutine and has to be started through StartCoroutine. Calling it
        // directly would do nothing.
        StartCoroutine(PlayerWeapons.GetComponent<PlayerWeapons>().SelectWeapon(weaponNumber, false, false));
        // Hidden at start, because Update only shows it once GameOver is set and GameOverTime has
        // gone inactive.
        GameOverText.SetActive(false);
        // The "sound" and "music" preferences act as mute flags: a value of 1 means off.
        if (PlayerPrefs.GetInt("sound") == 1)
            AudioListener.volume = 0;
        else
            AudioListener.volume = 1;
        // Music mute disables the main camera's AudioSource rather than changing the volume, so
        // the sound setting above stays separate.
        if (PlayerPrefs.GetInt("music") == 1)
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().enabled = false;
        // Cleared so that star2 only appears when this scene's own win earns the time bonus.
        timeRewardStar = false;
        // Replaces the Inspector reference with the object tagged "guide". A missing tag makes the
        // mission text assignments below fail.
        guideText = GameObject.FindGameObjectWithTag("guide").GetComponent<Text>();
        // A fallback time limit for scene numbers not listed below.
        timer = 1000f;
        onceTimerOver = true;
        Time.timeScale = 0;
        LevelComplete = false;
        GameOver = false;
        once = false;
        // Fresh array sized to the five messages below. ShowGameOver picks among them by index.
        OverMessages = new string[5];
        OverMessages[0] = "Have Faith Son:Try Again";
        OverMessages[1] = "Better Luck Next Time..";
        OverMessages[2] = "Commander!!! We Will Win.. ";
        OverMessages[3] = "Buy Medikits for extra health.";
        OverMessages[4] = "Buy Shield for more protection. ";
        if (PlayerPrefs.GetInt("sound") == 1)
            AudioListener.volume = 0;
        else
            AudioListener.volume = 1;
            
        // Per-level mission text and time limit. Levels 1-30 are listed. The groups 1-10, 11-20
        // and 21-30 are separate if-chains, so each scene matches at most one branch.
        if (LevelManager.sceneNumber == 1)
        {

            guideText.text = "Soldiers To Kill : 3 ";
            GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
            // Level 1 allows 90 s and pays the time bonus at 30 s or more left, so the player must
            // win within 60 s to earn star2.
            timer = 90f;
        }

        else if (LevelManager.sceneNumber == 2)
        {

            guideText.text = "Soldiers To Kill : 5 ";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

		}

        else if (LevelManager.sceneNumber == 3)
        {

            guideText.text = "Soldiers To Kill : 7 ";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			// Level 3 allows 120 s with a 40 s bonus threshold, which leaves 80 s to win with the
			// bonus.
			timer = 120f;

        }

        else if (LevelManager.sceneNumber == 4)
        {

            guideText.text = "Soldiers To Kill : 6 ";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			// Level 4 allows 120 s with a 60 s threshold, so the bonus needs a win within the
			// first 60 s.
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 5)
        {

            guideText.text = "Soldiers To Kill : 6";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 6)
        {

            guideText.text = "Soldiers To Kill : 5";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			// Level 6 allows 180 s with a 90 s threshold, so there are 90 s to win and still get
			// the time bonus.
			timer = 180f;

        }
        else if (LevelManager.sceneNumber == 7)
        {

            guideText.text = "Soldiers To Kill : 7";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 180f;

        }
        else if (LevelManager.sceneNumber == 8)
        {

            guideText.text = "Soldiers To Kill : 7";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 180f;

        }
        else if (LevelManager.sceneNumber == 9)
        {

            guideText.text = "Soldiers To Kill : 7";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 180f;

        }
        else if (LevelManager.sceneNumber == 10)
        {

            guideText.text = "Soldiers To Kill : 11";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			// Level 10 has the longest limit, 240 s. With a 90 s threshold the bonus requires a
			// win within 150 s.
			timer = 240f;

        }

        if (LevelManager.sceneNumber == 11)
        {

            guideText.text = "Soldiers To Kill : 2 ";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			// Level 11 allows 120 s against a 90 s threshold, which leaves only 30 s to win with
			// the bonus.
			timer = 120f;

		}
        else if (LevelManager.sceneNumber == 12)
        {

            guideText.text = "Soldiers To Kill : 4";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

		}

        else if (LevelManager.sceneNumber == 13)
        {

            guideText.text = "Soldiers To Kill : 6";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }

        else if (LevelManager.sceneNumber == 14)
        {

            guideText.text = "Soldiers To Kill : 7";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 15)
        {

            guideText.text = "Soldiers To Kill : 8";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 16)
        {

            guideText.text = "Soldiers To Kill : 9";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 17)
        {

            guideText.text = "Soldiers To Kill : 6";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 18)
        {

            guideText.text = "Soldiers To Kill : 7";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 19)
        {

            guideText.text = "Soldiers To Kill : 8";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 20)
        {

            guideText.text = "Soldiers To Kill : 10";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }


        // Levels 21-24 are objective missions rather than kill counts. Their text gives the goal
        // instead of a soldier count.
        if (LevelManager.sceneNumber == 21)
        {

            guideText.text = "Pick Time Bomb and Place On New Position";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			// Level 21 allows 60 s with a 30 s threshold, so the bonus needs the objective done in
			// 30 s.
			timer = 60f;

		}

        else if (LevelManager.sceneNumber == 22)
        {

            guideText.text = "Destroy Enemy Tank Using Time Bomb";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 60f;

		}

        else if (LevelManager.sceneNumber == 23)
        {

            guideText.text = "Reached To The Destination Point Avoiding Land Mines";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			// Level 23 allows 80 s with a 40 s threshold, which leaves 40 s for the bonus.
			timer = 80f;

        }
        else if (LevelManager.sceneNumber == 24)
        {

            guideText.text = "Destroy Enemies Oil Barrels";
            // Here the timer is assigned before the grenade capacity. The two lines are
            // independent, so the order has no effect.
            timer = 120f;
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");

        }
        else if (LevelManager.sceneNumber == 25)
        {

            guideText.text = "Soldiers To Kill : 6";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 120f;

        }
        else if (LevelManager.sceneNumber == 26)
        {

            guideText.text = "Soldiers To Kill : 6";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			// Levels 26-30 allow 180 s with a 90 s threshold, so each needs a win within 90 s for
			// the bonus.
			timer = 180f;

        }
        else if (LevelManager.sceneNumber == 27)
        {

            guideText.text = "Soldiers To Kill : 7";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 180f;

        }
        else if (LevelManager.sceneNumber == 28)
        {

            guideText.text = "Soldiers To Kill : 8";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 180f;

        }
        else if (LevelManager.sceneNumber == 29)
        {

            guideText.text = "Soldiers To Kill : 9";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 180f;

        }
        else if (LevelManager.sceneNumber == 30)
        {

            guideText.text = "Soldiers To Kill : 10";
				GrenadeObject.GetComponent<WeaponBehavior>().maxAmmo = PlayerPrefs.GetInt("missile");
			timer = 180f;

        }

        // Takes the first object tagged "Enemy" as the holder whose child count is the number of
        // remaining enemies. If it is null, the counter is blank and the level cannot be won from
        // Update.
        enemys = GameObject.FindGameObjectWithTag("Enemy");

    }

    /// <summary>
    /// Runs as HUD refresh, auto-medkit, enemy count, win test, countdown, game-over latch, then
    /// rewards. The countdown comes after the win test, so the frame that empties the holder does
    /// not subtract time.
    /// </summary>
    void Update()
    {
        // Read from PlayerPrefs every frame, so medkits spent below or bought elsewhere show at
        // once.
        MedikitTextRemaining.text = PlayerPrefs.GetInt("medikit").ToString();
        // The health checks below and in levelComplete read healthBar.value rather than hitPoints,
        // so they see the value after the slider applies its own range.
        healthBar.value = PlayerControllerObject.GetComponent<FPSPlayer>().hitPoints;
		// Shows the grenade weapon's current ammo. The same value is written back to "missile" on
		// pause, on a win and on game over.
		GrenadeRemainig.text = GrenadeObject.GetComponent<WeaponBehavior>().ammo.ToString();

        // Auto-medkit: when health drops below 10 and at least one medkit is stored, health is set
        // to 100 and one medkit is spent. Because it runs every frame, this can consume several
        // medkits in a row if damage keeps health low.
        if (healthBar.value < 10f && PlayerPrefs.GetInt("medikit")>0)
        {
            // Example: with hitPoints at 8 and 3 stored medkits, health becomes 100 and the stored
            // count drops to 2 in this frame.
            PlayerControllerObject.GetComponent<FPSPlayer>().hitPoints = 100f;
            PlayerPrefs.SetInt("medikit", PlayerPrefs.GetInt("medikit") - 1);
        }


        if (enemys != null)
        {
            // The counter shows the holder's current child count, including a final enemy whose
            // body is still waiting out its stay time.
            EneimiesCount.text = enemys.transform.childCount.ToString();
            // With one enemy left its body stay time is set to 4, so the final corpse clears four
            // seconds later. That empties the holder and triggers the win check below.
            if (enemys.transform.childCount == 1)
            {
                enemys.transform.GetChild(0).GetComponent<CharacterDamage>().bodyStayTime = 4;
            }
        }
        else
            EneimiesCount.text = string.Empty;

        // The win condition is only that the "Enemy" holder has no children left. Scenes without
        // that tag never reach LevelComplete from here.
        if (enemys != null && enemys.transform.childCount == 0)
        {
            // The holder stays empty, so this runs and mutes the audio again on every later frame.
            LevelComplete = true;
            AudioListener.volume = 0;
        }

        // The countdown stops once either end state is set, so the timer value read by the reward
        // code is the time left at the moment of winning.
        if (!GameOver && !LevelComplete)

        {
            // Time.deltaTime is scaled time, so the countdown stops while timeScale is 0, both
            // before OnTaptoPlay and while paused.
            timer -= Time.deltaTime;
            // The display only updates while timer is non-negative, so it freezes at 00:00 instead
            // of showing negative values. Example: timer 125.4 shows "02" and "05".
            if (timer >= 0)
            {
                Hr.text = Mathf.Floor(timer / 60).ToString("00");
                Min.text = Mathf.Floor(timer % 60).ToString("00");
                onceTimerOver = false;
            }

        }

        // gOver latches only after GameOverTime is inactive. GameOverText is shown and the
        // game-over sequence starts. Volume is muted every frame while GameOver is true and gOver
        // is still false.
        if (GameOver && !gOver)
        {
            if (!GameOverTime.activeInHierarchy)
            {
                GameOverText.SetActive(true);
                gOver = true;
            }
         
            // This runs on every frame between GameOver and the gOver latch, so any sound turned
            // back on in that window is muted again.
            AudioListener.volume = 0;



        }
        // The static once flag makes ShowGameOver start a single time. Start resets it because
        // statics survive scene reloads.
        if (gOver && !once)
        {
            once = true;
            StartCoroutine(ShowGameOver());
        }

        // onceLevelComplete is set inside each scene branch, not here. For a sceneNumber outside
        // 1-30 it stays false, so the panel is re-enabled and the levelComplete coroutine restarts
        // every frame.
        if (LevelComplete && !onceLevelComplete)
        {
            levelCompletePAnel.SetActive(true);
            // Started by name, so it only works while the coroutine is still called exactly
            // "levelComplete". A rename makes this start nothing and raises no compile error.
            StartCoroutine("levelComplete");
        
            if (LevelManager.sceneNumber == 1)
            {
                // Reward pattern used by every level: a base cash amount, plus 25 if the timer is
                // at or above the level's threshold, plus 25 if health is above 10. Gold always
                // goes up by 2. Example for level 1 with 40 s left and 50 health: 300 + 25 + 25 =
                // 350 cash is added to the saved total.
                int timeReward = 0;
                // The time bonus uses seconds left at the moment of winning, with an inclusive
                // threshold: exactly 30.0 s still earns it.
                if (timer >= 30f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                // Sets the unlock flag for the next level. The menu side reads the "LevelN" keys.
                PlayerPrefs.SetInt("Level2", 1);
                // Set before the PlayerPrefs writes. This branch is then skipped on the next frame
                // even though LevelComplete stays true.
                onceLevelComplete = true;
                int reward = 0;
                // Strictly greater than 10, so health of exactly 10 earns no health bonus, and
                // star3 in levelComplete uses the same test.
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                // The stored total is read right before the write. A missing "cash" key counts as
                // 0, so a first win saves 300-350.
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

         
            }

            if (LevelManager.sceneNumber == 2)
            {
                int timeReward = 0;
                if (timer >= 30f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                PlayerPrefs.SetInt("Level3", 1);
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

       
            }

            if (LevelManager.sceneNumber == 3)
            {
                int timeReward = 0;
                // Level 3 uses a 40 s threshold, a larger share of its 120 s than the 30 s used by
                // levels 1 and 2.
                if (timer >= 40f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                PlayerPrefs.SetInt("Level4", 1);
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

          
            }

            if (LevelManager.sceneNumber == 4)
            {
                int timeReward = 0;
                // Levels 4 and 5 require 60 s left out of 120 s, so half the limit must remain.
                if (timer >= 60f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                PlayerPrefs.SetInt("Level5", 1);
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";

                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

              

            }
            if (LevelManager.sceneNumber == 5)
            {
                int timeReward = 0;
                if (timer >= 60f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                PlayerPrefs.SetInt("Level6", 1);
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                // An extra flag recorded only for clearing level 5.
                PlayerPrefs.SetInt("clear5thLevel", 1);

            }
            if (LevelManager.sceneNumber == 6)
            {
                int timeReward = 0;
                // From level 6 on, the threshold is 90 s. With 180 s available, this again means
                // finishing in half the limit.
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                PlayerPrefs.SetInt("Level7", 1);
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

             
            }
            if (LevelManager.sceneNumber == 7)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                PlayerPrefs.SetInt("Level8", 1);
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

    
            }
            if (LevelManager.sceneNumber == 8)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                PlayerPrefs.SetInt("Level9", 1);

                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

          
            }


            if (LevelManager.sceneNumber == 9)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                PlayerPrefs.SetInt("Level10", 1);
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);


          
            }
            // Level 10 writes its unlock for level 11 after the cash update, while levels 1-9
            // write it before. Either way it happens in the same frame.
            if (LevelManager.sceneNumber == 10)
            {
                int timeReward = 0;
                // Level 10's 90 s threshold against 240 s is the most lenient bonus window in
                // levels 1-10.
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "300";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 300;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level11", 1);
            

            }

            if (LevelManager.sceneNumber == 11)
            {
                int timeReward = 0;
                // The same 90 s threshold now applies to a 120 s limit, so levels 11-20 leave only
                // 30 s to earn the time bonus.
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                // From level 11 onward the displayed and paid base cash differ per level. The
                // label text and the amount added to cash must be kept equal by hand.
                LevelCompleteCashValue.text = "60";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                // Example: a fast win with health above 10 adds 60 + 25 + 25 = 110 to the saved
                // cash, and a slow, damaged win adds only 60.
                int cash = timeReward + reward + 60;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level12", 1);
            }
            if (LevelManager.sceneNumber == 12)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                // Levels 12 and 13 pay a base of 80, and the same figure appears in both the label
                // and the cash sum.
                LevelCompleteCashValue.text = "80";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 80;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

             

                PlayerPrefs.SetInt("Level13", 1);
            }
            if (LevelManager.sceneNumber == 13)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "80";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 80;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

             

                PlayerPrefs.SetInt("Level14", 1);
            }
            if (LevelManager.sceneNumber == 14)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                // Level 14 pays a base of 120. Levels 15-20 vary between 100 and 140.
                LevelCompleteCashValue.text = "120";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 120;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

              

                PlayerPrefs.SetInt("Level15", 1);
            }
            if (LevelManager.sceneNumber == 15)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "140";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 140;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

              

                PlayerPrefs.SetInt("Level16", 1);
            }
            if (LevelManager.sceneNumber == 16)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "100";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 100;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level17", 1);
            }
            if (LevelManager.sceneNumber == 17)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "120";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 120;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level18", 1);

            }
            if (LevelManager.sceneNumber == 18)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "100";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 100;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level19", 1);
            }
            if (LevelManager.sceneNumber == 19)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "100";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 100;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

             

                PlayerPrefs.SetInt("Level20", 1);
            }
            if (LevelManager.sceneNumber == 20)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                // Level 20 pays a base of 140, the highest in the 11-20 group, and its unlock
                // opens the objective missions starting at 21.
                LevelCompleteCashValue.text = "140";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 140;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

              

                PlayerPrefs.SetInt("Level21", 1);
            }

            if (LevelManager.sceneNumber == 21)
            {
                int timeReward = 0;
                // Levels 21 and 22 go back to a 30 s threshold, matching their 60 s limits.
                if (timer >= 30f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                // Level 21 pays a base of only 40, so a full win here adds at most 90 cash.
                LevelCompleteCashValue.text = "40";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 40;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level22", 1);
            }
            if (LevelManager.sceneNumber == 22)
            {
                int timeReward = 0;
                if (timer >= 30f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "80";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 80;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level23", 1);
            }
            if (LevelManager.sceneNumber == 23)
            {
                int timeReward = 0;
                // Level 23 uses a 40 s threshold against its 80 s limit.
                if (timer >= 40f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "120";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 120;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level24", 1);
            }
            if (LevelManager.sceneNumber == 24)
            {
                int timeReward = 0;
                // Level 24 keeps the 90 s threshold on a 120 s limit, so the bonus needs a win
                // within 30 s.
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "120";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 120;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);
                PlayerPrefs.SetInt("Level25", 1);
            }
            if (LevelManager.sceneNumber == 25)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "120";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 120;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level26", 1);
            }
            if (LevelManager.sceneNumber == 26)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "120";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 120;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level27", 1);
            }
            if (LevelManager.sceneNumber == 27)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                // Level 27 pays a base of 40, much less than the 120 around it. Label and sum
                // match.
                LevelCompleteCashValue.text = "40";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 40;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level28", 1);
            }
            if (LevelManager.sceneNumber == 28)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "80";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 80;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level29", 1);
            }
            if (LevelManager.sceneNumber == 29)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                LevelCompleteCashValue.text = "120";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 120;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);

                PlayerPrefs.SetInt("Level30", 1);
            }
            // Level 30 has no next-level unlock.
            if (LevelManager.sceneNumber == 30)
            {
                int timeReward = 0;
                if (timer >= 90f)
                {
                    timeRewardStar = true;
                    LevelCompleteTimerValue.text = "25";
                    timeReward = 25;
                }
                // Level 30 has the highest base, 160. With both bonuses it adds 160 + 25 + 25 =
                // 210 cash.
                LevelCompleteCashValue.text = "160";
                onceLevelComplete = true;
                int reward = 0;
                if (healthBar.value > 10f)
                {
                    reward = 25;
                    LevelCompleteHelicopterValue.text = "25";
                }
                goldRewardValue.text = "2";
                int gold = PlayerPrefs.GetInt("gold");
                gold = gold + 2;
                PlayerPrefs.SetInt("gold", gold);
                int cash = timeReward + reward + 160;
                cash = cash + PlayerPrefs.GetInt("cash");
                PlayerPrefs.SetInt("cash", cash);
                PlayerPrefs.SetInt("cash", cash);



            }

          

        }
    }

    /// <summary>
    /// Toggles between the rocket launcher and the pair of machine guns. The first call shows the
    /// rocket launcher, since weaponFlag starts false.
    /// </summary>
    public void OnChangeWeapon()
    {
        weaponFlag = !weaponFlag;
        if (weaponFlag)
        {
            // The rocket launcher is active alone here, and the two machine guns are hidden
            // together.
            rocketLauncher.SetActive(true);
            machineGun.SetActive(false);
            machineGun2.SetActive(false);
        }
        else
        {

            rocketLauncher.SetActive(false);
            // Both machine-gun objects are always enabled as a pair on this branch.
            machineGun.SetActive(true);
            machineGun2.SetActive(true);
        }
    }

    /// <summary>
    /// Unfreezes time and activates the player. Start leaves timeScale at 0, so nothing moves
    /// before this is called.
    /// </summary>
    public void OnTaptoPlay()
    {
        Time.timeScale = 1f;
        guidePanel.SetActive(false);
        // Update already reads FPSPlayer from this object before this call. GetComponent finds
        // components on inactive objects, but gameplay on the object only starts here.
        PlayerControllerObject.SetActive(true);
    }

    /// <summary>
    /// Saves the grenade count before pausing, so leaving from the pause menu keeps it. The banner
    /// is shown unless the "remove_ads" preference is 1.
    /// </summary>
    public void OnPause()
    {
        // Saved before freezing time, so a restart or menu exit from the pause panel keeps the
        // current grenade count.
        PlayerPrefs.SetInt("missile", GrenadeObject.GetComponent<WeaponBehavior>().ammo);
        Time.timeScale = 0f;
        pausePanel.SetActive(true);
        if (PlayerPrefs.GetInt("remove_ads") != 1)
        {
            // The banner is created under the "defaultBanner" name, and each exit button and
            // Resume removes it by that name.
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
            // A second ad call is made alongside the banner, guarded by the same "remove_ads"
            // check.
            LanteVexADS.PauseGameAD();
        }


    }
    /// <summary>
    /// Each exit path removes the "defaultBanner" so it does not stay over the next scene.
    /// </summary>
    public void OnRestart()
    {
        Admob.Instance().removeBanner("defaultBanner");
        // Reloads the current scene index. Start runs again, resets the static flags and sets
        // timeScale to 0, so a restart from pause waits for OnTaptoPlay.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void Resume()
    {
        // Removes the pause banner before play continues, so it does not cover the HUD.
        Admob.Instance().removeBanner("defaultBanner");
        pausePanel.SetActive(false);
        // Restores normal speed. The countdown and Time.deltaTime-driven code resume from where
        // they stopped.
        Time.timeScale = 1f;
    }

    /// <summary>
    /// Sets timeScale back to 1, because pause leaves it at 0 and the scale carries over to the
    /// loaded scene.
    /// </summary>
    public void OnMainMenu()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1f;
        // The static target is set before the load, so it is already in place when scene index 2
        // starts.
        Loading.leveltoload = 0;
        Application.LoadLevel(2);
    }
    public void OnNext()
    {
        Admob.Instance().removeBanner("defaultBanner");
        // Loads by scene name rather than index. timeScale is left as it is, and after a win only
        // pause has set it to 0.
        Application.LoadLevel("Levels");
    }

    /// <summary>
    /// Advances through slots 3-7. A slot is only selected if its PlayerPrefs purchase key is 1,
    /// and a locked slot is still counted, so the current weapon stays equipped. Past 7 it wraps
    /// back to slot 2.
    /// </summary>
    public void OnWeaponChange()
    {
        // The slot advances before the ownership check, so a locked slot is skipped and still
        // counted. Example: owning only "g2" from slot 2 takes three presses (3, 4, 5) to equip
        // slot 5.
        weaponNumber++;
        // Logs the new slot number to the console on every press.
        print(weaponNumber);
        switch (weaponNumber)
        {
            case 3:
                if (PlayerPrefs.GetInt("sg") == 1)
                {

                    StartCoroutine(PlayerWeapons.GetComponent<PlayerWeapons>().SelectWeapon(weaponNumber, false, false));
                }
                break;

            case 4:
                if (PlayerPrefs.GetInt("g1") == 1)
                {

                    StartCoroutine(PlayerWeapons.GetComponent<PlayerWeapons>().SelectWeapon(weaponNumber, false, false));
                }
                break;

            case 5:
                if (PlayerPrefs.GetInt("g2") == 1)
                {

                    StartCoroutine(PlayerWeapons.GetComponent<PlayerWeapons>().SelectWeapon(weaponNumber, false, false));
                }
                break;

            case 6:
                if (PlayerPrefs.GetInt("g3") == 1)
                {

                    StartCoroutine(PlayerWeapons.GetComponent<PlayerWeapons>().SelectWeapon(weaponNumber, false, false));
                }
                break;

            case 7:
                if (PlayerPrefs.GetInt("g4") == 1)
                {

                    StartCoroutine(PlayerWeapons.GetComponent<PlayerWeapons>().SelectWeapon(weaponNumber, false, false));
                }
                break;

        }

        // Example: from slot 7 the press makes 8, which matches no case, so the slot resets to 2
        // and that weapon is selected again.
        if (weaponNumber > 7)
        {
            weaponNumber = 2;
            StartCoroutine(PlayerWeapons.GetComponent<PlayerWeapons>().SelectWeapon(weaponNumber, false, false));
        }
    }
    public void GiveAllWeapons()
    {
        // Public wrapper so a UI button can refill all weapons and ammo through PlayerWeapons.
        PlayerWeapons.GetComponent<PlayerWeapons>().GiveAllWeaponsAndAmmo();
    }

    /// <summary>
    /// Also restores timeScale before loading scene 0, because this can be reached while paused.
    /// </summary>
    public void OnStore()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1;
        // Scene index 0 is loaded. Any paused state is undone first, because timeScale carries
        // across loads.
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Saves grenade ammo first, so it persists even if the player leaves during the star
    /// animation. Stars then appear 0.75 s apart in real game time: star1 always, star2 only if the
    /// time bonus was earned, star3 only if health is still above 10.
    /// </summary>
    IEnumerator levelComplete()
    {

        PlayerPrefs.SetInt("missile", GrenadeObject.GetComponent<WeaponBehavior>().ammo);


        // WaitForSeconds uses scaled time, so pausing during the star animation holds the stars
        // until play resumes.
        yield return new WaitForSeconds(0.75f);
        star1.SetActive(true);
        // Each skipped star also skips its wait. With no time bonus, star3 follows star1 after
        // 0.75 s instead of 1.5 s.
        if (timeRewardStar)
        {
            yield return new WaitForSeconds(0.75f);
            star2.SetActive(true);
        }
        // This reads health after the waits, so it can differ from the value used for the cash
        // bonus in the frame of the win.
        if (healthBar.value > 10f)
        {
            yield return new WaitForSeconds(0.75f);
            star3.SetActive(true);
        }
        // adonce is shared with ShowGameOver, so at most one end-of-level interstitial and banner
        // is shown per scene load.
        if (PlayerPrefs.GetInt("remove_ads") != 1 && !adonce)
        {
            // The banner uses the same "defaultBanner" name as the pause banner, so the exit
            // buttons remove it as well.
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
            LanteVexADS.LevelCompletedAD();
            adonce = true;
        }


    }

    /// <summary>
    /// Waits 5 seconds before showing the game-over panel with one of OverMessages, picked by
    /// messageIndex, a random index within the size of OverMessages.
    /// </summary>
    IEnumerator ShowGameOver()
    {


        // This is scaled time. A 5 s pause here lets the game-over text or time-out object stay on
        // screen before the panel replaces it.
        yield return new WaitForSeconds(5);
        // The integer overload of Random.Range excludes its upper bound, so with five messages the
        // index is 0-4.
        int messageIndex = Random.Range(0, OverMessages.Length);
      
        // Whichever of the time-out banner or the game-over text is still visible gets hidden
        // before the panel opens.
        if (GameOverTime.activeInHierarchy)
        {
            // Hiding the time-out object here means GameOverText is left as it is, and both are
            // covered by the panel anyway.
            GameOverTime.SetActive(false);
        }
        else
            GameOverText.SetActive(false);
     
        // The panel opens before its message is set. Both happen in the same frame, so the empty
        // text is never drawn.
        GameOverPanel.SetActive(true);
        GameOverMessage.text = OverMessages[messageIndex];
        // Persists the remaining grenades so the next attempt starts with the same count (OnEnable
        // reads "missile").
        PlayerPrefs.SetInt("missile", GrenadeObject.GetComponent<WeaponBehavior>().ammo);
        // Skipped if levelComplete already ran its ad block in this scene, since both read and set
        // adonce.
        if (PlayerPrefs.GetInt("remove_ads") != 1 && !adonce)
        {
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
            LanteVexADS.LevelFailedAD();
            adonce = true;
        }

    }
}
