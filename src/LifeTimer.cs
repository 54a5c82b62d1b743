/*
 * Measures wall-clock time since the component started and raises a public flag once twenty whole
 * minutes have passed.
 */
using UnityEngine;

public class LifeTimer : MonoBehaviour 
{
    System.DateTime oldDate;
    System.DateTime currentDate;
    public bool twentyMinutesPassed;
    int minutes;
    int livesGiven;
    int lives;

	// Use this for initialization
	void Start () 
    {
        twentyMinutesPassed = false;

        oldDate = System.DateTime.Now;
	}
	
	// Update is called once per frame
	void Update () 
    {
        currentDate = System.DateTime.Now;

        // The cast truncates, so 19.9 elapsed minutes gives 19 and the flag stays false.
        minutes = (int)(currentDate - oldDate).TotalMinutes;

        if (minutes >= 20)
        {
            twentyMinutesPassed = true;
        }

        
	}
}
