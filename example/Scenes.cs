/*
 * Puts five scene builders in the engine's build list and supplies the helpers that make their
 * objects. Each builder creates objects, parents them and assigns them to the public fields of the
 * scene's scripts. Objects join the engine's list as they are made, so creation order is the order
 * that searches and listings later follow. Engine.LoadScene runs a builder before it marks the
 * scene built, so objects made active during building are only woken once the whole scene exists.
 * Panels set inactive here are skipped when the scene is woken, until a script activates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's five scenes, made from the real scripts: each object is named after the field it
/// fills, and panels that a script shows later start inactive.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // The order fixes the indices: Menu is 0, which the host loads by default, Levels 1,
        // Loading 2, LevelMode2 3 and LevelMode1and3 4.
        Engine.AddScene("Menu", Menu);
        Engine.AddScene("Levels", Levels);
        Engine.AddScene("Loading", Loading);
        Engine.AddScene("LevelMode2", Level);
        // Both level scenes share one builder, so they hold the same objects.
        Engine.AddScene("LevelMode1and3", Level);
    }

    // A named object under a parent; UI components get a RectTransform, as in a canvas.
    static GameObject Make(string name, Transform parent = null, bool active = true, params Type[] components)
    {
        // Any UI type, or MarkerGroup, adds a RectTransform, which the GameObject constructor then
        // uses as the transform; Make<Text> gets one, while Make<LevelManager> gets a plain
        // Transform.
        var ui = components.Any(t => t.Namespace == "UnityEngine.UI" || t == typeof(MarkerGroup));
        var made = new GameObject(name, ui ? components.Append(typeof(RectTransform)).ToArray() : components);
        // The parent is set before active so that a child's activeInHierarchy already reflects its
        // parent.
        made.transform.SetParent(parent);
        made.SetActive(active);
        return made;
    }

    static T Make<T>(string name, Transform parent = null, bool active = true) where T : Component
    {
        return Make(name, parent, active, typeof(T)).GetComponent<T>();
    }

    static GameObject[] Many(string name, int count, Transform parent, bool active = true)
    {
        // Names get the index as a suffix, such as text0 to text6.
        return Enumerable.Range(0, count).Select(i => Make(name + i, parent, active)).ToArray();
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        var label = Make<Text>(name, parent);
        label.text = text;
        return label;
    }

    static Slider Bar(string name, Transform parent, float max, float value)
    {
        var bar = Make<Slider>(name, parent);
        // maxValue must come before value, because Slider clamps on every set: setting 100 first
        // against the default max of 1 stores 1, and raising the max afterwards keeps it at 1.
        bar.maxValue = max;
        bar.value = value;
        return bar;
    }

    static void Camera(params Type[] scripts)
    {
        // Root-level camera tagged MainCamera, always with an AudioSource added to any given
        // scripts.
        Make("MainCamera", null, true, scripts.Append(typeof(AudioSource)).ToArray()).tag = "MainCamera";
    }

    static void Menu()
    {
        Make<MainMenuManager>("MainMenuManager");

        var bonus = Make<DailyBonus>("DailyBonus");
        bonus.bonusPanel = Make("bonusPanel", bonus.transform, false);
        // The seven texts start inactive inside an inactive panel, so neither is woken at load.
        bonus.text = Many("text", 7, bonus.bonusPanel.transform, false);
        bonus.time = Label("time", bonus.transform);
        bonus.hrstime = Label("hrstime", bonus.transform);
        bonus.freeSpinTImer = Make("freeSpinTImer", bonus.transform);
        bonus.freeSPinButton = Make("freeSPinButton", bonus.transform, true, typeof(Button));
        // The Button component is disabled, although its object stays active.
        bonus.freeSPinButton.GetComponent<Button>().enabled = false;

        var wheel = Make<SpinWheel>("SpinWheel");
        wheel.prize = new List<string> { "Gold", "Free Spin", "Medikit", "Cash", "Gold", "Missile", "Medikit", "Cash" };
        // A straight line from (0,0) to (1,1), so Evaluate(0.5) gives 0.5, and times outside 0 to
        // 1 give the end values.
        wheel.animationCurves = new List<AnimationCurve> { new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1)) };
        wheel.rewardPanel = Make("rewardPanel", null, false);
        Make("glow", wheel.rewardPanel.transform);
        Label("rewardText", wheel.rewardPanel.transform);

        var quests = Make<QuestMAnager>("QuestMAnager");
        var bars = new[] { "eliminate3enemies", "clearFirstLevel", "kill10Enemies", "ClaaimBonus2Days", "PlayFor20Mins", "Playfor30ContMins",
            "Clear5thLevel", "CLearFirstMIssion", "DStayOnline20Mins", "CLear3Levels", "Eliminate20Enemies" };
        foreach (var bar in bars)
            typeof(QuestMAnager).GetField(bar).SetValue(quests, Bar(bar, quests.transform, 4, 0));
        quests.claimAchievements = Enumerable.Range(0, 3).Select(i => Make<Image>("claimAchievements" + i, quests.transform)).ToArray();
        quests.DailyBonusCalculator = bonus.gameObject;
        quests.rewardPanel = Make("questRewardPanel", null, false);
        Make("glow", quests.rewardPanel.transform);
        Label("rewardText", quests.rewardPanel.transform, "Reward claimed");

        var effects = Make<MainMenuButtonEffects>("MainMenuButtonEffects");
        effects.BEffects = Many("BEffects", 4, effects.transform);
        Make<LifeTimer>("LifeTimer");
    }

    static void Levels()
    {
        Camera();
        var manager = Make<LevelManager>("LevelManager");
        var canvas = manager.transform;
        manager.levelText = Label("levelText", canvas);
        manager.cashText = Label("cashText", canvas);
        manager.goldText = Label("goldText", canvas);
        manager.xpText = Label("xpText", canvas);
        manager.LevelNo = Label("LevelNo", canvas);
        manager.ModePanel = Make("ModePanel", canvas);
        manager.Mode2LockImage = Make<Image>("Mode2LockImage", manager.ModePanel.transform);
        manager.Mode3LockImage = Make<Image>("Mode3LockImage", manager.ModePanel.transform);
        manager.ParentPanel = Make("ParentPanel", canvas, true, typeof(ScrollRect));
        // The three mode panels start inactive with their own RectTransforms, and each is handed
        // to LevelManager's fields.
        var modes = Enumerable.Range(1, 3).Select(m => Make("Mode" + m, manager.ParentPanel.transform, false, typeof(RectTransform))).ToArray();
        manager.Mode1 = modes[0];
        manager.Mode2 = modes[1];
        manager.Mode3 = modes[2];
        manager.levelsLockImage = new Sprite { name = "lock" };
        manager.levelsUnLockImage = new Sprite { name = "unlock" };
        manager.levelButtons = new Button[30];
        for (int i = 0; i < 30; i++)
        {
            // i / 10 puts buttons 0 to 9 under Mode1, 10 to 19 under Mode2 and 20 to 29 under
            // Mode3.
            manager.levelButtons[i] = Make<Button>("levelButtons" + i, modes[i / 10].transform);
            // Five columns 170 apart and two rows 300 apart in each mode: i = 7 gives x 200 + 2 *
            // 170 = 540 and y 1400 - 1 * 300 = 1100.
            manager.levelButtons[i].transform.position = new Vector3(200 + i % 5 * 170, 1400 - i % 10 / 5 * 300, 0);
            // Each level button has a child Image.
            Make<Image>("Image", manager.levelButtons[i].transform);
        }
        manager.playButton = Make("playButton", canvas, true, typeof(Button));
        manager.effect = Make<Image>("effect", modes[0].transform);
        manager.effect2 = Make<Image>("effect2", modes[1].transform);
        manager.effect3 = Make<Image>("effect3", modes[2].transform);
    }

    static void Loading()
    {
        var loading = Make<Loading>("Loading");
        loading.rewardPanel = Make("rewardPanel", loading.transform, false);
    }

    static void Level()
    {
        var gui = Make<GUIController>("GUIController");
        var canvas = gui.transform;
        gui.inGamePAnel = Make("inGamePAnel", canvas);
        var hud = gui.inGamePAnel.transform;
        gui.Hr = Label("Hr", hud);
        gui.Min = Label("Min", hud);
        gui.MedikitTextRemaining = Label("MedikitTextRemaining", hud);
        gui.GrenadeRemainig = Label("GrenadeRemainig", hud);
        gui.EneimiesCount = Label("EneimiesCount", hud);
        // Both bars start full at 100 out of 100.
        gui.EnemiesSlider = Bar("EnemiesSlider", hud, 100, 100);
        gui.healthBar = Bar("healthBar", hud, 100, 100);
        gui.guidePanel = Make("guidePanel", canvas);
        // The guide label is tagged guide.
        Label("guideText", gui.guidePanel.transform).tag = "guide";
        gui.pausePanel = Make("pausePanel", canvas, false);
        gui.levelCompletePAnel = Make("levelCompletePAnel", canvas, false);
        var complete = gui.levelCompletePAnel.transform;
        gui.star1 = Make("star1", complete, false);
        gui.star2 = Make("star2", complete, false);
        gui.star3 = Make("star3", complete, false);
        gui.LevelCompleteShipValue = Label("LevelCompleteShipValue", complete);
        gui.LevelCompleteCashValue = Label("LevelCompleteCashValue", complete);
        gui.LevelCompleteHelicopterValue = Label("LevelCompleteHelicopterValue", complete);
        gui.LevelCompleteTimerValue = Label("LevelCompleteTimerValue", complete);
        gui.goldRewardValue = Label("goldRewardValue", complete);
        gui.GameOverPanel = Make("GameOverPanel", canvas, false);
        gui.GameOverMessage = Label("GameOverMessage", gui.GameOverPanel.transform);
        gui.GameOverTime = Make("GameOverTime", canvas, false);
        gui.GameOverText = Make("GameOverText", canvas, false);

        // The player starts inactive, so its weapons and guns stay inactive in hierarchy and their
        // scripts are neither woken nor updated until it is enabled.
        var player = Make("PlayerControllerObject", null, false, typeof(FPSPlayer));
        gui.PlayerControllerObject = player;
        var weapons = Make<PlayerWeapons>("PlayerWeapons", player.transform);
        gui.PlayerWeapons = weapons.gameObject;
        weapons.weaponOrder = Many("weapon", 8, weapons.transform, false);
        foreach (var weapon in weapons.weaponOrder)
            weapon.AddComponent<WeaponBehavior>().maxAmmo = 30;
        // The grenade is the weapon at index 1.
        gui.GrenadeObject = weapons.weaponOrder[1];
        gui.rocketLauncher = Make("rocketLauncher", player.transform, false);
        gui.machineGun = Make("machineGun", player.transform);
        gui.machineGun2 = Make("machineGun2", player.transform);

        var levels = Make<LevelsController>("LevelsController");
        // All 15 levels start active, so the first active Enemy-tagged group in creation order
        // belongs to Level0 unless earlier levels are deactivated.
        levels.Levels = Many("Level", 15, levels.transform);
        foreach (var level in levels.Levels)
        {
            var enemies = Make("enemys", level.transform);
            enemies.tag = "Enemy";
            for (int i = 0; i < 3; i++)
                Make<CharacterDamage>("soldier" + i, enemies.transform).bodyStayTime = 10;
        }
        levels.LevelsPosition = Many("LevelsPosition", 11, levels.transform);
        for (int i = 0; i < 11; i++)
            levels.LevelsPosition[i].transform.position = new Vector3(100 * (i + 1), 0, 50);
        levels.FirstModePosition = Make("FirstModePosition", levels.transform);
        levels.SecondModePosition = Make("SecondModePosition", levels.transform);
        levels.ThirdModePosition = Make("ThirdModePosition", levels.transform);
        levels.FirstModePosition.transform.position = new Vector3(0, 0, 100);
        levels.SecondModePosition.transform.position = new Vector3(0, 0, 200);
        // The mode start points lie along z at 100, 200 and 300.
        levels.ThirdModePosition.transform.position = new Vector3(0, 0, 300);
        levels.Player = player;
        levels.PlayerWeaponObject = weapons.gameObject;
        levels.directionalLight = Make("directionalLight");
        // A named blank material, whose name the host's show command prints once it is the skybox.
        levels.nightSKybox = new Material { name = "night" };

        // The host's hit command finds this OnCollisionCheck and sends its collision here.
        var vehicle = Make<OnCollisionCheck>("vehicle");
        vehicle.healthbar = Bar("healthbar", vehicle.transform, 100, 100);
        // The shield bar starts full at 60 out of 60, and the health item label reads 0.
        vehicle.ShieldBar = Bar("ShieldBar", vehicle.transform, 60, 60);
        vehicle.healthItem = Label("healthItem", vehicle.transform, "0");
        vehicle.ShieldButton = Make("ShieldButton", vehicle.transform);

        var gun = Make<Machine_Gun>("Machine_Gun");
        gun.RotationObject = Make("RotationObject", gun.transform);
        gun.RotationObject1 = Make("RotationObject1", gun.transform);
        // This object carries FireBulley, whose fire flag follows the held Fire1 button each
        // frame.
        gun.GameManagerObject = Make("GameManagerObject", null, true, typeof(FireBulley));

        Camera(typeof(Swipe));
        // MarkerGroup counts as UI in Make, so it gets a RectTransform under the MiniMap.
        Make<MarkerGroup>("MarkerGroup", Make("MiniMap", null, true, typeof(RectTransform)).transform);
    }
}
