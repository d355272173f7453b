// Stand-in for the game's ranking server, which is not here: an in-process store of rows per
// stage. RankManager reads a stage's rows; the host posts the rows other players would have.
using System.Collections.Generic;
using System.Linq;

public class RankRow
{
    public string UserId;
    public int Score;
    /// <summary>"nation/nickname/character"</summary>
    public string UserInform;
    public string Nickname;
}

public static class RankServer
{
    static readonly Dictionary<int, List<RankRow>> stages = new Dictionary<int, List<RankRow>>();

    internal static void reset() { stages.Clear(); }

    /// <summary>Stores a player's row for a stage, replacing that player's earlier row.</summary>
    public static void PostScore(int stage, string userId, int score, string userInform, string nickname)
    {
        if (!stages.TryGetValue(stage, out var rows)) stages[stage] = rows = new List<RankRow>();
        rows.RemoveAll(r => r.UserId == userId);
        rows.Add(new RankRow { UserId = userId, Score = score, UserInform = userInform, Nickname = nickname });
    }

    public static List<RankRow> GetRanking(int stage)
    {
        return stages.TryGetValue(stage, out var rows) ? rows.ToList() : new List<RankRow>();
    }
}
