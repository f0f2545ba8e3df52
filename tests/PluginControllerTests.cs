/*
 * Checks that the first PluginController to wake stays Instance until it is destroyed, and follows
 * a purchase from StaticScriptor through the in-app control back to InappListenser.
 */
using System.Collections.Generic;
using Xunit;

public class PluginControllerTests
{
    [Fact]
    public void TheFirstToWakeIsTheInstanceUntilItIsDestroyed()
    {
        using (var plugin = new Plugin())
        {
            Assert.Same(plugin.Controller, PluginController.Instance);
            // A second controller waking while one is live must leave Instance as it is.
            Plugin.Wake(new PluginController());
            Assert.Same(plugin.Controller, PluginController.Instance);
        }
        Assert.Null(PluginController.Instance);
    }

    [Fact]
    public void APurchaseReachesInappListenserAsTheProductIndex()
    {
        using (var plugin = new Plugin())
        {
            var results = new List<string>();
            plugin.Controller.InappListenser += (type, value) => results.Add(type + " " + value);

            // The listener gets the index passed in, not the product ID, and an unpaid purchase
            // fails.
            StaticScriptor.BuyInappPurchase(1);
            Assert.Equal(new[] { "INAPP_BUY_FAILED 1" }, results);
            Assert.Contains("Refresh: (Inapp) INAPP_BUY_FAILED", plugin.TakeLog());

            plugin.Controller.InappPurchaseControl.PaidForTest = true;
            StaticScriptor.BuyInappPurchase(1);
            // Index 2 must add no result when only two codes are listed.
            StaticScriptor.BuyInappPurchase(2);
            Assert.Equal(new[] { "INAPP_BUY_FAILED 1", "INAPP_BUY_SUCCESS 1" }, results);
        }
    }
}
