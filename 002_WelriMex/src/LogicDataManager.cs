/*
 * Builds one storage object per game data table when the singleton initializes and exposes each
 * through a property with a private setter. Other code reaches a table as
 * LogicDataManager.Instance plus the storage property, as SkillActive and UIBlackMarket do. The
 * string bag storage gets its own folder prefix, and every table storage gets the shared data
 * prefix. Nothing here loads lazily, so the cost of reading every table is paid inside Initialize.
 * Each property stays null until Initialize has run.
 */
using PelbeLor.Library;
using WelriMex.Logic;

/// <summary>
/// Holds the game's data tables. Each storage reads its plist when it is made: the string bag from
/// StringBag/, the tables from the "Data" bundle (Resources/Data).
/// </summary>
public class LogicDataManager : TMonoSingleton<LogicDataManager>
{
    /// <summary>
    /// Prefix handed to the string bag storage only, kept apart from the table prefix below.
    /// </summary>
    private const string m_kStringBagPath = "StringBag/";
    /// <summary>
    /// Prefix shared by every table storage; changing it moves all of them at once but leaves the
    /// string bag where it is.
    /// </summary>
    private const string m_kDataPath = "Data/";

    /// <summary>
    /// Only Initialize assigns these, so a caller that reads one before Initialize has run gets
    /// null.
    /// </summary>
    public StringBagStorage StringBagStorage { get; private set; }
    public AccountDataStorage AccountDataStorage { get; private set; }
    public GlobalValueDataStorage GlobalValueDataStorage { get; private set; }
    public GuildValueDataStorage GuildValueDataStorage { get; private set; }
    public GuildDataStorage GuildDataStorage { get; private set; }
    public GuildEmblemDataStorage GuildEmblemDataStorage { get; private set; }
    public GuildSkillDataStorage GuildSkillDataStorage { get; private set; }
    public BattleStoryDataStorage BattleStoryDataStorage { get; private set; }
    public BattleDayOfWeekDataStorage BattleDayOfWeekDataStorage { get; private set; }
    public BattleFieldRaidDataStorage BattleFieldRaidDataStorage { get; private set; }
    public BattleGuildRaidDataStorage BattleGuildRaidDataStorage { get; private set; }
    public BattleWeekDataStorage BattleWeekDataStorage { get; private set; }
    public ChapterPositionDataStorage ChapterPositionDataStorage { get; private set; }
    public CharacterDataStorage CharacterDataStorage { get; private set; }
    public ContentsRankDataStorage ContentsRankDataStorage { get; private set; }
    public PackageTableDataStorage PackageTableDataStorage { get; private set; }
    public CraftDataStorage CraftDataStorage { get; private set; }
    public EffectDataStorage EffectDataStorage { get; private set; }
    public ItemDataStorage ItemDataStorage { get; private set; }
    public EquipmentDataStorage EquipmentDataStorage { get; private set; }
    public EquipAbilityDataStorage EquipAbilityDataStorage { get; private set; }
    public CreatureBatchSetDataStorage CreatureBatchSetDataStorage { get; private set; }
    public CreaturePropertiesStorage CreaturePropertiesStorage { get; private set; }
    public DownloadStoryTellingDataStorage DownloadStoryTellingDataStorage { get; private set; }
    public ExploreDataStorage ExploreDataStorage { get; private set; }
    public ExploreQuestDataStorage ExploreQuestDataStorage { get; private set; }
    public IAPDataStorage IAPDataStorage { get; private set; }
    public ProductDataStorage ProductDataStorage { get; private set; }
    public VipDataStorage VipDataStorage { get; private set; }
    public MonsterDataStorage MonsterDataStorage { get; private set; }
    public MonsterCardDataStorage MonsterCardDataStorage { get; private set; }
    public MonsterCardStatusDataStorage MonsterCardStatusDataStorage { get; private set; }
    public SkillActiveDataStorage SkillActiveDataStorage { get; private set; }
    public SkillLeaderDataStorage SkillLeaderDataStorage { get; private set; }
    public SkillPassiveDataStorage SkillPassiveDataStorage { get; private set; }
    public SlotMachineStoryDataStorage SlotMachineStoryDataStorage { get; private set; }
    public SpinboardDataStorage SpinboardDataStorage { get; private set; }
    public SceneDataStorage SceneDataStorage { get; private set; }
    public TutorialDataStorage TutorialDataStorage { get; private set; }
    public StoryDataStorage StoryDataStorage { get; private set; }

    /// <summary>
    /// Every storage is built on the calling thread during this call; nothing is deferred to a
    /// later frame.
    /// </summary>
    public override void Initialize()
    {
        // The string bag is built first, and each later assignment builds an independent storage
        // from the same prefix. Calling Initialize again replaces every storage with a newly made
        // one.
        StringBagStorage = new StringBagStorage(m_kStringBagPath);
        // A new table needs both a property above and an assignment here; a property left out of
        // this list stays null.
        AccountDataStorage = new AccountDataStorage(m_kDataPath);
        GlobalValueDataStorage = new GlobalValueDataStorage(m_kDataPath);
        GuildValueDataStorage = new GuildValueDataStorage(m_kDataPath);
        GuildDataStorage = new GuildDataStorage(m_kDataPath);
        GuildEmblemDataStorage = new GuildEmblemDataStorage(m_kDataPath);
        GuildSkillDataStorage = new GuildSkillDataStorage(m_kDataPath);
        BattleStoryDataStorage = new BattleStoryDataStorage(m_kDataPath);
        BattleDayOfWeekDataStorage = new BattleDayOfWeekDataStorage(m_kDataPath);
        BattleFieldRaidDataStorage = new BattleFieldRaidDataStorage(m_kDataPath);
        BattleGuildRaidDataStorage = new BattleGuildRaidDataStorage(m_kDataPath);
        BattleWeekDataStorage = new BattleWeekDataStorage(m_kDataPath);
        ChapterPositionDataStorage = new ChapterPositionDataStorage(m_kDataPath);
        CharacterDataStorage = new CharacterDataStorage(m_kDataPath);
        ContentsRankDataStorage = new ContentsRankDataStorage(m_kDataPath);
        PackageTableDataStorage = new PackageTableDataStorage(m_kDataPath);
        CraftDataStorage = new CraftDataStorage(m_kDataPath);
        EffectDataStorage = new EffectDataStorage(m_kDataPath);
        ItemDataStorage = new ItemDataStorage(m_kDataPath);
        EquipmentDataStorage = new EquipmentDataStorage(m_kDataPath);
        EquipAbilityDataStorage = new EquipAbilityDataStorage(m_kDataPath);
        CreatureBatchSetDataStorage = new CreatureBatchSetDataStorage(m_kDataPath);
        CreaturePropertiesStorage = new CreaturePropertiesStorage(m_kDataPath);
        DownloadStoryTellingDataStorage = new DownloadStoryTellingDataStorage(m_kDataPath);
        ExploreDataStorage = new ExploreDataStorage(m_kDataPath);
        ExploreQuestDataStorage = new ExploreQuestDataStorage(m_kDataPath);
        IAPDataStorage = new IAPDataStorage(m_kDataPath);
        ProductDataStorage = new ProductDataStorage(m_kDataPath);
        VipDataStorage = new VipDataStorage(m_kDataPath);
        MonsterDataStorage = new MonsterDataStorage(m_kDataPath);
        MonsterCardDataStorage = new MonsterCardDataStorage(m_kDataPath);
        MonsterCardStatusDataStorage = new MonsterCardStatusDataStorage(m_kDataPath);
        SkillActiveDataStorage = new SkillActiveDataStorage(m_kDataPath);
        SkillLeaderDataStorage = new SkillLeaderDataStorage(m_kDataPath);
        SkillPassiveDataStorage = new SkillPassiveDataStorage(m_kDataPath);
        SlotMachineStoryDataStorage = new SlotMachineStoryDataStorage(m_kDataPath);
        SpinboardDataStorage = new SpinboardDataStorage(m_kDataPath);
        SceneDataStorage = new SceneDataStorage(m_kDataPath);
        TutorialDataStorage = new TutorialDataStorage(m_kDataPath);
        StoryDataStorage = new StoryDataStorage(m_kDataPath);
    }
}
