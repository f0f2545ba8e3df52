/*
 * A MonoBehaviour singleton that owns the ad, game-centre, Firebase and in-app purchase wrappers
 * and relays their callbacks. Awake keeps the first instance in a static field, and Start marks it
 * persistent and runs Setup once. Setup subscribes StaticScriptor's two handlers to this class's
 * events, builds the banner, interstitial and reward ads, requests their first loads and registers
 * itself as their listener. Ad callbacks are passed on unchanged to EventListenser. Purchase
 * callbacks have their product ID turned into an index in InappAndroidCodes before InappListenser
 * is raised. OnDestroy detaches and tears down the three ads and clears the singleton.
 */
using System.Collections.Generic;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plugin controller.
/// </summary>
public class PluginController : MonoBehaviour, IGoogleAdsCallback, IInappPurchaseCallback
{
    static PluginController _pluginController;
    /// <summary>
    /// Stops Setup from running twice and tells OnDestroy whether the ad objects were ever created.
    /// </summary>
    bool _bSetuped = false;

    /// <summary>
    /// The game code
    /// </summary>
    [Header("Game Config")]
    public string GameCode = "EXAMPLE";
    /// <summary>
    /// Gets the google ads banner.
    /// </summary>
    /// <value>The google ads banner.</value>
    [Header("GoogleAds Banner")]
    public string AdsBanner;
    /// <summary>
    /// Passed together with AdsBanner and bannerPosition to the banner constructor in Setup.
    /// </summary>
    public GoogleAdsBannerType bannerType;
    [HideInInspector]
    public GoogleAdsBanner GoogleAdsBanner { get; set; }
    /// <summary>
    /// The banner position.
    /// </summary>
    public GoogleAdsBannerPosition bannerPosition = GoogleAdsBannerPosition.CENTER_TOP;
    /// <summary>
    /// Gets the google ads interstitial.
    /// </summary>
    /// <value>The google ads interstitial.</value>
    [Header("GoogleAds Interstitial")]
    public string AdsInterstitial;
    /// <summary>
    /// Set only in Setup, so it is null until Start has run on the live instance.
    /// </summary>
    public GoogleAdsInterstitial GoogleAdsInterstitial { get; set; }
    /// <summary>
    /// Gets the google ads reward.
    /// </summary>
    /// <value>The google ads reward.</value>
    [Header("GoogleAds Reward")]
    public List<string> AdsRewards;
    /// <summary>
    /// Also created in Setup; its first load is requested with argument 0.
    /// </summary>
    public GoogleAdsReward GoogleAdsReward { get; set; }
    /// <summary>
    /// Created in Setup without a listener, unlike the ads and the purchase control.
    /// </summary>
    public FirebaseControl FirebaseControl { get; set; }

    [Header("GameCenter Android")]
    public List<string> LeaderboardAndroidCodes;
    public List<string> AchievementAndroidCodes;
    [Header("GameCenter IOS")]
    public List<string> LeaderboardIOSCodes;
    public List<string> AchievementIOSCodes;
    public GameCenterControl GameCenterControl { get; set; }

    [Header("InappPurchase Android")]
    public List<string> InappAndroidCodes;
    [Header("InappPurchase IOS")]
    public List<string> InappIOSCodes;
    public InappPurchaseControl InappPurchaseControl { get; set; }

    /**
     * Get singleton for plugin.
     **/
    public static PluginController Instance
    {
        get
        {
            // Null before any instance has run Awake and after the set-up instance has been
            // destroyed.
            return _pluginController;
        }
    }

    /// <summary>
    /// Awake this instance.
    /// </summary>
    void Awake()
    {
        // Only the first instance to wake becomes the singleton.
        if (_pluginController == null)
        {
            _pluginController = this;
        }
        else
        {
            // Only this component is destroyed, not its game object.
            Destroy(this);
        }
    }

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        // Keeps the object alive across scene loads so the plugins and their listeners persist.
        DontDestroyOnLoad(this);
        Setup();
    }

    /// <summary>
    /// Setup this instance.
    /// </summary>
    void Setup()
    {
        if (_bSetuped)
        {
            return;
        }
        _bSetuped = true;

        // Subscribed once, behind the guard, so StaticScriptor's handlers are never attached
        // twice.
        EventListenser += StaticScriptor.ExcecuteActionMainThread_Ads;
        InappListenser += StaticScriptor.ExcecuteActionMainThread_Inapp;

        //Google Ads
        GoogleAdsBanner = new GoogleAdsBanner(AdsBanner, bannerType, bannerPosition);
        GoogleAdsBanner.SetListenser(this);
        // Each ad starts loading right away, so one may be ready before the first scene asks for
        // it.
        GoogleAdsBanner.RequestAds();
        GoogleAdsInterstitial = new GoogleAdsInterstitial(AdsInterstitial);
        GoogleAdsInterstitial.SetListenser(this);
        GoogleAdsInterstitial.RequestAds();
        GoogleAdsReward = new GoogleAdsReward();
        GoogleAdsReward.SetListenser(this);
        // 0 is the same slot StaticScriptor names REWARD_IN_GAME_OVER.
        GoogleAdsReward.RequestAds(0);

        GameCenterControl = new GameCenterControl();
        FirebaseControl = new FirebaseControl();
        InappPurchaseControl = new InappPurchaseControl();
        // Purchase results come back through IInappPurchaseCallback.OnInappPurchaseCallback below.
        InappPurchaseControl.SetListenser(this);
    }

    /// <summary>
    /// Raises the destroy event.
    /// </summary>
    void OnDestroy()
    {
        // An instance that never ran Setup, such as a duplicate removed in Awake, returns here, so
        // it does not null out the live singleton.
        if (!_bSetuped)
        {
            return;
        }
        // Each ad's listener is cleared before its OnDestroy is called.
        GoogleAdsBanner.SetListenser(null);
        GoogleAdsBanner.OnDestroy();
        GoogleAdsInterstitial.SetListenser(null);
        GoogleAdsInterstitial.OnDestroy();
        GoogleAdsReward.SetListenser(null);
        GoogleAdsReward.OnDestroy();

        _pluginController = null;
    }

    /// <summary>
    /// Raised for every google ads callback.
    /// </summary>
    public event OnGoogleAdsCallbackDelegate EventListenser;
    public delegate void OnGoogleAdsCallbackDelegate(GoogleAdsCallbackType type, double value);

    /// <summary>
    /// Raised when an inapp purchase succeeds or fails.
    /// </summary>
    public event OnInappPurchaseCallbackDelegate InappListenser;
    /// <summary>
    /// For purchases, value carries the product's list index as a decimal string.
    /// </summary>
    public delegate void OnInappPurchaseCallbackDelegate(InappPurchaseCallbackType type, string value);

    /// <summary>
    /// Raises the google ads callback event.
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="value">Value.</param>
    void IGoogleAdsCallback.OnGoogleAdsCallback(GoogleAdsCallbackType type, double value)
    {
        // The event is null when nothing is subscribed; invoking it then would throw.
        if (EventListenser != null)
        {
            EventListenser(type, value);
        }
        switch (type)
        {
            case GoogleAdsCallbackType.BANNER_LOADED:
                break;
            case GoogleAdsCallbackType.BANNER_LOAD_FAILED:
                break;
            case GoogleAdsCallbackType.BANNER_OPENED:
                break;
            case GoogleAdsCallbackType.BANNER_CLOSED:
                 break;
            case GoogleAdsCallbackType.BANNER_LEFTAPPLICATION:
                break;
            case GoogleAdsCallbackType.INTERS_LOADED:
                break;
            case GoogleAdsCallbackType.INTERS_LOAD_FAILED:
                break;
            case GoogleAdsCallbackType.INTERS_OPENED:
                break;
            case GoogleAdsCallbackType.INTERS_CLOSED:
                break;
            case GoogleAdsCallbackType.INTERS_LEFTAPPLICATION:
                break;
            case GoogleAdsCallbackType.REWARD_LOADED:
                break;
            case GoogleAdsCallbackType.REWARD_LOAD_FAILED:
                break;
            case GoogleAdsCallbackType.REWARD_OPENED:
                break;
            case GoogleAdsCallbackType.REWARD_STARTED:
                break;
            case GoogleAdsCallbackType.REWARD_CLOSED:
                break;
            case GoogleAdsCallbackType.REWARD_GET_AMOUNT:
                break;
            case GoogleAdsCallbackType.REWARD_LEFTAPPLICATION:
                break;
        }
    }

    /// <summary>
    /// Raises the inapp purchase callback event.
    /// </summary>
    /// <param name="type">Type.</param>
    /// <param name="value">Value.</param>
    void IInappPurchaseCallback.OnInappPurchaseCallback(InappPurchaseCallbackType type, string value)
    {
        // Only the buy results are passed on; the init results are ignored.
        switch (type)
        {
            case InappPurchaseCallbackType.INAPP_BUY_SUCCESS:
                // value here is the store's product ID, not yet an index.
                BuyInappListenser(true, value);
                break;
            case InappPurchaseCallbackType.INAPP_BUY_FAILED:
                BuyInappListenser(false, value);
                break;
            case InappPurchaseCallbackType.INAPP_INIT_SUCCESS:
                break;
            case InappPurchaseCallbackType.INAPP_INIT_FAILED:
                break;
        }
    }

    /// <summary>
    /// Buies the inapp purchase.
    /// </summary>
    /// <param name="iType">I type.</param>
    public void BuyInappPurchase(int iType)
    {
        // Indexes at or past the end of the list are ignored, as is a call made before Setup
        // created the control.
        if (InappPurchaseControl != null && InappAndroidCodes.Count > iType)
        {
            InappPurchaseControl.BuyProductID(InappAndroidCodes[iType]);
        }
    }
    /// <summary>
    /// Buies the inapp listenser.
    /// </summary>
    /// <param name="success">If set to <c>true</c> success.</param>
    /// <param name="value">Value.</param>
    public void BuyInappListenser(bool success, string value)
    {
        // IndexOf gives -1 for an ID not in the list, and then no event is raised. With codes
        // {"a","b"} and value "b", iType is 1.
        int iType = InappAndroidCodes.IndexOf(value);
        if(iType != -1 && InappListenser != null)
        {
            if(success == true)
            {
                // Formats the index as text, for example "1", which StaticScriptor parses back
                // with int.Parse.
                InappListenser(InappPurchaseCallbackType.INAPP_BUY_SUCCESS, string.Format("{0}", iType));
            }
            else
            {
                InappListenser(InappPurchaseCallbackType.INAPP_BUY_FAILED, string.Format("{0}", iType));
            }
        }
    }
}
