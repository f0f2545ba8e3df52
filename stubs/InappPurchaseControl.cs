// Stand-in for the store's billing (Google Play billing), which is not on this machine and is not
// rebuilt: every purchase answers unpaid.
public class InappPurchaseControl
{
    /// <summary>
    /// Only a test's own call sets this, to make purchases answer paid.
    /// </summary>
    public bool PaidForTest = false;

    IInappPurchaseCallback _listener;

    public void SetListenser(IInappPurchaseCallback listener)
    {
        _listener = listener;
    }

    public void BuyProductID(string productId)
    {
        if (_listener != null)
        {
            _listener.OnInappPurchaseCallback(PaidForTest ? InappPurchaseCallbackType.INAPP_BUY_SUCCESS
                : InappPurchaseCallbackType.INAPP_BUY_FAILED, productId);
        }
    }
}
