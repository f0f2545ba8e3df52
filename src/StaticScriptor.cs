/*
 * Static entry points that the game uses to reach the plugins held by PluginController.Instance
 * and to change its currency. The two ExcecuteActionMainThread handlers are subscribed to
 * PluginController's events during its Setup. The purchase handler parses the index string back
 * and dispatches to InappPurchaseSuccess or InappPurchaseFailed. SendAction and StartScene decide
 * which ads to show, load or hide for each game moment and scene, and skip interstitial and banner
 * display while the RemoveAds PlayerPrefs flag is set. AddCrytal and AddGold update balances
 * through Constants and refuse a spend larger than the balance. The reward, interstitial,
 * leaderboard, purchase and Firebase helpers use Instance without a null check.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Static scriptor.
/// </summary>
public class StaticScriptor
{
    /// <summary>
    /// Excecutes the action main thread inapp.
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="value">Value.</param>
    public static void ExcecuteActionMainThread_Inapp(InappPurchaseCallbackType type, string value)
    {
        Debug.Log(string.Format("Refresh: (Inapp) {0}", type));

        switch (type)
        {
            case InappPurchaseCallbackType.INAPP_BUY_SUCCESS:
                // value is the index text produced by PluginController.BuyInappListenser;
                // non-numeric text would make int.Parse throw.
                InappPurchaseSuccess(int.Parse(value));
                break;
            case InappPurchaseCallbackType.INAPP_BUY_FAILED:
                InappPurchaseFailed(int.Parse(value));
                break;
        }
    }

    /// <summary>
    /// Excecutes the action main thread ads.
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="value">Value.</param>
    public static void ExcecuteActionMainThread_Ads(GoogleAdsCallbackType type, double value)
    {
        Debug.Log(string.Format("Refresh: (Ads) {0}", type));

        switch (type)
        {
            case GoogleAdsCallbackType.INTERS_CLOSED:
                break;
            case GoogleAdsCallbackType.REWARD_GET_AMOUNT:
                if (value > 0)
                {

                }
                break;
            case GoogleAdsCallbackType.REWARD_CLOSED:
                break;
        }
    }

    /// <summary>
    /// Sends the action.
    /// </summary>
    /// <param name="actionType">Action type.</param>
    public static void SendAction(ActionType actionType)
    {
        // Quietly does nothing before the controller has woken.
        if (PluginController.Instance == null)
        {
            return;
        }
        switch (actionType)
        {
            case ActionType.ACTION_TYPE_PAUSE_GAME:
                // Pausing and ending the game show the interstitial directly, without the
                // readiness check that ShowIntertitial makes.
                if (!IsRemovedAds())
                {
                    PluginController.Instance.GoogleAdsInterstitial.SetAdsShow();
                }
                break;
            case ActionType.ACTION_TYPE_RESUME_GAME:
                if (!IsRemovedAds())
                {
                    // Resuming requests a fresh interstitial, so one is loading for the next pause
                    // or game end.
                    PluginController.Instance.GoogleAdsInterstitial.RequestAds();
                }
                break;
            case ActionType.ACTION_TYPE_END_GAME:
                if (!IsRemovedAds())
                {
                    PluginController.Instance.GoogleAdsInterstitial.SetAdsShow();
                }
                break;
            case ActionType.ACTION_TYPE_REBORN:
                // The argument picks the reward slot; the two constants are declared below.
                PluginController.Instance.GoogleAdsReward.RequestAds(REWARD_IN_GAME_OVER);
                break;
            case ActionType.ACTION_TYPE_SPINE_OPEN:
                PluginController.Instance.GoogleAdsReward.RequestAds(REWARD_IN_GET_FREE_SPWELL);
                break;
        }
    }

    /// <summary>
    /// Slot numbers passed to GoogleAdsReward.RequestAds; slot 0 is also requested once during
    /// PluginController.Setup.
    /// </summary>
    static readonly int REWARD_IN_GET_FREE_SPWELL = 1;
    static readonly int REWARD_IN_GAME_OVER = 0;

    /// <summary>
    /// Determines if is removed ads.
    /// </summary>
    /// <returns><c>true</c> if is removed ads; otherwise, <c>false</c>.</returns>
    static bool IsRemovedAds()
    {
        // A missing key reads as 0, so ads stay on until the flag is set to any non-zero value.
        return PlayerPrefs.GetInt("RemoveAds", 0) != 0;
    }
    /// <summary>
    /// Removes the ads.
    /// </summary>
    public static void RemoveAds()
    {
        if (PluginController.Instance == null)
        {
            return;
        }

        // Shows the banner while the flag is clear and hides it once the flag is set.
        if (!IsRemovedAds())
        {
            PluginController.Instance.GoogleAdsBanner.SetAdsShow(true);
        }
        else
        {
            PluginController.Instance.GoogleAdsBanner.SetAdsShow(false);
        }
    }
    /// <summary>
    /// Starts the scene.
    /// </summary>
    /// <param name="sceneType">Scene type.</param>
    public static void StartScene(SceneType sceneType)
    {
        if (PluginController.Instance == null)
        {
            return;
        }

        // Every case except SCENE_TYPE_GAME, along with any value not listed, falls through to
        // RemoveAds below. In a menu with the flag clear, the banner is loaded and shown, and
        // RemoveAds shows it again. With the flag set, the load is skipped and RemoveAds hides it.
        switch (sceneType)
        {
            case SceneType.SCENE_TYPE_SPLASH:
            case SceneType.SCENE_TYPE_LEVEL:
            case SceneType.SCENE_TYPE_MENU:
            case SceneType.SCENE_TYPE_LOBBY:
                if (!IsRemovedAds())
                {
                    PluginController.Instance.GoogleAdsBanner.RequestAds();
                    PluginController.Instance.GoogleAdsBanner.SetAdsShow(true);
                }
                break;
            case SceneType.SCENE_TYPE_LOADING:
                break;
            case SceneType.SCENE_TYPE_GAME:
            PluginController.Instance.GoogleAdsBanner.SetAdsShow(false);
                PluginController.Instance.GoogleAdsReward.RequestAds(REWARD_IN_GAME_OVER);
                // Returning skips RemoveAds, so the banner stays hidden in the game scene even
                // when the flag is clear.
                return;
        }
        RemoveAds();
    }

    /// <summary>
    /// A negative amount is a spend, allowed only up to the balance. With a balance of 10, -4
    /// stores 6 and returns true, while -15 changes nothing and returns false. Positive amounts are
    /// always added. lastCrystal receives the new total before SetCrystal stores it.
    /// </summary>
    public static bool AddCrytal(int iCrytals)
    {
        int crystals = Constants.GetCrystal();
        if (iCrytals < 0)
        {
            if (crystals >= Mathf.Abs(iCrytals))
            {
                Constants.lastCrystal.Value = crystals + iCrytals;
                Constants.SetCrystal(crystals + iCrytals);
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            Constants.lastCrystal.Value = crystals + iCrytals;
            Constants.SetCrystal(crystals + iCrytals);
            return true;
        }

    }

    /// <summary>
    /// Same rules as AddCrytal, applied to gold and lastCoin.
    /// </summary>
    public static bool AddGold(int iGold)
    {
        int gold = Constants.GetGold();
        if (iGold < 0)
        {
            if (gold >= Mathf.Abs(iGold))
            {
                Constants.lastCoin.Value = gold + iGold;
                Constants.SetGold(gold + iGold);
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            Constants.lastCoin.Value = gold + iGold;
            Constants.SetGold(gold + iGold);
            return true;
        }
    }


    /// <summary>
    /// Buies the inapp purchase.
    /// </summary>
    /// <param name="iType">I type.</param>
    public static void BuyInappPurchase(int iType)
    {
        // Dereferences Instance directly, so calling this before the controller wakes throws.
        PluginController.Instance.BuyInappPurchase(iType);
    }
    /// <summary>
    /// Inapps the purchase success.
    /// </summary>
    public static void InappPurchaseSuccess(int iType)
    {
        if (iType >= 0)
        {

        }
    }
    /// <summary>
    /// Inapps the purchase failed.
    /// </summary>
    public static void InappPurchaseFailed(int iType)
    {
        if (iType >= 0)
        {

        }
    }
    public static void PreloadRewardVideo()
    {
        // Preloads into the game-over slot, the same one that SendAction uses for
        // ACTION_TYPE_REBORN.
        PluginController.Instance.GoogleAdsReward.RequestAds(REWARD_IN_GAME_OVER);
    }
    public static bool IsRewardVideoCanPlay()
    {
        return PluginController.Instance.GoogleAdsReward.IsRewardCanShow();
    }
    public static void ShowRewardVideo()
    {
        PluginController.Instance.GoogleAdsReward.SetAdsShow();
    }

    public static void GiveRewardVideoGift(int amount)
    {
        if (amount > 0){

        }
    }

    public static void PreloadIntertitial()
    {
        PluginController.Instance.GoogleAdsInterstitial.RequestAds();
    }
    public static bool IsIntertitialCanPlay()
    {
        // The interstitial's readiness comes from its IsRewardCanShow method.
        return PluginController.Instance.GoogleAdsInterstitial.IsRewardCanShow();
    }
    public static void ShowIntertitial()
    {
        // Showing is skipped while no interstitial is ready.
        if (IsIntertitialCanPlay())
        {
            PluginController.Instance.GoogleAdsInterstitial.SetAdsShow();
        }
    }
    /// <summary>
    /// Sets the leaderboard.
    /// </summary>
    /// <param name="strLeaderboard">String leaderboard.</param>
    /// <param name="point">Point.</param>
    public static void SetLeaderboard(string strLeaderboard, int point)
    {
        // Passes null as the third argument of InsertPointLeaderboard.
        PluginController.Instance.GameCenterControl.InsertPointLeaderboard(strLeaderboard, point, null);
    }
    /// <summary>
    /// Shows the leaderboard.
    /// </summary>
    /// <param name="strLeaderboard">String leaderboard.</param>
    public static void ShowLeaderboard(string strLeaderboard)
    {
        PluginController.Instance.GameCenterControl.OpenLeaderboard(strLeaderboard);
    }
    /// <summary>
    /// Sends the event to firebase.
    /// </summary>
    /// <param name="message">Message.</param>
    public static void SendEventToFirebase(string message)
    {
        // Forwards the text unchanged to the Firebase wrapper.
        PluginController.Instance.FirebaseControl.SendEventMessage(message);
    }
}
