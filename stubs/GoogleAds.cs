// Stand-in for the Google Mobile Ads plugin and its ad network, which are not on this machine and
// are not rebuilt: a request for a non-empty ad unit loads at once, an empty one fails, and showing
// a loaded ad tells the listener what a real one would.
using UnityEngine;

/// <summary>
/// What the three ad objects share: the listener and whether an ad is loaded.
/// </summary>
public abstract class GoogleAdsStandIn
{
    IGoogleAdsCallback _listener;
    protected bool loaded;

    /// <summary>
    /// null stops the callbacks.
    /// </summary>
    public void SetListenser(IGoogleAdsCallback listener)
    {
        _listener = listener;
    }

    /// <summary>
    /// Drops the ad.
    /// </summary>
    public void OnDestroy()
    {
        loaded = false;
    }

    protected void Load(string adUnitId, GoogleAdsCallbackType success, GoogleAdsCallbackType failure)
    {
        loaded = !string.IsNullOrEmpty(adUnitId);
        Callback(loaded ? success : failure, 0);
    }

    protected void Callback(GoogleAdsCallbackType type, double value)
    {
        if (_listener != null)
        {
            _listener.OnGoogleAdsCallback(type, value);
        }
    }
}

public class GoogleAdsBanner : GoogleAdsStandIn
{
    readonly string _adUnitId;
    readonly GoogleAdsBannerPosition _position;

    public GoogleAdsBanner(string adUnitId, GoogleAdsBannerType type, GoogleAdsBannerPosition position)
    {
        _adUnitId = adUnitId;
        _position = position;
    }

    public void RequestAds()
    {
        Load(_adUnitId, GoogleAdsCallbackType.BANNER_LOADED, GoogleAdsCallbackType.BANNER_LOAD_FAILED);
    }

    public void SetAdsShow(bool show)
    {
        if (loaded)
        {
            Debug.Log(string.Format("Banner {0} {1} at {2}", _adUnitId, show ? "shown" : "hidden", _position));
        }
    }
}

public class GoogleAdsInterstitial : GoogleAdsStandIn
{
    readonly string _adUnitId;

    public GoogleAdsInterstitial(string adUnitId)
    {
        _adUnitId = adUnitId;
    }

    public void RequestAds()
    {
        Load(_adUnitId, GoogleAdsCallbackType.INTERS_LOADED, GoogleAdsCallbackType.INTERS_LOAD_FAILED);
    }

    public bool IsRewardCanShow()
    {
        return loaded;
    }

    /// <summary>
    /// Shows the loaded ad, which is used up until it is requested again.
    /// </summary>
    public void SetAdsShow()
    {
        if (loaded)
        {
            loaded = false;
            Callback(GoogleAdsCallbackType.INTERS_OPENED, 0);
            Callback(GoogleAdsCallbackType.INTERS_CLOSED, 0);
        }
    }
}

public class GoogleAdsReward : GoogleAdsStandIn
{
    /// <summary>
    /// The slot's ad unit comes from PluginController.Instance.AdsRewards; a slot with no entry
    /// fails.
    /// </summary>
    public void RequestAds(int slot)
    {
        var adUnits = PluginController.Instance.AdsRewards;
        string adUnitId = slot >= 0 && slot < adUnits.Count ? adUnits[slot] : null;
        Load(adUnitId, GoogleAdsCallbackType.REWARD_LOADED, GoogleAdsCallbackType.REWARD_LOAD_FAILED);
    }

    public bool IsRewardCanShow()
    {
        return loaded;
    }

    /// <summary>
    /// Plays the loaded video to its end and grants a reward of 1; it is used up until it is
    /// requested again.
    /// </summary>
    public void SetAdsShow()
    {
        if (loaded)
        {
            loaded = false;
            Callback(GoogleAdsCallbackType.REWARD_OPENED, 0);
            Callback(GoogleAdsCallbackType.REWARD_STARTED, 0);
            Callback(GoogleAdsCallbackType.REWARD_GET_AMOUNT, 1);
            Callback(GoogleAdsCallbackType.REWARD_CLOSED, 0);
        }
    }
}
