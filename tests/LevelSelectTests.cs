/*
 * Drives the level-select scene, scene 1, and the loading scene, scene 2, using saved PlayerPrefs
 * and host taps, then checks panels, texts, button states and which scene ends up loaded. Each
 * test saves keys such as Level2, Level6, unlock_modes or remove_ads before calling Load, because
 * a key changed after Load only shows after another Load. The loading tests also set the static
 * Loading.leveltoload, which picks the scene reached after the countdown. They capture standard
 * error to see which ad messages were written.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : GameTest
{
    [Fact]
    public void LevelSelect_ShowsTheBriefingAndPlaysThroughLoading()
    {
        // Level2 set to 1 opens the second level, and sound set to 1 is expected to mute the
        // listener before any tap.
        PlayerPrefs.SetInt("Level2", 1);
        PlayerPrefs.SetInt("sound", 1);
        Load(1);
        var manager = Find<LevelManager>();
        Assert.Equal(0, AudioListener.volume);
        // The play button stays disabled until a level has been picked.
        Assert.False(manager.playButton.GetComponent<Button>().interactable);

        // Opening mode 1 hides the mode panel. Clicking level 2 fills the briefing texts and moves
        // the highlight effect onto the second button, index 1.
        Do("tap LevelManager.OnMode1", "tap LevelManager.OnLevelClick 2");
        Assert.True(manager.Mode1.activeSelf);
        Assert.False(manager.ModePanel.activeSelf);
        Assert.Equal(new[] { "Soldiers : 5", "Level No : 2", "300", "2", "17" },
            new[] { manager.levelText.text, manager.LevelNo.text, manager.cashText.text, manager.goldText.text, manager.xpText.text });
        Assert.Equal(manager.levelButtons[1].transform.position, manager.effect.transform.position);
        Assert.True(manager.playButton.GetComponent<Button>().interactable);

        // Play goes to the loading scene. The skip tap and a wait past three seconds bring scene
        // 4, and the static sceneNumber still holds the picked level 2.
        Do("tap LevelManager.OnPlay");
        Assert.Equal(2, Application.loadedLevel);
        Do("tap Loading.OnSkip", "wait 3.1");
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(2, LevelManager.sceneNumber);

        // A fresh load checks the back buttons: the first returns to the mode panel, the second to
        // scene 0.
        Load(1);
        Do("tap LevelManager.backToModePanel");
        Assert.True(Find<LevelManager>().ModePanel.activeSelf);
        Do("tap LevelManager.back");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LevelSelect_LockedLevelsAndModes()
    {
        // music set to 1 is expected to switch off the camera's audio source. With no Level keys
        // saved, the third button, index 2, is locked and mode 2 stays shut when tapped.
        PlayerPrefs.SetInt("music", 1);
        Load(1);
        var manager = Find<LevelManager>();
        Assert.False(Named("MainCamera").GetComponent<AudioSource>().enabled);
        Assert.False(manager.levelButtons[2].interactable);
        Assert.Equal("lock", manager.levelButtons[2].transform.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.True(manager.Mode2LockImage.gameObject.activeSelf);
        Do("tap LevelManager.OnMode2");
        Assert.False(manager.Mode2.activeSelf);
        Assert.True(manager.ModePanel.activeSelf);

        // Level6 opens the sixth button, index 5, and mode 2, and the load records clearFirstM as
        // 1 while mode 3 stays locked. Opening mode 2 makes its panel the scroll view's content.
        PlayerPrefs.SetInt("Level6", 1);
        Load(1);
        manager = Find<LevelManager>();
        Assert.True(manager.levelButtons[5].interactable);
        Assert.Equal("unlock", manager.levelButtons[5].transform.GetChild(0).GetComponent<Image>().sprite.name);
        Assert.False(manager.Mode2LockImage.gameObject.activeSelf);
        Assert.True(manager.Mode3LockImage.gameObject.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("clearFirstM"));
        Do("tap LevelManager.OnMode2");
        Assert.True(manager.Mode2.activeSelf);
        Assert.Same(manager.Mode2.GetComponent<RectTransform>(), manager.ParentPanel.GetComponent<ScrollRect>().content);
        Do("tap LevelManager.OnMode3");
        Assert.False(manager.Mode3.activeSelf);

        // A mode 2 level goes on to scene 3.
        Do("tap LevelManager.OnLevelClick 12", "tap LevelManager.OnPlay", "tap Loading.OnSkip", "wait 3.1");
        Assert.Equal(3, Application.loadedLevel);

        // unlock_modes alone opens mode 3, even with Level6 cleared back to 0.
        PlayerPrefs.SetInt("Level6", 0);
        PlayerPrefs.SetInt("unlock_modes", 1);
        Load(1);
        Do("tap LevelManager.OnMode3");
        Assert.True(Find<LevelManager>().Mode3.activeSelf);
    }

    [Fact]
    public void Loading_AFreeMedikitWithAnAdThenTheLevel()
    {
        // With ads allowed, the loading scene opens its reward panel and holds, so scene 2 is
        // still loaded four seconds later.
        Loading.leveltoload = 4;
        Load(2);
        var loading = Find<Loading>();
        Assert.True(loading.rewardPanel.activeSelf);
        Do("wait 4");
        Assert.Equal(2, Application.loadedLevel);

        // The free medikit saves one medikit, writes the interstitial message and closes the
        // panel. The countdown then takes about three seconds: scene 2 is still loaded at 2.9 s
        // and scene 4 at 3.1 s.
        var log = Logged(() => Do("tap Loading.OnFreeMedikit"));
        Assert.Equal(1, PlayerPrefs.GetInt("medikit"));
        Assert.Contains("StartApp interstitial shown", log);
        Assert.False(loading.rewardPanel.activeSelf);
        Do("wait 2.9");
        Assert.Equal(2, Application.loadedLevel);
        Do("wait 0.2");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void Loading_NoAdsOrNoLevel()
    {
        // With remove_ads set, the free medikit tap grants nothing and no ad line is logged.
        // leveltoload 3 is the scene reached after the wait.
        PlayerPrefs.SetInt("remove_ads", 1);
        Loading.leveltoload = 3;
        Load(2);
        var log = Logged(() => Do("tap Loading.OnFreeMedikit", "wait 3.1"));
        Assert.Equal(0, PlayerPrefs.GetInt("medikit"));
        Assert.DoesNotContain("ad:", log);
        Assert.Equal(3, Application.loadedLevel);

        // leveltoload 0 sends the loading scene back to scene 0. Time scale and volume are zeroed
        // first to show that loading sets both back to 1. With ads allowed again, the interstitial
        // is written during the load itself, yet the reward panel stays hidden.
        PlayerPrefs.SetInt("remove_ads", 0);
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Loading.leveltoload = 0;
        log = Logged(() => Load(2));
        Assert.False(Find<Loading>().rewardPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.Contains("StartApp interstitial shown", log);
        Do("wait 3.1");
        Assert.Equal(0, Application.loadedLevel);
    }
}
