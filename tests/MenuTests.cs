/*
 * Drives the main menu, scene 0: its daily bonus, free-spin countdowns, spin wheel, quests and
 * button effects. PlayerPrefs are saved before Load. SavedTimes writes the first-launch flag and
 * three saved times as current-culture date strings, the format Convert.ToDateTime reads back.
 * Several checks move the saved times while the scene runs, then wait 0.1 s before reading what
 * the scene shows.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>
    /// The same spin time goes to both time and timeHr, so both countdowns start from it.
    /// </summary>
    static void SavedTimes(DateTime playDate, DateTime spinTime)
    {
        PlayerPrefs.SetInt("first", 1);
        PlayerPrefs.SetString("PlayDate", playDate.ToString());
        PlayerPrefs.SetString("time", spinTime.ToString());
        PlayerPrefs.SetString("timeHr", spinTime.ToString());
    }

    [Fact]
    public void DailyBonus_FirstLaunchStoresTheDateThenADayLaterOpensTheBonus()
    {
        // First launch: freeSpinCount is reset to 0 here because it is static, and the launch
        // raises it to 2. The streak d stays 0, a spin time is saved and no bonus shows.
        MainMenuManager.freeSpinCount = 0;
        Load(0);
        var bonus = Find<DailyBonus>();
        Assert.Equal(2, MainMenuManager.freeSpinCount);
        Assert.Equal(0, PlayerPrefs.GetInt("d"));
        Assert.NotEqual("", PlayerPrefs.GetString("time"));
        Assert.False(bonus.bonusPanel.activeSelf);

        // A PlayDate one day back opens the bonus and raises d to 1, with only the first day's
        // text shown. It also saves the present date.
        SavedTimes(DateTime.Now.AddDays(-1), DateTime.Now);
        Load(0);
        bonus = Find<DailyBonus>();
        Assert.True(bonus.bonusPanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("d"));
        Assert.Equal(new[] { true, false }, bonus.text.Take(2).Select(t => t.activeSelf));
        Assert.True(DateTime.Now - Convert.ToDateTime(PlayerPrefs.GetString("PlayDate")) < TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void DailyBonus_MoreThanADayAwayRestartsTheStreakAndItStopsAtSeven()
    {
        // Three days back resets d from 4 to 0 without the panel. At d 7, a day later, the streak
        // stays 7 with every day's text shown.
        SavedTimes(DateTime.Now.AddDays(-3), DateTime.Now);
        PlayerPrefs.SetInt("d", 4);
        Load(0);
        Assert.Equal(0, PlayerPrefs.GetInt("d"));
        Assert.False(Find<DailyBonus>().bonusPanel.activeSelf);

        SavedTimes(DateTime.Now.AddDays(-1), DateTime.Now);
        PlayerPrefs.SetInt("d", 7);
        Load(0);
        Assert.Equal(7, PlayerPrefs.GetInt("d"));
        Assert.All(Find<DailyBonus>().text, t => Assert.True(t.activeSelf));
    }

    [Fact]
    public void FreeSpinCountdowns_CountDownThenOpenTheFreeSpin()
    {
        // Both saved times start at the present, and the spin time is then moved back 130 s while
        // the scene runs.
        SavedTimes(DateTime.Now, DateTime.Now);
        Load(0);
        var bonus = Find<DailyBonus>();
        // Saved to the whole second: 2 min 10 s to 2 min 11 s have passed.
        SavedTimes(DateTime.Now, DateTime.Now.AddSeconds(-130));
        Do("wait 0.1");
        Assert.Matches("^2 : (50|49)$", bonus.time.text);
        // 12 h less 130 s is 11:57:50, and :49 allows for the second cut off when saving. The
        // free-spin timer shows and its button stays disabled.
        Assert.Matches("^11 : 57 : (50|49)$", bonus.hrstime.text);
        Assert.True(bonus.freeSpinTImer.activeSelf);
        Assert.False(bonus.freeSPinButton.GetComponent<Button>().enabled);

        // A later load: an hour and 2 minutes are past the 4 minutes, 5 minutes are not 12 hours.
        SavedTimes(DateTime.Now, DateTime.Now.AddMinutes(-62));
        // Only timeHr is moved to five minutes back, so the twelve-hour countdown shows 11:54
        // while the short timer is hidden.
        PlayerPrefs.SetString("timeHr", DateTime.Now.AddMinutes(-5).ToString());
        Load(0);
        bonus = Find<DailyBonus>();
        Assert.False(bonus.time.gameObject.activeSelf);
        Assert.Matches("^11 : 54 : ", bonus.hrstime.text);
        Assert.True(bonus.freeSpinTImer.activeSelf);
        Assert.False(bonus.freeSPinButton.GetComponent<Button>().enabled);

        // A day and two minutes past both saved times ends the timer and enables the free-spin
        // button.
        SavedTimes(DateTime.Now, DateTime.Now.AddDays(-1).AddMinutes(-2));
        Do("wait 0.1");
        Assert.False(bonus.freeSpinTImer.activeSelf);
        Assert.True(bonus.freeSPinButton.GetComponent<Button>().enabled);
    }

    [Fact]
    public void SpinWheel_SavesAndShowsThePrizeOfTheSlotItStopsAt()
    {
        // Prize per wheel slot, indexed by slot: saved key and amount. Slot 1 gives a spin instead
        // and is checked by its text only.
        var prizes = new (string key, int amount)[] { ("gold", 100), ("", 0), ("medikit", 5), ("cash", 500), ("gold", 150), ("missile", 5), ("medikit", 7), ("cash", 700) };
        Load(0);
        var wheel = Find<SpinWheel>();
        var text = wheel.rewardPanel.transform.GetChild(1).GetComponent<Text>();
        for (int spin = 0; spin < 4; spin++)
        {
            var before = prizes.Select(p => PlayerPrefs.GetInt(p.key)).ToArray();
            Do("tap SpinWheel.Spin");
            // Waits in 0.1 s steps, up to 16 s, for the reward panel.
            for (int wait = 0; wait < 160 && !wheel.rewardPanel.activeSelf; wait++)
                Do("wait 0.1");
            // Slot from the stopping angle in 45-degree steps: 350 / 45 rounds to 8, and 8 % 8 is
            // slot 0.
            int slot = (int)Math.Round(wheel.transform.eulerAngles.z / 45) % 8;
            var prize = prizes[slot];
            Assert.True(wheel.rewardPanel.activeSelf);
            Assert.Equal(slot == 1 ? "You got 1 spin." : wheel.prize[slot] + " " + prize.amount, text.text);
            if (slot != 1)
                Assert.Equal(before[slot] + prize.amount, PlayerPrefs.GetInt(prize.key));
            // The panel closes within 2.1 s, before the next spin.
            Do("wait 2.1");
            Assert.False(wheel.rewardPanel.activeSelf);
        }
    }

    [Fact]
    public void Quests_SlidersFollowTheCountersAndAClaimShowsTheReward()
    {
        // Counters are saved before the load. The 0.1 s wait lets the sliders take their values,
        // pinned here in order, and the third claim button shows.
        PlayerPrefs.SetInt("enemyC", 12);
        PlayerPrefs.SetInt("dailyBonus", 4);
        PlayerPrefs.SetInt("timePlayed20Mins", 3);
        PlayerPrefs.SetInt("timePlayed30Mins", 2);
        PlayerPrefs.SetInt("clear5thLevel", 1);
        PlayerPrefs.SetInt("clearFirstM", 1);
        Load(0);
        Do("wait 0.1");
        var quests = Find<QuestMAnager>();
        Assert.Equal(new float[] { 4, 1, 2, 3, 2, 1, 1 }, new[] { quests.eliminate3enemies, quests.kill10Enemies, quests.ClaaimBonus2Days,
            quests.PlayFor20Mins, quests.Playfor30ContMins, quests.Clear5thLevel, quests.CLearFirstMIssion }.Select(s => s.value));
        Assert.True(quests.claimAchievements[2].gameObject.activeSelf);

        // Claiming the ten-kill quest hides its button and opens the reward panel. The panel's
        // second child shows after 1.6 s, and the panel closes 2.1 s later.
        Do("tap QuestMAnager.OnEnemyCount10");
        Assert.True(quests.rewardPanel.activeSelf);
        Assert.False(quests.claimAchievements[2].gameObject.activeSelf);
        Do("wait 1.6");
        Assert.True(quests.rewardPanel.transform.GetChild(1).gameObject.activeSelf);
        Do("wait 2.1");
        Assert.False(quests.rewardPanel.activeSelf);
    }

    [Fact]
    public void Quests_AClaimedQuestStaysHidden()
    {
        // Claiming the three-kill quest saves 3 as enemyCountClaim. After a reload, the claim
        // button stays hidden and a tap opens no panel.
        PlayerPrefs.SetInt("enemyC", 3);
        Load(0);
        Do("wait 0.1", "tap QuestMAnager.OnEnemyCount3", "wait 4");
        Assert.Equal(3, PlayerPrefs.GetInt("enemyCountClaim"));

        Load(0);
        Do("wait 0.1", "tap QuestMAnager.OnEnemyCount3");
        var quests = Find<QuestMAnager>();
        Assert.False(quests.claimAchievements[0].gameObject.activeSelf);
        Assert.False(quests.rewardPanel.activeSelf);
    }

    [Fact]
    public void ButtonEffects_OneLightsAfterASecondAndGoesOutTwoSecondsLater()
    {
        // No effect is lit at 0.9 s and exactly one is lit at 1.1 s. Two seconds later, at most
        // one is lit.
        Load(0);
        var effects = Find<MainMenuButtonEffects>().BEffects;
        Do("wait 0.9");
        Assert.DoesNotContain(effects, e => e.activeSelf);
        Do("wait 0.2");
        Assert.Single(effects, e => e.activeSelf);
        Do("wait 2");
        Assert.True(effects.Count(e => e.activeSelf) <= 1);
    }
}
