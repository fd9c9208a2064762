/// <summary>
/// Builds the dungeon DungeonManager runs; the infinite dungeon plays by the same rules, one floor
/// (the waves of its DungeonInfo) per run.
/// </summary>
public class DungeonFactory
{
    public static Dungeon CreateNormalDungeon()
    {
        return new Dungeon();
    }

    public static Dungeon CreateInfiniteDungeon()
    {
        return new Dungeon();
    }
}
