/*
 * Plays the gameplay scenes, 4 and 3, through the host's commands and pins what a level produces.
 * That covers which level object opens for a level number, the mission HUD before and after
 * tap-to-play, end rewards and stars, game over, the pause menu, weapon slots, the vehicle's
 * shield and health, the machine gun's barrel spin and the swipe look. Most tests start through
 * PlayLevel, which sets LevelManager.sceneNumber and Loading.leveltoload as the level select would
 * and taps tap-to-play, so time is already running when the commands start.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    /// <summary>
    /// Active state of each level object under the LevelsController, in list order, compared
    /// against a 15-entry mask in the setup tests.
    /// </summary>
    static bool[] ActiveLevels()
    {
        return Find<LevelsController>().Levels.Select(l => l.activeSelf).ToArray();
    }

    [Fact]
    public void LevelSetup_OpensTheChosenLevelAtItsSpawnPoint()
    {
        // Level 26 is expected to open only the sixth level object, index 5, put the player at
        // spawn point 4, and switch to a night skybox with the directional light off.
        LevelManager.sceneNumber = 26;
        Load(4);
        var levels = Find<LevelsController>();
        Assert.Equal(Enumerable.Range(0, 15).Select(i => i == 5), ActiveLevels());
        Assert.Equal(levels.LevelsPosition[4].transform.position, levels.Player.transform.position);
        Assert.Equal("night", RenderSettings.skybox.name);
        Assert.False(levels.directionalLight.activeSelf);
    }

    [Fact]
    public void LevelSetup_Levels22And25OpenTheirOwnObjectAlone()
    {
        // Levels 22 and 25 are pinned separately: 22 opens index 11 and sets no skybox, and 25
        // opens index 14 with the player at spawn point 10.
        LevelManager.sceneNumber = 22;
        Load(4);
        Assert.Equal(Enumerable.Range(0, 15).Select(i => i == 11), ActiveLevels());
        Assert.Null(RenderSettings.skybox);

        LevelManager.sceneNumber = 25;
        Load(4);
        var levels = Find<LevelsController>();
        Assert.Equal(Enumerable.Range(0, 15).Select(i => i == 14), ActiveLevels());
        Assert.Equal(levels.LevelsPosition[10].transform.position, levels.Player.transform.position);
    }

    [Fact]
    public void MissionHud_FrozenUntilTapToPlayThenCountsDown()
    {
        // Loaded without PlayLevel, so time stays stopped and the one-second wait leaves the timer
        // at 01:29. The saved missile count of 4 shows as grenades, the slot 2 weapon is active
        // and the player controller is off.
        PlayerPrefs.SetInt("missile", 4);
        LevelManager.sceneNumber = 1;
        Load(4);
        var gui = Find<GUIController>();
        Do("wait 1");
        Assert.Equal("Soldiers To Kill : 3 ", gui.guideText.text);
        Assert.Equal(0, Time.timeScale);
        // The first frame ran before Start stopped time.
        Assert.Equal(new[] { "01", "29", "4", "3", "0" }, new[] { gui.Hr.text, gui.Min.text, gui.GrenadeRemainig.text, gui.EneimiesCount.text, gui.MedikitTextRemaining.text });
        Assert.True(gui.PlayerWeapons.GetComponent<PlayerWeapons>().weaponOrder[2].activeSelf);
        Assert.False(gui.PlayerControllerObject.activeSelf);

        // After tap-to-play, 10.5 s take the timer from 01:29 to 01:19, and hurt 30 leaves 70
        // health.
        Do("tap GUIController.OnTaptoPlay", "wait 10.5", "kill", "hurt 30");
        Assert.True(gui.PlayerControllerObject.activeSelf);
        Assert.False(gui.guidePanel.activeSelf);
        Assert.Equal(new[] { "01", "19", "3", "70" }, new[] { gui.Hr.text, gui.Min.text, gui.EneimiesCount.text, gui.healthBar.value.ToString() });
    }

    [Fact]
    public void MissionHud_BelowTenHealthASavedMedikitRestoresIt()
    {
        // hurt 95 leaves 5 health, below ten, so one of the two saved medikits is spent and hit
        // points go back to 100.
        PlayerPrefs.SetInt("medikit", 2);
        var gui = PlayLevel(1);
        Do("hurt 95");
        Assert.Equal(100, gui.PlayerControllerObject.GetComponent<FPSPlayer>().hitPoints);
        Assert.Equal(1, PlayerPrefs.GetInt("medikit"));
    }

    [Fact]
    public void LevelComplete_PaysTheRewardsAndUnlocksTheNextLevel()
    {
        // Three kills and a wait finish level 5. Saved cash goes from 1000 to 1350, which is 1000
        // plus the shown 300, 25 and 25. Gold becomes 2, Level6 and clear5thLevel are set, and
        // missile keeps its saved 2.
        PlayerPrefs.SetInt("cash", 1000);
        PlayerPrefs.SetInt("missile", 2);
        var gui = PlayLevel(5);
        Do("kill", "kill", "kill", "wait 10.1");
        Assert.True(gui.levelCompletePAnel.activeSelf);
        Assert.Equal(new[] { "300", "25", "25", "2" },
            new[] { gui.LevelCompleteCashValue.text, gui.LevelCompleteTimerValue.text, gui.LevelCompleteHelicopterValue.text, gui.goldRewardValue.text });
        Assert.Equal(new[] { 1350, 2, 1, 1, 2 }, new[] { "cash", "gold", "Level6", "clear5thLevel", "missile" }.Select(PlayerPrefs.GetInt));
        // The stars show after another 2.3 s together with the interstitial. A further second
        // leaves cash at 1350, so the rewards are paid once.
        var log = Logged(() => Do("wait 2.3"));
        Assert.True(gui.star1.activeSelf && gui.star2.activeSelf && gui.star3.activeSelf);
        Assert.Contains("StartApp interstitial shown", log);
        Do("wait 1");
        Assert.Equal(1350, PlayerPrefs.GetInt("cash"));

        // Level 21 has 60 s: the time star needs 30 s left.
        gui = PlayLevel(21);
        // The level 5 cash carries over, and this level adds 90 to it.
        Do("kill", "kill", "kill", "wait 12.4");
        Assert.True(gui.star2.activeSelf);
        Assert.Equal(1350 + 90, PlayerPrefs.GetInt("cash"));
    }

    [Fact]
    public void LevelComplete_NoTimeStarUnderTheThresholdAndTheLastBodyGoesSooner()
    {
        // 60.5 s pass before any kill, so two kills and 10.1 s leave one enemy. The last kill
        // completes the level within 4.1 s, and with cash starting at 0 the payout is 325. Three
        // seconds later star 3 shows but the time star does not.
        var gui = PlayLevel(1);
        Do("wait 60.5", "kill", "kill", "wait 10.1");
        Assert.Equal("1", gui.EneimiesCount.text);
        Do("kill", "wait 4.1");
        Assert.True(gui.levelCompletePAnel.activeSelf);
        Assert.Equal(325, PlayerPrefs.GetInt("cash"));
        Do("wait 3");
        Assert.False(gui.star2.activeSelf);
        Assert.True(gui.star3.activeSelf);
    }

    [Fact]
    public void GameOver_NoHealthAndNoMedikitShowsAMessageFiveSecondsLater()
    {
        // Twenty rocket hits with no medikit end the game, and the GameOver static is set at once.
        // The text and muted volume follow 0.1 s later, then the panel with one of OverMessages
        // replaces the text between 4.9 s and 5.1 s, with an interstitial. The saved missile count
        // stays 3.
        PlayerPrefs.SetInt("missile", 3);
        var gui = PlayLevel(1);
        Do(Enumerable.Repeat("hit Rocket", 20).ToArray());
        Assert.True(GUIController.GameOver);
        Do("wait 0.1");
        Assert.True(gui.GameOverText.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Do("wait 4.8");
        Assert.False(gui.GameOverPanel.activeSelf);
        var log = Logged(() => Do("wait 0.2"));
        Assert.True(gui.GameOverPanel.activeSelf);
        Assert.False(gui.GameOverText.activeSelf);
        Assert.Contains(gui.GameOverMessage.text, gui.OverMessages);
        Assert.Equal(3, PlayerPrefs.GetInt("missile"));
        Assert.Contains("StartApp interstitial shown", log);
    }

    [Fact]
    public void PauseMenu_PausesResumesAndLeaves()
    {
        // Level 11 in scene 3. Pausing saves the grenade weapon's ammo, set to 6, as missile,
        // stops time, shows the panel, banner and interstitial, and keeps the timer text fixed
        // over a five-second wait.
        var gui = PlayLevel(11, 3);
        gui.GrenadeObject.GetComponent<WeaponBehavior>().ammo = 6;
        var log = Logged(() => Do("tap GUIController.OnPause"));
        Assert.Equal(6, PlayerPrefs.GetInt("missile"));
        Assert.Equal(0, Time.timeScale);
        Assert.True(gui.pausePanel.activeSelf);
        Assert.Contains("banner defaultBanner shown", log);
        Assert.Contains("StartApp interstitial shown", log);
        var shown = gui.Min.text;
        Do("wait 5");
        Assert.Equal(shown, gui.Min.text);

        // Resume removes the banner and restarts time, and restart reloads scene 3 with a new
        // GUIController.
        log = Logged(() => Do("tap GUIController.Resume"));
        Assert.Contains("banner defaultBanner removed", log);
        Assert.Equal(1, Time.timeScale);
        Assert.False(gui.pausePanel.activeSelf);

        Do("tap GUIController.OnRestart");
        Assert.Equal(3, Application.loadedLevel);
        Assert.NotSame(gui, Find<GUIController>());
        // Main menu from the pause goes through the loading scene, 2, with leveltoload 0 and time
        // restored. Next from level 1 goes to scene 1, and the store from the pause goes to scene
        // 0, again with time restored.
        Do("tap GUIController.OnPause", "tap GUIController.OnMainMenu");
        Assert.Equal(2, Application.loadedLevel);
        Assert.Equal(0, Loading.leveltoload);
        Assert.Equal(1, Time.timeScale);

        PlayLevel(1);
        Do("tap GUIController.OnNext");
        Assert.Equal(1, Application.loadedLevel);
        PlayLevel(1);
        Do("tap GUIController.OnPause", "tap GUIController.OnStore");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Weapons_ChangeToBoughtSlotsSwapAndRefill()
    {
        // With sg and g3 bought, six weapon-change taps give the slot sequence 3, 3, 3, 6, 6, 2.
        // Only the weapon in the final slot, 2, is active at the end.
        PlayerPrefs.SetInt("sg", 1);
        PlayerPrefs.SetInt("g3", 1);
        var gui = PlayLevel(1);
        var weapons = gui.PlayerWeapons.GetComponent<PlayerWeapons>();
        var selected = new int[6];
        for (int i = 0; i < 6; i++)
        {
            Do("tap GUIController.OnWeaponChange");
            selected[i] = weapons.currentWeapon;
        }
        Assert.Equal(new[] { 3, 3, 3, 6, 6, 2 }, selected);
        Assert.Equal(new[] { 2 }, Enumerable.Range(0, 8).Where(i => weapons.weaponOrder[i].activeSelf));

        // Change weapon toggles between the rocket launcher and the two machine guns, starting
        // with the launcher.
        Do("tap GUIController.OnChangeWeapon");
        Assert.Equal(new[] { true, false, false }, new[] { gui.rocketLauncher, gui.machineGun, gui.machineGun2 }.Select(w => w.activeSelf));
        Do("tap GUIController.OnChangeWeapon");
        Assert.Equal(new[] { false, true, true }, new[] { gui.rocketLauncher, gui.machineGun, gui.machineGun2 }.Select(w => w.activeSelf));

        // With every weapon emptied, GiveAllWeapons fills each one to its maxAmmo, and slot 2
        // holds 30.
        foreach (var weapon in weapons.weaponOrder)
            weapon.GetComponent<WeaponBehavior>().ammo = 0;
        Do("tap GUIController.GiveAllWeapons");
        Assert.All(weapons.weaponOrder.Select(w => w.GetComponent<WeaponBehavior>()), w => Assert.Equal(w.maxAmmo, w.ammo));
        Assert.Equal(30, weapons.weaponOrder[2].GetComponent<WeaponBehavior>().ammo);
    }

    [Fact]
    public void VehicleDamage_ShieldTakesBulletsThenHealthAndAMedikitRefills()
    {
        // A saved shield of 120 shows the shield button. Tapping it spends the whole saving and
        // opens a bar of 20, which 20 bullet hits empty before health drops. One bullet and one
        // rocket then take health from 100 to 94.
        PlayerPrefs.SetInt("shield", 120);
        PlayerPrefs.SetInt("medikit", 1);
        PlayLevel(1);
        var vehicle = Find<OnCollisionCheck>();
        Assert.Equal("1", vehicle.healthItem.text);
        Assert.True(vehicle.ShieldButton.activeSelf);
        Assert.False(vehicle.ShieldBar.gameObject.activeSelf);

        Do("tap OnCollisionCheck.OnShieldButton");
        Assert.Equal(new float[] { 20, 20, 0 }, new[] { vehicle.ShieldBar.value, vehicle.ShieldBar.maxValue, PlayerPrefs.GetInt("shield") });
        Assert.False(vehicle.ShieldButton.activeSelf);
        Do(Enumerable.Repeat("hit Bullet", 20).ToArray());
        Assert.False(vehicle.ShieldBar.gameObject.activeSelf);
        Assert.Equal(100, vehicle.healthbar.value);
        Do("hit Bullet", "hit Rocket");
        Assert.Equal(94, vehicle.healthbar.value);

        // Nineteen more rockets would empty health, but the one saved medikit refills it to 100.
        // That leaves 0 medikits and avoids game over.
        Do(Enumerable.Repeat("hit Rocket", 19).ToArray());
        Assert.Equal(100, vehicle.healthbar.value);
        Assert.Equal("0", vehicle.healthItem.text);
        Assert.Equal(0, PlayerPrefs.GetInt("medikit"));
        Assert.False(GUIController.GameOver);
    }

    [Fact]
    public void VehicleDamage_OnlyShieldsOf120_400Or600Turn()
    {
        // Saved shields of 400 and 600 open bars of 40 and 60 and are spent, while 300 opens
        // nothing and stays saved. Each pass reloads the level with PlayLevel.
        foreach (var (saved, hits) in new[] { (400, 40), (600, 60), (300, 0) })
        {
            PlayerPrefs.SetInt("shield", saved);
            PlayLevel(1);
            var vehicle = Find<OnCollisionCheck>();
            Do("tap OnCollisionCheck.OnShieldButton");
            Assert.Equal(hits > 0, vehicle.ShieldBar.gameObject.activeSelf);
            Assert.Equal(hits > 0 ? 0 : saved, PlayerPrefs.GetInt("shield"));
            if (hits > 0)
                Assert.Equal(hits, vehicle.ShieldBar.maxValue);
        }
    }

    [Fact]
    public void MachineGun_SpinsUpToItsTopSpeedWhileFiringAndStopsAfter()
    {
        PlayLevel(1);
        var barrel = Find<Machine_Gun>().RotationObject.transform;
        var barrel1 = Find<Machine_Gun>().RotationObject1.transform;
        float speed = 0, top = 0;
        // Measures the barrel's z turn over one host frame in degrees per second. The double
        // modulo keeps a wrapped angle positive: going from 350 to 10 gives -340, and -340 % 360 +
        // 360 is 20, so 20 degrees per frame time.
        void Frame()
        {
            float before = barrel.eulerAngles.z;
            Engine.Frame(Host.FrameTime);
            speed = ((barrel.eulerAngles.z - before) % 360 + 360) % 360 / Host.FrameTime;
            top = System.Math.Max(top, speed);
        }
        // Holding Fire1 for 120 frames brings the barrel to about 400 degrees per second, with the
        // peak at most 411, and both barrels keep the same angle. Sixty frames after release the
        // barrel has stopped.
        Do("press Fire1");
        for (int i = 0; i < 120; i++)
            Frame();
        Assert.InRange(speed, 399.9f, 400.1f);
        Assert.InRange(top, 399, 411);
        Assert.Equal(barrel.eulerAngles.z, barrel1.eulerAngles.z);

        Do("release Fire1");
        for (int i = 0; i < 60; i++)
            Frame();
        Assert.Equal(0, speed);
    }

    [Fact]
    public void Swipe_EachDragTurnsTheViewFromWhereTheLastLeftIt()
    {
        // Dragging 540 px right turns the camera 90 degrees about y. The next drag starts at a new
        // point, yet the yaw of 90 stays and only the pitch moves, to 337.5, which is -22.5
        // wrapped.
        PlayLevel(1);
        var view = Named("MainCamera").transform;
        Do("touch began 100 100", "touch moved 640 100", "touch ended 640 100");
        Assert.Equal(new Vector3(0, 90, 0), view.eulerAngles);
        Do("touch began 500 500", "touch moved 500 980");
        Assert.Equal(new Vector3(337.5f, 90, 0), view.eulerAngles);
    }
}
