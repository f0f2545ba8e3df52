/*
 * Checks StaticScriptor's leaderboard, analytics and balance calls. The balance tests need no
 * Plugin and check both the PlayerPrefs total and the values each ReactiveProperty pushes.
 */
using System;
using System.Collections.Generic;
using R3;
using Xunit;

public class StaticScriptorTests
{
    [Fact]
    public void ShowLeaderboardShowsTheScoreSetOnIt()
    {
        using (var plugin = new Plugin())
        {
            StaticScriptor.SetLeaderboard("high_score", 42);
            StaticScriptor.ShowLeaderboard("high_score");
            Assert.Contains("Leaderboard high_score: best score 42", plugin.TakeLog());
        }
    }

    [Fact]
    public void SendEventToFirebaseLogsTheEvent()
    {
        using (var plugin = new Plugin())
        {
            StaticScriptor.SendEventToFirebase("level_complete");
            Assert.Contains("Firebase event: level_complete", plugin.TakeLog());
        }
    }

    [Fact]
    public void AddGoldSpendsOnlyWhatTheBalanceHolds()
    {
        // PlayerPrefs lives for the whole run, so the balance is reset first.
        Constants.SetGold(0);
        CheckBalance(StaticScriptor.AddGold, Constants.GetGold, Constants.lastCoin);
    }

    [Fact]
    public void AddCrytalSpendsOnlyWhatTheBalanceHolds()
    {
        Constants.SetCrystal(0);
        CheckBalance(StaticScriptor.AddCrytal, Constants.GetCrystal, Constants.lastCrystal);
    }

    static void CheckBalance(Func<int, bool> add, Func<int> balance, ReactiveProperty<int> last)
    {
        var seen = new List<int>();
        using (last.Subscribe(seen.Add))
        {
            // Subscribing pushes the current value at once, and that value is dropped here.
            seen.Clear();
            Assert.True(add(10));
            Assert.Equal(10, balance());
            Assert.True(add(-4));
            // Spending 7 from a balance of 6 must fail and leave the balance unchanged.
            Assert.False(add(-7));
            Assert.Equal(6, balance());
            Assert.True(add(-6));
            Assert.Equal(0, balance());
        }
        // Only adds that succeed push a value: 10, then 10 - 4 = 6, then 6 - 6 = 0.
        Assert.Equal(new[] { 10, 6, 0 }, seen);
    }
}
