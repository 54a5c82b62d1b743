/*
 * Drives a level-select menu of three modes with ten levels each, reading saved progress from
 * PlayerPrefs. Start applies the saved sound and music settings and hides the lock icon of any
 * mode whose unlock condition holds. It then sets each level button's interactable state and lock
 * sprite from its "LevelN" key. Level button callbacks store the chosen global level, 1 to 30, in
 * lvlLoad. Update reads lvlLoad every frame to move that mode's highlight image onto the chosen
 * button and fill in the description and reward texts. OnPlay copies the choice into the static
 * sceneNumber, sets Loading.leveltoload by mode and loads scene 2, while the mode methods switch
 * which grid is shown and scrolled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Its fields are expected to be assigned in the Inspector. Unity calls Start once before the first
/// Update, so lock states and default texts are in place before any frame shows selection details.
/// </summary>
public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value after this scene is replaced, and code in the loaded scene can
    /// read it without a reference to this component. It holds the global level number across all
    /// modes, e.g. level 4 of mode 2 is stored as 14.
    /// </summary>
    public static int sceneNumber;

    /// <summary>
    /// levelText shows a soldier count or a mission name for the selected level. The other texts
    /// show its rewards and its number within its mode. Start writes defaults into all of them and
    /// Update overwrites them every frame once a level is chosen.
    /// </summary>
    public Text levelText;
    public Text cashText;
    public Text goldText;
    public Text xpText;
    public Text LevelNo;


    /// <summary>
    /// Mode1, Mode2 and Mode3 are the level grids, of which the OnModeN methods leave one active.
    /// ModePanel is the mode chooser, and ParentPanel carries the ScrollRect whose content is
    /// pointed at the active grid.
    /// </summary>
    public GameObject Mode1;
    public GameObject Mode2;
    public GameObject Mode3;
    public GameObject ModePanel;
    public GameObject ParentPanel;

    /// <summary>
    /// Must hold at least 30 buttons in order: index i is global level i + 1, so indices 0–9 belong
    /// to mode 1, 10–19 to mode 2 and 20–29 to mode 3. Each button needs a first child with an
    /// Image, because Start swaps that child's sprite.
    /// </summary>
    public Button[] levelButtons;
    /// <summary>
    /// Disabled by Start and enabled by OnLevelClick, so Play becomes usable only after some level
    /// has been picked.
    /// </summary>
    public GameObject playButton;
    /// <summary>
    /// One highlight image per mode: effect for levels 1–10, effect2 for 11–20 and effect3 for
    /// 21–30. Each one is moved onto the selected button's position and scale.
    /// </summary>
    public Image effect;
    public Image effect2;
    public Image effect3;
    /// <summary>
    /// Lock overlays on the mode 2 and mode 3 entries of the mode chooser, hidden in Start when
    /// that mode's unlock condition is met.
    /// </summary>
    public Image Mode2LockImage;
    public Image Mode3LockImage;

    /// <summary>
    /// Assigned to a button's first child to mark the level as locked or unlocked.
    /// </summary>
    public Sprite levelsLockImage, levelsUnLockImage;

    /// <summary>
    /// Selected global level. It starts at 0, which matches no case in Update, so Start's default
    /// texts stay visible until a level is clicked.
    /// </summary>
    int lvlLoad;


    void Start()
    {
     
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install plays at full volume;
        // a stored 1 under "sound" mutes the global AudioListener instead.
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.volume = 0f;
        }
        else
        {
            AudioListener.volume = 1f;
        }
        if (PlayerPrefs.GetInt("music") == 1)
        {
            // A stored 1 under "music" disables the AudioSource on the object tagged MainCamera,
            // so that object must exist and carry an AudioSource. No other value re-enables it
            // here, so otherwise it keeps its scene state.
            GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().enabled = false;
        }

        // Keeps OnPlay from being reached before any level is chosen, while lvlLoad is still 0.
        playButton.GetComponent<Button>().interactable = false;
        // Details shown before any click. Once a level is chosen, Update overwrites all four
        // texts; for example, clicking level 1 changes cash to 300 and gold to 2.
        LevelNo.text = "Level No : 1";
        cashText.text = "500";
        goldText.text = "1";
        xpText.text = "10";
        
        // Mode 2 counts as open when global level 11 or level 6 is unlocked or "unlock_modes" is
        // 1. OnMode2 repeats this exact test, so the two must stay in step. "clearFirstM" is
        // written here but never read in this class.
        if (PlayerPrefs.GetInt("Level11")==1 || PlayerPrefs.GetInt("Level6") == 1 || PlayerPrefs.GetInt("unlock_modes") == 1)
        {
            Mode2LockImage.gameObject.SetActive(false);
            PlayerPrefs.SetInt("clearFirstM", 1);
        }
       // Mode 3 opens on Level21, Level16 or "unlock_modes", the same test OnMode3 repeats; unlike
       // mode 2, no pref is written.
       if (PlayerPrefs.GetInt("Level21") == 1 || PlayerPrefs.GetInt("Level16") == 1 || PlayerPrefs.GetInt("unlock_modes") == 1)
        {
            Mode3LockImage.gameObject.SetActive(false);
        }
        // Level 2 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            // Key "LevelN" maps to levelButtons[N - 1], so "Level2" drives index 1. A stored 1
            // unlocks the button; any other value, including a missing key read as 0, locks it.
            // Keys Level1, Level11 and Level21 are never read, so buttons 0, 10 and 20, the first
            // level of each mode, keep whatever state the scene gave them.
            levelButtons[1].interactable = true;
            // The lock state is shown on the button's first child rather than on the button's own
            // Image.
            levelButtons[1].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[1].interactable = false;
            levelButtons[1].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

        //Level 3 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            levelButtons[2].interactable = true;
            levelButtons[2].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[2].interactable = false;
            levelButtons[2].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

        //Level 4 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            levelButtons[3].interactable = true;
            levelButtons[3].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[3].interactable = false;
            levelButtons[3].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

        //Level 5 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            levelButtons[4].interactable = true;
            levelButtons[4].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[4].interactable = false;
            levelButtons[4].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
        //Level 6 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            // Level6 also appears in the mode 2 unlock test above, so unlocking it both opens this
            // button and hides Mode2LockImage.
            levelButtons[5].interactable = true;
            levelButtons[5].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[5].interactable = false;
            levelButtons[5].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

        //Level 7 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            levelButtons[6].interactable = true;
            levelButtons[6].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[6].interactable = false;
            levelButtons[6].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

        //Level 8 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            levelButtons[7].interactable = true;
            levelButtons[7].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[7].interactable = false;
            levelButtons[7].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

        //Level 9 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            levelButtons[8].interactable = true;
            levelButtons[8].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[8].interactable = false;
            levelButtons[8].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

        //Level 10 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            levelButtons[9].interactable = true;
            levelButtons[9].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[9].interactable = false;
            levelButtons[9].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }


  
        //Level 12 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level12") == 1)
        {
            // Index 11 is the second button of mode 2; index 10, its first level, is skipped like
            // index 0.
            levelButtons[11].interactable = true;
            levelButtons[11].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[11].interactable = false;
            levelButtons[11].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

	//Level 13 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level13") == 1)
        {
            levelButtons[12].interactable = true;
            levelButtons[12].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[12].interactable = false;
            levelButtons[12].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

	//Level 14 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level14") == 1)
        {
            levelButtons[13].interactable = true;
            levelButtons[13].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[13].interactable = false;
            levelButtons[13].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

	//Level 15 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level15") == 1)
        {
            levelButtons[14].interactable = true;
            levelButtons[14].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[14].interactable = false;
            levelButtons[14].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

	//Level 16 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level16") == 1)
        {
            // Level16 also satisfies the mode 3 unlock test, so reaching it hides Mode3LockImage
            // as well.
            levelButtons[15].interactable = true;
            levelButtons[15].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[15].interactable = false;
            levelButtons[15].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

	//Level 17 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level17") == 1)
        {
            levelButtons[16].interactable = true;
            levelButtons[16].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[16].interactable = false;
            levelButtons[16].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

	//Level 18 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level18") == 1)
        {
            levelButtons[17].interactable = true;
            levelButtons[17].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[17].interactable = false;
            levelButtons[17].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

	//Level 19 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level19") == 1)
        {
            levelButtons[18].interactable = true;
            levelButtons[18].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[18].interactable = false;
            levelButtons[18].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }

	//Level 20 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level20") == 1)
        {
            levelButtons[19].interactable = true;
            levelButtons[19].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[19].interactable = false;
            levelButtons[19].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	
	 //Level 22 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level22") == 1)
        {
            // Index 21 is the second button of mode 3; index 20 is left untouched.
            levelButtons[21].interactable = true;
            levelButtons[21].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[21].interactable = false;
            levelButtons[21].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	
	//Level 23 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level23") == 1)
        {
            levelButtons[22].interactable = true;
            levelButtons[22].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[22].interactable = false;
            levelButtons[22].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	
	//Level 24 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level24") == 1)
        {
            levelButtons[23].interactable = true;
            levelButtons[23].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[23].interactable = false;
            levelButtons[23].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	
	//Level 25 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level25") == 1)
        {
            levelButtons[24].interactable = true;
            levelButtons[24].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[24].interactable = false;
            levelButtons[24].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	
	//Level 26 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level26") == 1)
        {
            levelButtons[25].interactable = true;
            levelButtons[25].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[25].interactable = false;
            levelButtons[25].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	//Level 27 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level27") == 1)
        {
            levelButtons[26].interactable = true;
            levelButtons[26].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[26].interactable = false;
            levelButtons[26].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	//Level 28 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level28") == 1)
        {
            levelButtons[27].interactable = true;
            levelButtons[27].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[27].interactable = false;
            levelButtons[27].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	//Level 29 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level29") == 1)
        {
            levelButtons[28].interactable = true;
            levelButtons[28].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[28].interactable = false;
            levelButtons[28].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
	//Level 30 buttons unlock & locks images change
        if (PlayerPrefs.GetInt("Level30") == 1)
        {
            // Index 29 is the last button read, which is why levelButtons needs at least 30
            // entries.
            levelButtons[29].interactable = true;
            levelButtons[29].transform.GetChild(0).GetComponent<Image>().sprite = levelsUnLockImage;
        }
        else
        {
            levelButtons[29].interactable = false;
            levelButtons[29].transform.GetChild(0).GetComponent<Image>().sprite = levelsLockImage;
        }
    }
    //shows the details of whichever level is selected
    void Update()
    {
        // Runs every frame and rewrites the texts and highlight even when nothing changed. Because
        // the highlight copies the button's world position each time, it follows the button if the
        // grid scrolls.
        switch (lvlLoad)
        {

            // Cases 1–10 are mode 1 and move effect. The button index is lvlLoad - 1, and XP
            // follows 10 + 7 × (k - 1) for level k within the mode, e.g. level 4 gives 10 + 21 =
            // 31. Gold is "2" in every case.
            case 1:
                levelText.text = "Soldiers : 3 \n";
                effect.transform.position = levelButtons[0].transform.position;
                effect.transform.localScale = levelButtons[0].transform.localScale;
                LevelNo.text = "Level No : 1";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "10";
                break;

            // Level 2 of mode 1 uses button index 1; cash stays 300 across all mode 1 levels,
            // while XP rises by 7 to 17.
            case 2:
                effect.transform.position = levelButtons[1].transform.position;
                effect.transform.localScale = levelButtons[1].transform.localScale;
                levelText.text = "Soldiers : 5";
                LevelNo.text = "Level No : 2";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "17";
                break;

            case 3:
                effect.transform.position = levelButtons[2].transform.position;
                effect.transform.localScale = levelButtons[2].transform.localScale;
                LevelNo.text = "Level No : 3";
                levelText.text = "Soldiers : 6";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "24";
                break;

            case 4:
                effect.transform.position = levelButtons[3].transform.position;
                effect.transform.localScale = levelButtons[3].transform.localScale;
                levelText.text = "Soldiers : 6 ";
                LevelNo.text = "Level No : 4";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "31";
                break;

            case 5:
                effect.transform.position = levelButtons[4].transform.position;
                effect.transform.localScale = levelButtons[4].transform.localScale;
                levelText.text = "Soldiers : 6 ";
                LevelNo.text = "Level No : 5";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "38";
                break;

            case 6:
                effect.transform.position = levelButtons[5].transform.position;
                effect.transform.localScale = levelButtons[5].transform.localScale;
                levelText.text = "Soldiers : 5 ";
                LevelNo.text = "Level No : 6";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "45";
                break;

            case 7:
                effect.transform.position = levelButtons[6].transform.position;
                effect.transform.localScale = levelButtons[6].transform.localScale;
                levelText.text = "Soldiers : 7";
                LevelNo.text = "Level No : 7";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "52";
                break;

            case 8:
                effect.transform.position = levelButtons[7].transform.position;
                effect.transform.localScale = levelButtons[7].transform.localScale;
                levelText.text = "Soldiers : 7";
                LevelNo.text = "Level No : 8";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "59";
                break;

            case 9:
                effect.transform.position = levelButtons[8].transform.position;
                effect.transform.localScale = levelButtons[8].transform.localScale;
                levelText.text = "Soldiers : 7";
                LevelNo.text = "Level No : 9";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "66";
                break;

            // Level 10 is the last of mode 1, with the highest soldier count in this mode and XP
            // 10 + 7 × 9 = 73.
            case 10:
                effect.transform.position = levelButtons[9].transform.position;
                effect.transform.localScale = levelButtons[9].transform.localScale;
                levelText.text = "Soldiers : 11";
                LevelNo.text = "Level No : 10";
                cashText.text = "300";
                goldText.text = "2";
                xpText.text = "73";
                break;
            // Mode 2 starts here: the highlight switches to effect2 and LevelNo restarts at 1,
            // because it shows the level within the mode. Case 11 maps to button index 10.
            case 11:
                levelText.text = "Soldiers : 2 ";
                effect2.transform.position = levelButtons[10].transform.position;
                effect2.transform.localScale = levelButtons[10].transform.localScale;
                LevelNo.text = "Level No : 1";
                // Mode 2 cash varies per level, from 60 up to 140, unlike mode 1's fixed 300.
                cashText.text = "60";
                goldText.text = "2";
                xpText.text = "10";
                break;

            case 12:
                effect2.transform.position = levelButtons[11].transform.position;
                effect2.transform.localScale = levelButtons[11].transform.localScale;
                levelText.text = "Soldiers : 4 ";
                LevelNo.text = "Level No : 2";
                cashText.text = "80";
                goldText.text = "2";
                xpText.text = "17";
                break;

            case 13:
                effect2.transform.position = levelButtons[12].transform.position;
                effect2.transform.localScale = levelButtons[12].transform.localScale;
                LevelNo.text = "Level No : 3";
                levelText.text = "Soldiers : 6 ";
                cashText.text = "80";
                goldText.text = "2";
                xpText.text = "24";
                break;

            // Global level 14 is level 4 of mode 2: button index 13, cash 120 and XP 31, the same
            // XP as level 4 of the other modes.
            case 14:
                effect2.transform.position = levelButtons[13].transform.position;
                effect2.transform.localScale = levelButtons[13].transform.localScale;
                levelText.text = "Soldiers : 7";
                LevelNo.text = "Level No : 4";
                cashText.text = "120";
                goldText.text = "2";
                xpText.text = "31";
                break;

            case 15:
                effect2.transform.position = levelButtons[14].transform.position;
                effect2.transform.localScale = levelButtons[14].transform.localScale;
                levelText.text = "Soldiers : 8";
                LevelNo.text = "Level No : 5";
                cashText.text = "140";
                goldText.text = "2";
                xpText.text = "38";
                break;

            case 16:
                effect2.transform.position = levelButtons[15].transform.position;
                effect2.transform.localScale = levelButtons[15].transform.localScale;
                levelText.text = "Soldiers : 9 ";
                LevelNo.text = "Level No : 6";
                cashText.text = "100";
                goldText.text = "2";
                xpText.text = "45";
                break;

            case 17:
                effect2.transform.position = levelButtons[16].transform.position;
                effect2.transform.localScale = levelButtons[16].transform.localScale;
                levelText.text = "Soldiers : 6 ";
                LevelNo.text = "Level No : 7";
                cashText.text = "120";
                goldText.text = "2";
                xpText.text = "52";
                break;

            case 18:
                effect2.transform.position = levelButtons[17].transform.position;
                effect2.transform.localScale = levelButtons[17].transform.localScale;
                levelText.text = "Soldiers : 7 ";
                LevelNo.text = "Level No : 8";
                cashText.text = "100";
                goldText.text = "2";
                xpText.text = "59";
                break;

            case 19:
                effect2.transform.position = levelButtons[18].transform.position;
                effect2.transform.localScale = levelButtons[18].transform.localScale;
                levelText.text = "Soldiers : 8 ";
                LevelNo.text = "Level No : 9";
                cashText.text = "100";
                goldText.text = "2";
                xpText.text = "66";
                break;

            // Case 20 closes mode 2 with cash 140 and the same XP of 73 as the tenth level of the
            // other modes.
            case 20:
                effect2.transform.position = levelButtons[19].transform.position;
                effect2.transform.localScale = levelButtons[19].transform.localScale;
                levelText.text = "Soldiers : 10";
                LevelNo.text = "Level No : 10";
                cashText.text = "140";
                goldText.text = "2";
                xpText.text = "73";
                break;
			
			 
	   // Mode 3 uses effect3, starting at button index 20. Its first four levels show a mission
	   // name in levelText instead of a soldier count.
	   case 21:
                levelText.text = "Time Bomb Replacement";
                effect3.transform.position = levelButtons[20].transform.position;
                effect3.transform.localScale = levelButtons[20].transform.localScale;
                LevelNo.text = "Level No : 1";
                cashText.text = "40";
                goldText.text = "2";
                xpText.text = "10";
                break;
			
	   case 22:
                effect3.transform.position = levelButtons[21].transform.position;
                effect3.transform.localScale = levelButtons[21].transform.localScale;
                levelText.text = "Tank Destroy";
                LevelNo.text = "Level No : 2";
                cashText.text = "80";
                goldText.text = "2";
                xpText.text = "17";
                break;
			
	   case 23:
                effect3.transform.position = levelButtons[22].transform.position;
                effect3.transform.localScale = levelButtons[22].transform.localScale;
                LevelNo.text = "Level No : 3";
                levelText.text = "Avoid Land Mines Mission";
                cashText.text = "120";
                goldText.text = "2";
                xpText.text = "24";
                break;
			
	   case 24:
                effect3.transform.position = levelButtons[23].transform.position;
                effect3.transform.localScale = levelButtons[23].transform.localScale;
                levelText.text = "Destroy Oil Barrels";
                LevelNo.text = "Level No : 4";
                cashText.text = "120";
                goldText.text = "2";
                xpText.text = "31";
                break;
			
	   // From level 5 of mode 3 onward, levelText goes back to soldier counts like the other
	   // modes.
	   case 25:
                effect3.transform.position = levelButtons[24].transform.position;
                effect3.transform.localScale = levelButtons[24].transform.localScale;
                levelText.text = "Soldiers : 6";
                LevelNo.text = "Level No : 5";
                cashText.text = "120";
                goldText.text = "2";
                xpText.text = "38";
                break;
	 
	   case 26:
                effect3.transform.position = levelButtons[25].transform.position;
                effect3.transform.localScale = levelButtons[25].transform.localScale;
                levelText.text = "Soldiers : 5";
                LevelNo.text = "Level No : 6";
                cashText.text = "120";
                goldText.text = "2";
                xpText.text = "45";
                break;
			
	   case 27:
                effect3.transform.position = levelButtons[26].transform.position;
                effect3.transform.localScale = levelButtons[26].transform.localScale;
                levelText.text = "Soldiers  : 7";
                LevelNo.text = "Level No : 7";
                cashText.text = "40";
                goldText.text = "2";
                xpText.text = "52";
                break;
			
	 case 28:
                effect3.transform.position = levelButtons[27].transform.position;
                effect3.transform.localScale = levelButtons[27].transform.localScale;
                levelText.text = "Soldiers : 7";
                LevelNo.text = "Level No : 8";
                cashText.text = "80";
                goldText.text = "2";
                xpText.text = "59";
                break;
		
	   case 29:
                effect3.transform.position = levelButtons[28].transform.position;
                effect3.transform.localScale = levelButtons[28].transform.localScale;
                levelText.text = "Soldiers : 7";
                LevelNo.text = "Level No : 9";
                cashText.text = "120";
                goldText.text = "2";
                xpText.text = "66";
                break;
			
	   // Last case; any lvlLoad above 30 or below 1 matches nothing, and the texts and highlights
	   // keep their last values.
	   case 30:
                effect3.transform.position = levelButtons[29].transform.position;
                effect3.transform.localScale = levelButtons[29].transform.localScale;
                levelText.text = "Soldiers : 11";
                LevelNo.text = "Level No : 10";
                cashText.text = "160";
                goldText.text = "2";
                xpText.text = "73";
                break;
	
        }
    }

    /// <summary>
    /// Meant as the OnClick target of each level button, with n set to that button's global level
    /// 1–30. Unity does not invoke OnClick on a non-interactable Button, so only levels unlocked in
    /// Start (or left enabled in the scene) can reach here. n is not range-checked: a value outside
    /// 1–30 enables Play without changing the display.
    /// </summary>
    public void OnLevelClick(int n)
    {
        lvlLoad = n;
        playButton.GetComponent<Button>().interactable = true;
    }


    public void OnPlay()
    {
        // Stores the global number, not the number within the mode, e.g. level 3 of mode 3 is
        // stored as 23.
        sceneNumber = lvlLoad;
        
        // This starting value is replaced in every branch below, so only the branch assignments
        // matter.
        Loading.leveltoload = 3;

        // All three branches request build index 2 and differ only in leveltoload: up to 10 gives
        // 4, 11–20 gives 3, and above 20 gives 4. For example, lvlLoad 15 takes the middle branch
        // and sets 3, while 25 falls to the last branch and sets 4.
        if (lvlLoad <= 10)
        {
            // In each branch, leveltoload is assigned after the LoadLevel call rather than before
            // it.
            Application.LoadLevel(2);
            Loading.leveltoload = 4;
        }
        else if (lvlLoad > 10 && lvlLoad <= 20)
        {
            Application.LoadLevel(2);
            Loading.leveltoload = 3;
        }
        else
        {
            Application.LoadLevel(2);
            Loading.leveltoload = 4;
        }
    }

    /// <summary>
    /// Leaves the level select by loading build index 0; the chosen level is not stored in
    /// sceneNumber on this path.
    /// </summary>
    public void back()
    {
        Application.LoadLevel(0);
    }

    /// <summary>
    /// Only shows the mode chooser on top. The active mode grid, the ScrollRect content and the
    /// highlight positions are left as they were until another OnModeN call.
    /// </summary>
    public void backToModePanel()
    {
        ModePanel.SetActive(true);
    }

    /// <summary>
    /// Mode 1 has no unlock check. The highlight is placed on the first button so that it sits on
    /// level 1 even before any click, although lvlLoad keeps its previous value.
    /// </summary>
    public void OnMode1()
    {
        effect.transform.position = levelButtons[0].transform.position;
        effect.transform.localScale = levelButtons[0].transform.localScale;
        ModePanel.SetActive(false);
        Mode1.SetActive(true);
        Mode2.SetActive(false);
        Mode3.SetActive(false);

        // Pointing ScrollRect.content at the shown grid makes dragging scroll that grid; skipping
        // it would leave the ScrollRect moving whichever panel it held before.
        ParentPanel.GetComponent<ScrollRect>().content = Mode1.GetComponent<RectTransform>();
    }
    public void OnMode2()
    {
        // Same condition Start uses to hide Mode2LockImage. When it fails, nothing happens and the
        // mode chooser stays visible.
        if (PlayerPrefs.GetInt("Level11") == 1 || PlayerPrefs.GetInt("Level6") == 1 || PlayerPrefs.GetInt("unlock_modes") == 1)
        {
            effect2.transform.position = levelButtons[10].transform.position;
            effect2.transform.localScale = levelButtons[10].transform.localScale;
            // Here the ScrollRect is retargeted before the panels are switched, the reverse of
            // OnMode1; both orders finish within the same call.
            ParentPanel.GetComponent<ScrollRect>().content = Mode2.GetComponent<RectTransform>();
            ModePanel.SetActive(false);
            Mode1.SetActive(false);
            Mode2.SetActive(true);
            Mode3.SetActive(false);
        }
    }
    public void OnMode3()
    {
        // Same condition Start uses to hide Mode3LockImage. If none of the keys is 1, the call
        // does nothing.
        if(PlayerPrefs.GetInt("Level21") == 1 || PlayerPrefs.GetInt("Level16") == 1 || PlayerPrefs.GetInt("unlock_modes") == 1)
        {
            // Places effect3 on button index 20, the first level of mode 3, before the grid is
            // shown.
            effect3.transform.position = levelButtons[20].transform.position;
            effect3.transform.localScale = levelButtons[20].transform.localScale;
            ParentPanel.GetComponent<ScrollRect>().content = Mode3.GetComponent<RectTransform>();
            ModePanel.SetActive(false);
            Mode1.SetActive(false);
            Mode2.SetActive(false);
            Mode3.SetActive(true);
        }
    }
}
