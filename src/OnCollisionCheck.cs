/*
 * Tracks damage to the player from collisions, using health and shield sliders, and stores medikit
 * and shield supplies in PlayerPrefs. Start shows the stored medikit count and reveals the shield
 * button when the stored shield value is at least 120. Bullets drain the shield while its bar is
 * active and otherwise drain health, while rockets always drain health. At zero health, a medikit
 * is used through OnHealthItem, or else GUIController.GameOver is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class OnCollisionCheck : MonoBehaviour
{
    public Slider healthbar;
    public Slider ShieldBar;
    public Text healthItem;
    public GameObject ShieldButton;
    // Start is called before the first frame update
    void Start()
    {
        // With no medikits stored, the label keeps its existing text.
        if(PlayerPrefs.GetInt("medikit")>0)
            healthItem.text = PlayerPrefs.GetInt("medikit").ToString();
        if (PlayerPrefs.GetInt("shield") >= 120)
        {
            ShieldButton.SetActive(true);
            ShieldBar.gameObject.SetActive(false);
        }
        else
        {
            ShieldButton.SetActive(false);
            ShieldBar.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Bullet")
        {
            // When the shield reaches 0 its bar is hidden, so later bullets hit health.
            if(!ShieldBar.gameObject.activeInHierarchy)
            healthbar.value-=1;
            else
            {
                ShieldBar.value -= 1;
                if (ShieldBar.value <= 0)
                    ShieldBar.gameObject.SetActive(false);
            }
        }
        if (col.gameObject.tag == "Rocket")
        {
            healthbar.value -= 5;
        }
        if (healthbar.value <= 0)
        {
            if (PlayerPrefs.GetInt("medikit") > 0)
            {
                OnHealthItem();
            }
            else {
                GUIController.GameOver = true;
            }
        }
    }
    public void OnHealthItem()
    {
        int count = 0;
        // The count is read from the label text, not from PlayerPrefs, so the label must hold an
        // integer.
        if(healthItem.text!=null)
        count = int.Parse(healthItem.text);

        if(count>0)
        {
           // This fills the bar: with max 100 and value 0, it adds 100.
           float restoreHealth = healthbar.maxValue - healthbar.value;
           healthbar.value += restoreHealth;
            count--;
        }
        if (count > 0)
        {
            PlayerPrefs.SetInt("medikit", count);
            healthItem.text = count.ToString();
        }
        else
        {
            PlayerPrefs.SetInt("medikit", 0);
            healthItem.text = "0";
        }
    }
    public void OnShieldButton()
    {
        int s = PlayerPrefs.GetInt("shield");
        // Only 120, 400 and 600 give a shield, with max 20, 40 or 60. Resetting the stored value
        // to 0 spends it.
        switch (s)
        {
            case 120:
                ShieldBar.maxValue = 20;
                ShieldBar.gameObject.SetActive(true);
                ShieldButton.SetActive(false);
                PlayerPrefs.SetInt("shield", 0);
                break;
            case 400:
                ShieldBar.maxValue = 40;
                ShieldBar.gameObject.SetActive(true);
                ShieldButton.SetActive(false);
                PlayerPrefs.SetInt("shield", 0);
                break;
            case 600:
                ShieldBar.maxValue = 60;
                ShieldBar.gameObject.SetActive(true);
                ShieldButton.SetActive(false);
                PlayerPrefs.SetInt("shield", 0);
                break;
        }
    }
}
