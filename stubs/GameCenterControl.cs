// Stand-in for the leaderboard service (Google Play Games, Game Center), which is not on this
// machine and is not rebuilt: it keeps the player's best score on each board for the run and shows
// a board with Debug.Log.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
}

public class GameCenterControl
{
    readonly Dictionary<string, int> _bestScores = new Dictionary<string, int>();

    public void InsertPointLeaderboard(string leaderboard, int point, Action<bool> callback)
    {
        int best;
        if (!_bestScores.TryGetValue(leaderboard, out best) || point > best)
        {
            _bestScores[leaderboard] = point;
        }
        if (callback != null)
        {
            callback(true);
        }
    }

    public void OpenLeaderboard(string leaderboard)
    {
        int best;
        if (_bestScores.TryGetValue(leaderboard, out best))
        {
            Debug.Log(string.Format("Leaderboard {0}: best score {1}", leaderboard, best));
        }
        else
        {
            Debug.Log(string.Format("Leaderboard {0}: no score", leaderboard));
        }
    }
}
