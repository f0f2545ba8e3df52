using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// PluginController.Instance and PlayerPrefs are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the engine's part for a test, as the start does: a started PluginController with the
/// start's inspector values, whose ad events and Debug.Log lines from then on are recorded, and
/// which is destroyed at the end.
/// </summary>
sealed class Plugin : IDisposable
{
    public readonly PluginController Controller = new PluginController
    {
        AdsBanner = "banner-unit",
        AdsInterstitial = "interstitial-unit",
        AdsRewards = new List<string> { "reward-game-over-unit", "reward-free-spin-unit" },
        InappAndroidCodes = new List<string> { "remove_ads", "crystal_pack" },
    };
    public readonly List<string> AdEvents = new List<string>();
    readonly StringWriter _log = new StringWriter();
    readonly TextWriter _console = Console.Out;

    public Plugin()
    {
        Wake(Controller);
        Run(Controller, "Start");
        Controller.EventListenser += (type, value) => AdEvents.Add(type + " " + value);
        Console.SetOut(_log);
    }

    /// <summary>
    /// What Debug.Log printed since the last call.
    /// </summary>
    public string TakeLog()
    {
        string log = _log.ToString();
        _log.GetStringBuilder().Clear();
        return log;
    }

    public static void Wake(PluginController pluginController)
    {
        Run(pluginController, "Awake");
    }

    static void Run(PluginController pluginController, string message)
    {
        typeof(PluginController).GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(pluginController, null);
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(Controller);
        Console.SetOut(_console);
        PlayerPrefs.SetInt("RemoveAds", 0);
    }
}
