/// <summary>
/// Codes shared with the server rules.
/// </summary>
public static class LogicDefine
{
    /// <summary>
    /// Reward kinds by the server's reward type number (the same numbers as WelriMex.Logic.RewardType).
    /// </summary>
    public enum RewardType
    {
        kGold = 2,
        kEnergy = 4,
        kMonsterCard = 5,
        kItem = 11,
        kEquipment = 12,
    }
}
