using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
#if UNITY_IOS
using UnityEngine.iOS;
#endif

public class QuestMAnager : MonoBehaviour
{
    public Slider eliminate3enemies;
    public Slider clearFirstLevel;
    public Slider kill10Enemies;
    public Slider ClaaimBonus2Days;
    public Slider PlayFor20Mins;
    public Slider Playfor30ContMins;
    public Slider Clear5thLevel;
    public Slider CLearFirstMIssion;
    public Slider DStayOnline20Mins;
    public Slider CLear3Levels;
    public Slider Eliminate20Enemies;

    public GameObject DailyBonusCalculator;
    public GameObject rewardPanel;

   public Image[] claimAchievements;
    private bool claimPressed;
    private bool claimPressed10;

    // Start is called before the first frame update
    void Start()
    {
        claimPressed = false;
        claimPressed10 = false;
        print(PlayerPrefs.GetInt("enemyC"));
        for(int i =0;i<claimAchievements.Length;i++)
        {
            claimAchievements[i].gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("enemyC") >= 3 && PlayerPrefs.GetInt("enemyC") < 6)
        {
            if(claimPressed)
            {
                PlayerPrefs.SetInt("enemyCountClaim", 3);
            }
            if(PlayerPrefs.GetInt("enemyCountClaim")!=3)
                claimAchievements[0].gameObject.SetActive(true);
                eliminate3enemies.value = 1;
        }
        if (PlayerPrefs.GetInt("enemyC") >= 6 && PlayerPrefs.GetInt("enemyC") < 9)
        {
            if (claimPressed)
            {
                PlayerPrefs.SetInt("enemyCountClaim", 6);
            }
            if (PlayerPrefs.GetInt("enemyCountClaim") != 6)
                claimAchievements[0].gameObject.SetActive(true);
            eliminate3enemies.value = 2;
        }
        if (PlayerPrefs.GetInt("enemyC") >= 9 && PlayerPrefs.GetInt("enemyC") < 12)
        {
            if (claimPressed)
            {
                PlayerPrefs.SetInt("enemyCountClaim", 9);
            }
            if (PlayerPrefs.GetInt("enemyCountClaim") != 9)
                claimAchievements[0].gameObject.SetActive(true);
            eliminate3enemies.value = 3;
        }
        if (PlayerPrefs.GetInt("enemyC") >= 12)
        {
            if (claimPressed)
            {
                PlayerPrefs.SetInt("enemyCountClaim", 12);
            }
            if (PlayerPrefs.GetInt("enemyCountClaim") != 12)
                claimAchievements[0].gameObject.SetActive(true);
            eliminate3enemies.value = 4;
        }
        if (PlayerPrefs.GetInt("enemyC") > 11)
        {
            eliminate3enemies.value = 4;
        }
        if(PlayerPrefs.GetInt("enemyC") >= 10 && PlayerPrefs.GetInt("enemyC") < 20)
        {
            if (claimPressed10)
            {
                PlayerPrefs.SetInt("kill10CountClaim", 10);
            }           
                if (PlayerPrefs.GetInt("kill10CountClaim") != 10)
                claimAchievements[2].gameObject.SetActive(true);
                kill10Enemies.value = 1;
        }
        if (PlayerPrefs.GetInt("enemyC") >= 20 && PlayerPrefs.GetInt("enemyC") <= 30)
        {
            if (claimPressed10)
            {
                PlayerPrefs.SetInt("kill10CountClaim", 20);
            }
            if (PlayerPrefs.GetInt("kill10CountClaim") != 20)
                claimAchievements[2].gameObject.SetActive(true);
            kill10Enemies.value = 2;
        }
        switch (PlayerPrefs.GetInt("dailyBonus"))
        {
            case 2:
                ClaaimBonus2Days.value = 1;
                break;
            case 4:
                ClaaimBonus2Days.value = 2;
                break;
            default:
                if(PlayerPrefs.GetInt("dailyBonus")>3)
                {
                    ClaaimBonus2Days.value = 2;
                }
                break;
        }
        switch (PlayerPrefs.GetInt("timePlayed20Mins"))
        {
            case 1:
                PlayFor20Mins.value = 1;
                break;
            case 2:
                PlayFor20Mins.value = 2;
                break;
            case 3:
                PlayFor20Mins.value = 3;
                break;
            default:
                if(PlayerPrefs.GetInt("timePlayed20Mins")>2)
                PlayFor20Mins.value = 3;
                break;
        }
        switch (PlayerPrefs.GetInt("timePlayed30Mins"))
        {
            case 1:
                Playfor30ContMins.value = 1;
                break;
            case 2:
                Playfor30ContMins.value = 2;
                break;
            default:
                if(PlayerPrefs.GetInt("timePlayed30Mins")>1)
                    Playfor30ContMins.value = 2;
                break;
        }
        switch (PlayerPrefs.GetInt("clear5thLevel"))
        {
            case 1:
                Clear5thLevel.value = 1;
                break;
            default:
                break;
        }
        switch (PlayerPrefs.GetInt("clearFirstM"))
        {
            case 1:
                CLearFirstMIssion.value = 1;
                break;
            default:
                break;
        }
    }
    public void OnEnemyCount3()
    {
        if(claimAchievements[0].isActiveAndEnabled)
        {
            claimPressed = true;
            rewardPanel.SetActive(true);
            StartCoroutine(rewardPanelOff());
            claimAchievements[0].gameObject.SetActive(false);
        }
    }
    public void OnEnemyCount10()
    {
        if (claimAchievements[2].isActiveAndEnabled)
        {
            claimPressed10 = true;
            rewardPanel.SetActive(true);
            StartCoroutine(rewardPanelOff());
            claimAchievements[2].gameObject.SetActive(false);
        }
    }
    IEnumerator rewardPanelOff()
    {
        yield return new WaitForSeconds(1.5f);
        rewardPanel.transform.GetChild(1).gameObject.SetActive(true);
        yield return new WaitForSeconds(2.0f);
        rewardPanel.SetActive(false);
    }
}
