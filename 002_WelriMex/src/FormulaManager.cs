using System.Collections.Generic;
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Game formulas that depend on chance.
/// </summary>
public class FormulaManager : TMonoSingleton<FormulaManager>
{
    /// <summary>
    /// Picks a monster pattern for the life ratio (0..1): only patterns whose life_condition (percent) is
    /// at or above the current life take part, drawn by their weight (Item2). With none, null.
    /// </summary>
    public MonsterPatternData CalculateMonsterPattern(float lifeRatio, List<System.Tuple<MonsterPatternData, int>> patterns)
    {
        float lifePercent = lifeRatio * 100f;
        List<System.Tuple<MonsterPatternData, int>> candidates = patterns.FindAll(p => p.Item1.life_condition >= lifePercent);
        if (candidates.Count == 0)
        {
            return null;
        }

        int total = 0;
        foreach (var candidate in candidates)
        {
            total += candidate.Item2;
        }
        if (total <= 0)
        {
            return candidates[0].Item1;
        }

        int roll = UnityEngine.Random.Range(0, total);
        foreach (var candidate in candidates)
        {
            roll -= candidate.Item2;
            if (roll < 0)
            {
                return candidate.Item1;
            }
        }
        return candidates[candidates.Count - 1].Item1;
    }
}
