/// <summary>
/// What an ad object tells its listener.
/// </summary>
public enum GoogleAdsCallbackType
{
    BANNER_LOADED,
    BANNER_LOAD_FAILED,
    BANNER_OPENED,
    BANNER_CLOSED,
    BANNER_LEFTAPPLICATION,
    INTERS_LOADED,
    INTERS_LOAD_FAILED,
    INTERS_OPENED,
    INTERS_CLOSED,
    INTERS_LEFTAPPLICATION,
    REWARD_LOADED,
    REWARD_LOAD_FAILED,
    REWARD_OPENED,
    REWARD_STARTED,
    REWARD_CLOSED,
    REWARD_GET_AMOUNT,
    REWARD_LEFTAPPLICATION
}

public enum GoogleAdsBannerPosition
{
    CENTER_TOP
}

public enum GoogleAdsBannerType
{
    BANNER
}

/// <summary>
/// Hears the ad objects' events; value is the reward amount for REWARD_GET_AMOUNT.
/// </summary>
public interface IGoogleAdsCallback
{
    void OnGoogleAdsCallback(GoogleAdsCallbackType type, double value);
}
