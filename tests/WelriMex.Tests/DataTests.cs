using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using WelriMex.Data;
using WelriMex.Logic;
using Xunit;

namespace WelriMex.Tests
{
    // Data files come from 002_WelriMex/Resources; every test starts from a fresh engine (PlayerPrefs, singletons).
    [Collection("Engine")]
    public class DataTests : IDisposable
    {
        private const string m_kStringBagPath = "StringBag/";

        public DataTests()
        {
            EngineLoop.Reset();
            Resources.RootPath = GameHarness.GameResources;
        }

        public void Dispose()
        {
            StringBagStorage.LanguageChanged = null;
            EngineLoop.Reset();
        }

        // The boot strings load from Resources, the language saved is Korean, keys are looked up.
        [Fact]
        public void DefaultStringsLoadInKoreanAndKeysAreLookedUp()
        {
            StringBagStorage storage = new StringBagStorage(m_kStringBagPath);

            Assert.Equal((int)SupportLanguage.kKorean, PlayerPrefs.GetInt("StringBagLanguage"));
            Assert.Equal("로딩 중", storage.GetString("static_loading"));
            Assert.True(storage.ContainsKey("download_story_1"));
            Assert.Equal("String Bag Key Not Found\nno_such_key", storage.GetString("no_such_key"));
            Assert.False(storage.LoadingDone);
        }

        // Every string key the game's code names as a literal (static_… and message_…, outside comments) is in the full string set.
        [Fact]
        public void EveryKeyTheCodeNamesIsInTheStringBag()
        {
            StringBagStorage storage = new StringBagStorage(m_kStringBagPath);
            storage.ChangeLanguage(storage.CurrentSupportedLanguage);
            Regex key = new Regex("(?<!\\[)\"((?:static|message)_[a-z0-9_]+)\"");
            List<string> missing = Directory.EnumerateFiles(Path.Combine(GameHarness.Root, "002_WelriMex", "src"), "*.cs", SearchOption.AllDirectories)
                .SelectMany(File.ReadLines).Where(line => !line.TrimStart().StartsWith("//"))
                .SelectMany(line => key.Matches(line).Select(match => match.Groups[1].Value))
                .Where(name => storage.GetString(name).StartsWith("String Bag Key Not Found")).Distinct().ToList();
            Assert.Empty(missing);
        }

        // A saved language is read and then overwritten, so the bag stays Korean.
        [Fact]
        public void SavedLanguageIsOverwrittenWithKorean()
        {
            PlayerPrefs.SetInt("StringBagLanguage", (int)SupportLanguage.kEnglish);

            StringBagStorage storage = new StringBagStorage(m_kStringBagPath);

            Assert.Equal(SupportLanguage.kKorean, storage.CurrentSupportedLanguage);
            Assert.Equal((int)SupportLanguage.kKorean, PlayerPrefs.GetInt("StringBagLanguage"));
        }

        // The full string set loads from the "stringbag_ko" bundle; only then are table names known.
        [Fact]
        public void ChangeLanguageLoadsTheFullSetFromTheBundle()
        {
            StringBagStorage storage = new StringBagStorage(m_kStringBagPath);
            Assert.False(storage.ContainsKey("monster_card_name_1001"));

            storage.ChangeLanguage(SupportLanguage.kKorean);

            Assert.True(storage.LoadingDone);
            Assert.Equal("망치 고블린", storage.GetString("monster_card_name_1001"));
        }

        // An unsupported language falls back to Korean (Resources path) and LanguageChanged reports it.
        [Fact]
        public void UnsupportedLanguageFallsBackToKoreanAndRaisesLanguageChanged()
        {
            StringBagStorage storage = new StringBagStorage(m_kStringBagPath);
            List<SupportLanguage> changed = new List<SupportLanguage>();
            StringBagStorage.LanguageChanged = language => changed.Add(language);

            storage.ChangeLanguage(SupportLanguage.kJapanese, false);

            Assert.Equal(new[] { SupportLanguage.kKorean }, changed);
            Assert.Equal((int)SupportLanguage.kKorean, PlayerPrefs.GetInt("StringBagLanguage"));
            Assert.Equal("드래곤", storage.GetString("monster_name_3"));
        }

        // A key that is already in the bag (from another file) throws.
        [Fact]
        public void RepeatedStringKeyThrows()
        {
            StringBagStorage storage = new StringBagStorage(m_kStringBagPath);

            Assert.Throws<ArgumentException>(() => storage.Load((PList)"<plist><dict><key>static_loading</key><string>x</string></dict></plist>"));
        }

        // LogicDataManager makes the tables from the shipped files; rows are keyed by int.
        [Fact]
        public void TablesLoadThroughLogicDataManager()
        {
            LogicDataManager manager = LogicDataManager.Instance;

            Assert.Equal(10, manager.AccountDataStorage.MaxLevel);
            Assert.Equal(50, manager.AccountDataStorage.AccountDataDict[1].energy);
            Assert.Equal(300, manager.GlobalValueDataStorage.GlobalValueData.energy_recharge_time);
            Assert.Equal(10, manager.GlobalValueDataStorage.GlobalValueData.blackmarketAddPrice[2][1]);
            Assert.Equal(5, manager.BattleStoryDataStorage.BattleStoryDataDict[1].stageList.Count);
            Assert.Equal("atk_2", manager.MonsterCardDataStorage.MonsterCardDataDict[1001].gradeData[2].atk_table);
            Assert.Contains(new KeyValuePair<UIType, string>(UIType.kMain, "Canvas/UIMain"), manager.SceneDataStorage.SceneDataDict[SceneType.kLoginScene].uiList);
            Assert.Equal("로딩 중", manager.StringBagStorage.GetString("static_loading"));
        }

        // A top-level key that is not an integer throws, as int.Parse does.
        [Fact]
        public void NonIntegerRowKeyThrows()
        {
            EffectDataStorage storage = LogicDataManager.Instance.EffectDataStorage;

            Assert.Throws<FormatException>(() => storage.Load((PList)"<plist><dict><key>one</key><dict><key>effect</key><integer>301</integer></dict></dict></plist>"));
        }

        // A plist holds dict, array, string, integer, real, true and false as PList, List<object>, string, int, float, bool.
        [Fact]
        public void PListReadsEachValueType()
        {
            PList plist = "<plist><dict><key>d</key><dict/><key>a</key><array><string>s</string><integer>7</integer></array>"
                + "<key>r</key><real>0.5</real><key>t</key><true/><key>f</key><false/></dict></plist>";

            Assert.IsType<PList>(plist["d"]);
            Assert.Equal(new List<object> { "s", 7 }, (List<object>)plist["a"]);
            Assert.Equal(0.5f, (float)plist["r"]);
            Assert.True((bool)plist["t"]);
            Assert.False((bool)plist["f"]);
        }

        // A missing table file fails the load with the file's path.
        [Fact]
        public void MissingTableFileThrows()
        {
            Assert.Throws<FileNotFoundException>(() => new AccountDataStorage("NoSuchFolder/"));
        }

        // The daily reset is the last reset hour in server time (UTC + offset), in UTC; hours from 24 are weekly.
        [Fact]
        public void LastResetTimeIsTheLatestResetHourInServerTime()
        {
            DateTime before = new DateTime(2026, 12, 14, 19, 30, 0, DateTimeKind.Utc);    // Tue 04:30 server time
            DateTime after = new DateTime(2026, 12, 14, 20, 30, 0, DateTimeKind.Utc);     // Tue 05:30 server time

            Assert.Equal(new DateTime(2026, 12, 13, 20, 0, 0, DateTimeKind.Utc), TimeUtility.CalculateLastHourResetTime(before, 5, 9));
            Assert.Equal(new DateTime(2026, 12, 14, 20, 0, 0, DateTimeKind.Utc), TimeUtility.CalculateLastHourResetTime(after, 5, 9));
            Assert.Equal(new DateTime(2026, 12, 13, 20, 0, 0, DateTimeKind.Utc), TimeUtility.CalculateLastHourResetTime(after, 29, 9));
        }

        // Whole recharge cycles since the last check.
        [Fact]
        public void RefreshTimesCountWholeCycles()
        {
            Assert.Equal(2, TimeUtility.CalculateRefreshTimes(DateTime.UtcNow.AddSeconds(-700), 300));
            Assert.Equal(0, TimeUtility.CalculateRefreshTimes(DateTime.UtcNow.AddSeconds(10), 300));
        }

        // F: a rejected or deleted friend can be asked again only after the cooldown stored in server time.
        [Fact]
        public void FriendRequestWaitsForTheCooldown()
        {
            UserFriendBag bag = new UserFriendBag();
            int timeOffset = LogicDataManager.Instance.GlobalValueDataStorage.GlobalValueData.time_offset;
            bag.AddFriendInfo(new FriendInfo { friendUid = 1, state = (int)FriendState.kRejected,
                friendRequestAvailableTimestamp = TimeUtility.GetUnixTimestamp(DateTime.UtcNow.AddHours(timeOffset + 2)) });
            bag.AddFriendInfo(new FriendInfo { friendUid = 2, state = (int)FriendState.kRequested });
            bag.AddFriendInfo(new FriendInfo { friendUid = 3, state = (int)FriendState.kAccepted });

            Assert.False(bag.AllowRequestFriend(1));
            Assert.True(bag.AllowRequestFriend(4));
            Assert.True(bag.HaveFriendInfo(2));
            Assert.False(bag.HaveFriendInfo(1));
            Assert.True(bag.IsFriend(3));
            Assert.Single(bag.GetRealFriends());
        }

        // Items of one id stack, and an item leaves the bag when its count runs out.
        [Fact]
        public void ItemsStackAndLeaveWhenUsedUp()
        {
            UserItemBag bag = new UserItemBag();
            bag.AddItem(new ItemInfo(3, 2), true, false);
            bag.AddItem(new ItemInfo(3, 1), true, false);

            bag.RemoveItem(3, 2);
            Assert.Equal(1u, bag.InventoryItems[0].count);

            bag.RemoveItem(3, 1);
            Assert.Empty(bag.InventoryItems);
        }

        // M: an active skill's values follow its level.
        [Fact]
        public void ActiveSkillValuesFollowItsLevel()
        {
            SkillActive skill = new SkillActive(101, 1);
            int first = skill.valueData.value;

            skill.LevelUp();

            Assert.Equal(2, skill.level);
            Assert.Equal(first * 2, skill.valueData.value);
            Assert.Equal("skill_active_desc_101", skill.GetSkillDescKey());
        }
    }
}
