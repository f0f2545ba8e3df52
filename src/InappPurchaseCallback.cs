/// <summary>
/// What the in-app purchase control tells its listener.
/// </summary>
public enum InappPurchaseCallbackType
{
    INAPP_BUY_SUCCESS,
    INAPP_BUY_FAILED,
    INAPP_INIT_SUCCESS,
    INAPP_INIT_FAILED
}

/// <summary>
/// Hears purchase results; value is the store's product ID.
/// </summary>
public interface IInappPurchaseCallback
{
    void OnInappPurchaseCallback(InappPurchaseCallbackType type, string value);
}
