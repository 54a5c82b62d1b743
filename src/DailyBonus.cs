using UnityEngine;
using UnityEngine.UI;

public class DailyBonus : MonoBehaviour {

	public GameObject bonusPanel;
	public Text time;
	public Text hrstime;
	private int mins ;
	private int secs ;
	private int hrs;
	private int minsHrs;
	public GameObject[]text;
	public GameObject freeSpinTImer;
    public GameObject freeSPinButton;
	public bool dayPast = false;
	public bool halfHourPassed ;	
	public bool halfdaypassed;//if completed than on 
	void Start () {
		 mins = 4;
		 secs = 60;
		 hrs = 11;
		 minsHrs = 59;
		halfHourPassed = false;
		halfdaypassed = false;
        //on the first start the game
        if (PlayerPrefs.GetInt("first") != 1)
        {
            PlayerPrefs.SetString("PlayDate", System.DateTime.Now.ToString());
            PlayerPrefs.SetString("time", System.DateTime.Now.ToString());
            PlayerPrefs.SetString("timeHr", System.DateTime.Now.ToString());
            PlayerPrefs.SetInt("d", 0);
            PlayerPrefs.SetInt("first",1);  // first time
            halfHourPassed = true;         //for half hour free spin timer
            halfdaypassed = true;         //for Half day free spin timer
			MainMenuManager.freeSpinCount = 2;
        }
        // Runs only at Start, so the streak advances at most once per load.
        dayCheck ();
	}
	void Update () {
		 timeCheck ();
		On12HourCheck ();
		if(PlayerPrefs.GetInt("d")!=0)
		{
			// Shows markers 0 to d-1, so text needs at least 7 entries.
			for(int i=0;i<=PlayerPrefs.GetInt("d")-1;i++)
			{
				text [i].SetActive(true);
			}
		}

	}
	/// <summary>
	/// Activates a day marker only when dayNo equals the stored count d.
	/// </summary>
	public void Day ( int dayNo ) {
			switch (dayNo) {
			case 1:
				if(PlayerPrefs.GetInt("d")==1)
				{
					text [0].SetActive (true);
				}

				break;
			case 2:
				if (PlayerPrefs.GetInt ("d") == 2) {
					text [1].SetActive (true);
				}
				break;
			case 3:
				if (PlayerPrefs.GetInt ("d") == 3) {
					text [2].SetActive (true);
				}
				break;
			case 4:
				if (PlayerPrefs.GetInt ("d") == 4) {
					text [3].SetActive (true);
				}
				break;
			case 5:
				if (PlayerPrefs.GetInt ("d") == 5) {
					text [4].SetActive (true);
				}
				break;
			case 6:
				if (PlayerPrefs.GetInt ("d") == 6) {
					text [5].SetActive (true);
				}
				break;
			case 7:
				if (PlayerPrefs.GetInt ("d") == 7) {
					text [6].SetActive (true);
				}
				break;
			}
	}

	public void On12HourCheck()
	{
		
		var OldsavedTime  = PlayerPrefs.GetString ("timeHr");//fetch time from player prefs
		// Parsed with the current culture, the same culture DateTime.ToString used when saving.
		System.DateTime apptimeLast = System.Convert.ToDateTime (OldsavedTime);//convert into date and time
		System.DateTime   nowtime  = System.DateTime.Now;//now time
		System.TimeSpan difference = nowtime.Subtract (apptimeLast);// find differnce between time elapsed and now

		// The countdown shows while under 12 hours have passed, counted in whole hours of the
		// span's total. Example: 2 min 10 s elapsed shows "11 : 57 : 50".
		if (hrs - (int)difference.TotalHours >= 0) {
			hrstime.text = (hrs - difference.Hours).ToString () + " : " + (minsHrs - (difference.Minutes)).ToString () + " : " + (secs - (difference.Seconds)).ToString ();
			print (secs - (difference.Seconds));
		} else {
			freeSpinTImer.SetActive (false);
		}
		// The free spin button opens once 12 hours have passed since timeHr.
		if(hrs - (int)difference.TotalHours < 0){	
			halfdaypassed = true;
			freeSpinTImer.SetActive (false);
            freeSPinButton.GetComponent<Button>().enabled = true;
        }
	}


	public void timeCheck()
	{
		var savedTime = PlayerPrefs.GetString ("time");
		System.DateTime apptime = System.Convert.ToDateTime (savedTime);
		System.DateTime nowtime = System.DateTime.Now;
		System.TimeSpan difference = nowtime.Subtract(apptime);

		if (mins - (int)difference.TotalMinutes >= 0) {
			// Example: 1 min 15 s since "time" shows "3 : 45". Seconds read 60 minus elapsed, so
			// they run 1 to 60.
			time.text = (mins - (difference.Minutes)).ToString () + " : " + (secs - (difference.Seconds)).ToString ();
		} else {
			time.gameObject.SetActive (false);
		}
		if (mins - (int)difference.TotalMinutes <= 0) {//0 minutes completed wait
			halfHourPassed = true;
		}
	}

	public void dayCheck()
	{
		
		var SavedTime = PlayerPrefs.GetString("PlayDate");//fetch time from player prefs
		System.DateTime apptimeLast = System.Convert.ToDateTime(SavedTime);//convert into date and time
		System.DateTime nowtime = System.DateTime.Now;//now time
		Debug.Log ("LastDay: " + apptimeLast);
		Debug.Log ("CurrDay: " + nowtime);
		System.TimeSpan difference = nowtime.Subtract(apptimeLast);// find differnce between time elapsed and now
		print(difference.Days);
        //if last time player played is 1 day less than current day then show the daily bonus panel for 7 days.

        if (difference.Days > 0 && difference.Days <= 1)
        {
            Debug.Log("New Reward!");
            dayPast = true;
            var str = System.Convert.ToString(nowtime);
            PlayerPrefs.SetString("PlayDate", str);
            bonusPanel.SetActive(true);

            // Each qualifying day raises d by one, from 0 up to at most 7. At 7 it stays.
            if (PlayerPrefs.GetInt("d") == 0)
            {
                PlayerPrefs.SetInt("d", 1);
            }
            else if (PlayerPrefs.GetInt("d") == 1)
            {
                PlayerPrefs.SetInt("d", 2);
            }
            else if (PlayerPrefs.GetInt("d") == 2)
            {
                PlayerPrefs.SetInt("d", 3);
            }
            else if (PlayerPrefs.GetInt("d") == 3)
            {
                PlayerPrefs.SetInt("d", 4);
            }
            else if (PlayerPrefs.GetInt("d") == 4)
            {
                PlayerPrefs.SetInt("d", 5);
            }
            else if (PlayerPrefs.GetInt("d") == 5)
            {
                PlayerPrefs.SetInt("d", 6);
            }
            else if (PlayerPrefs.GetInt("d") == 6)
            {
                PlayerPrefs.SetInt("d", 7);
            }
        }
        else
        {
            dayPast = false;
        }
        //if last time check is more than a day than restart the daily reward check
       
            if (difference.Days > 1)
            {
                
                PlayerPrefs.SetString("PlayDate", System.DateTime.Now.ToString());
                PlayerPrefs.SetInt("d", 0);
            }
        
    }
}
