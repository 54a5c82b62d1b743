// Stand-ins for the first-person player, weapon and enemy components that the HUD drives (the
// outside shooter kit's WeaponBehavior, PlayerWeapons, FPSPlayer and CharacterDamage): only what
// the game's scripts use, and a death for the host's enemies.
using System.Collections;
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    public int maxAmmo;
    public int ammo;
}

public class PlayerWeapons : MonoBehaviour
{
    public GameObject[] weaponOrder;
    public int currentWeapon;

    public void GiveAllWeaponsAndAmmo()
    {
        foreach (var weapon in weaponOrder)
        {
            var behavior = weapon.GetComponent<WeaponBehavior>();
            behavior.ammo = behavior.maxAmmo;
        }
    }

    // Shows the weapon at that index and hides the others.
    public IEnumerator SelectWeapon(int index, bool quick, bool silent)
    {
        for (int i = 0; i < weaponOrder.Length; i++)
            weaponOrder[i].SetActive(i == index);
        currentWeapon = index;
        yield break;
    }
}

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints = 100;
}

public class CharacterDamage : MonoBehaviour
{
    // Seconds a dead soldier's body stays before it is removed.
    public float bodyStayTime;
    public bool dead;

    public void Die()
    {
        dead = true;
        Destroy(gameObject, bodyStayTime);
    }
}
