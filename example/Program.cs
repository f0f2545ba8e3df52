// The start. Unity is not here, so this does the engine's part and no more: it makes the first
// scene's PluginController with its inspector values, wakes and starts it, and destroys it at quit.
using System.Collections.Generic;
using System.Reflection;

static class Program
{
    static void Main()
    {
        var pluginController = new PluginController
        {
            AdsBanner = "banner-unit",
            AdsInterstitial = "interstitial-unit",
            AdsRewards = new List<string> { "reward-game-over-unit", "reward-free-spin-unit" },
            InappAndroidCodes = new List<string> { "remove_ads", "crystal_pack" },
        };
        Run(pluginController, "Awake");
        Run(pluginController, "Start");

        UnityEngine.Object.Destroy(pluginController);
    }

    /// <summary>
    /// Awake and Start are private, as in any Unity script: the engine finds them by name.
    /// </summary>
    static void Run(PluginController pluginController, string message)
    {
        typeof(PluginController).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(pluginController, null);
    }
}
