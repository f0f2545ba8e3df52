/*
 * Drives StaticScriptor's ad calls through a Plugin, which wakes and starts a PluginController,
 * records each later ad event as "TYPE value" and captures Debug.Log text. Each test checks the
 * events or log lines that follow a scene start, an action or a reward video, with RemoveAds in
 * PlayerPrefs switching ads off.
 */
using UnityEngine;
using Xunit;

public class AdsTests
{
    /// <summary>
    /// GoogleAdsBanner.SetAdsShow prints this line only while a banner is loaded, so seeing it also
    /// proves the banner loaded.
    /// </summary>
    const string SHOWN = "Banner banner-unit shown at CENTER_TOP";
    const string HIDDEN = "Banner banner-unit hidden at CENTER_TOP";

    [Fact]
    public void StartSceneShowsTheBannerInMenusOnlyWhileAdsAreOn()
    {
        using (var plugin = new Plugin())
        {
            StaticScriptor.StartScene(SceneType.SCENE_TYPE_MENU);
            Assert.Contains(SHOWN, plugin.TakeLog());

            StaticScriptor.StartScene(SceneType.SCENE_TYPE_GAME);
            string log = plugin.TakeLog();
            Assert.Contains(HIDDEN, log);
            Assert.DoesNotContain(SHOWN, log);
            // AdEvents starts empty after Start, so these two loads follow the StartScene calls,
            // and every load reports the value 0.
            Assert.Equal(new[] { "BANNER_LOADED 0", "REWARD_LOADED 0" }, plugin.AdEvents);

            // Dispose sets RemoveAds back to 0, so the next test starts with ads on.
            PlayerPrefs.SetInt("RemoveAds", 1);
            StaticScriptor.StartScene(SceneType.SCENE_TYPE_MENU);
            log = plugin.TakeLog();
            Assert.Contains(HIDDEN, log);
            Assert.DoesNotContain(SHOWN, log);
        }
    }

    [Fact]
    public void SendActionShowsAndRequestsAds()
    {
        using (var plugin = new Plugin())
        {
            // Only one reward unit is left, so a request for any slot but 0 fails with
            // REWARD_LOAD_FAILED.
            plugin.Controller.AdsRewards.RemoveAt(1);

            StaticScriptor.SendAction(ActionType.ACTION_TYPE_PAUSE_GAME);
            StaticScriptor.SendAction(ActionType.ACTION_TYPE_RESUME_GAME);
            StaticScriptor.SendAction(ActionType.ACTION_TYPE_REBORN);
            StaticScriptor.SendAction(ActionType.ACTION_TYPE_SPINE_OPEN);
            // An interstitial is shown and closed, then a fresh one is requested; the failed
            // reward load shows that one request asked for the removed slot.
            Assert.Equal(new[] { "INTERS_OPENED 0", "INTERS_CLOSED 0", "INTERS_LOADED 0",
                "REWARD_LOADED 0", "REWARD_LOAD_FAILED 0" }, plugin.AdEvents);

            plugin.AdEvents.Clear();
            PlayerPrefs.SetInt("RemoveAds", 1);
            StaticScriptor.SendAction(ActionType.ACTION_TYPE_PAUSE_GAME);
            // With RemoveAds on, a pause must give no ad event at all.
            Assert.Empty(plugin.AdEvents);
        }
    }

    [Fact]
    public void ARewardedVideoGivesItsAmountOnce()
    {
        using (var plugin = new Plugin())
        {
            StaticScriptor.PreloadRewardVideo();
            Assert.True(StaticScriptor.IsRewardVideoCanPlay());

            StaticScriptor.ShowRewardVideo();
            Assert.Contains("REWARD_GET_AMOUNT 1", plugin.AdEvents);
            Assert.Contains("Refresh: (Ads) REWARD_GET_AMOUNT", plugin.TakeLog());
            // Showing uses the video up, so it cannot play again until it is preloaded.
            Assert.False(StaticScriptor.IsRewardVideoCanPlay());
        }
    }

    [Fact]
    public void ShowIntertitialShowsNothingWithNoneLoaded()
    {
        using (var plugin = new Plugin())
        {
            // The first call uses up any interstitial loaded at Start, so the second finds none
            // and must report nothing.
            StaticScriptor.ShowIntertitial();
            plugin.AdEvents.Clear();

            StaticScriptor.ShowIntertitial();
            Assert.Empty(plugin.AdEvents);
        }
    }
}
