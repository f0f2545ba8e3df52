using R3;
using UnityEngine;

/// <summary>
/// The player's balances, kept in PlayerPrefs, and the observed values that carry each new one.
/// </summary>
public static class Constants
{
    const string CRYSTAL_KEY = "Crystal";
    const string GOLD_KEY = "Gold";

    public static ReactiveProperty<int> lastCrystal = new ReactiveProperty<int>(GetCrystal());
    public static ReactiveProperty<int> lastCoin = new ReactiveProperty<int>(GetGold());

    public static int GetCrystal()
    {
        return PlayerPrefs.GetInt(CRYSTAL_KEY, 0);
    }

    public static void SetCrystal(int crystals)
    {
        PlayerPrefs.SetInt(CRYSTAL_KEY, crystals);
    }

    public static int GetGold()
    {
        return PlayerPrefs.GetInt(GOLD_KEY, 0);
    }

    public static void SetGold(int gold)
    {
        PlayerPrefs.SetInt(GOLD_KEY, gold);
    }
}
