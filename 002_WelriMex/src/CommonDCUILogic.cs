/*
 * Static helpers shared by the screens. Texts come from the string bag of LogicDataManager by key,
 * and sprites come from ResourceManager under fixed folders or from the asset bundle downloader.
 * Counts and times are formatted into display strings. The prohibited word filter is built on the
 * first read of BadWordFilter, and that same instance is reused afterwards. Guild levels are found
 * by spending points against the guild level table, and material cards are checked against decks,
 * locks, explorations and the profile card.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WelriMex.Logic;
using WelriMex.Data;
using PelbeLor.Library;

/// <summary>
/// Helpers the screens share: names, icons, time texts, guild levels and material card rules.
/// </summary>
public static class CommonDCUILogic
{
    /// <summary>
    /// Replaces each prohibited word (one per line of the "Data/badword" text, if the game has it) with asterisks.
    /// </summary>
    public class ProhibitedWordFilter
    {
        /// <summary>
        /// Filled once in the constructor; it stays empty when the word text is absent, and
        /// filtering then returns the text unchanged.
        /// </summary>
        private List<string> m_words = new List<string>();

        public ProhibitedWordFilter()
        {
            TextAsset words = Resources.Load<TextAsset>("Data/badword");
            if (words == null)
            {
                return;
            }
            // Lines are split on line feeds, and Trim removes spaces and a trailing carriage
            // return; blank lines are skipped so an empty word is never searched for.
            foreach (string line in words.text.Split('\n'))
            {
                string word = line.Trim();
                if (word.Length > 0)
                {
                    m_words.Add(word);
                }
            }
        }

        public string FilterProhibitableWords(string text)
        {
            // Null and empty text come back as given.
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }
            foreach (string word in m_words)
            {
                // Matching ignores case, so any casing of a listed word is masked.
                int index = text.IndexOf(word, StringComparison.OrdinalIgnoreCase);
                while (index >= 0)
                {
                    // The asterisks are as long as the word, so the text length and the indices
                    // after it stay the same and the next search can start right past the masked
                    // part.
                    text = text.Substring(0, index) + new string('*', word.Length) + text.Substring(index + word.Length);
                    index = text.IndexOf(word, index + word.Length, StringComparison.OrdinalIgnoreCase);
                }
            }
            return text;
        }
    }

    private static ProhibitedWordFilter m_badWordFilter;

    public static ProhibitedWordFilter BadWordFilter
    {
        get
        {
            if (m_badWordFilter == null)
            {
                // Created on first use, which reads the word text once.
                m_badWordFilter = new ProhibitedWordFilter();
            }
            return m_badWordFilter;
        }
    }

    private static string getString(string key)
    {
        return TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(key);
    }

    public static int CalculateGuildLevel(uint point)
    {
        int remain;
        return CalculateGuildLevel(point, out remain);
    }

    /// <summary>
    /// Each level's exp is spent from the points in turn, from level 1 up to the last level of the table;
    /// remain is what is left inside the reached level.
    /// </summary>
    public static int CalculateGuildLevel(uint point, out int remain)
    {
        var levels = TMonoSingleton<LogicDataManager>.Instance.GuildDataStorage.GuildLevelDataDict;
        long left = point;
        int level = 1;
        // The level rises only while the table has a next level, so points past the last level
        // stay in remain. With level 1 costing 100 and level 2 costing 200, 250 points spend 100
        // to reach level 2 and then stop with 150 left, below 200.
        while (levels.ContainsKey(level + 1) && left >= levels[level].exp)
        {
            left -= levels[level].exp;
            ++level;
        }
        remain = (int)left;
        return level;
    }

    public static bool CheckAllowGuildDescription(string description)
    {
        // Null and text made only of whitespace are refused.
        return description != null && description.Trim().Length > 0;
    }

    /// <summary>
    /// The first camera that draws the layer, or null.
    /// </summary>
    public static Camera FindCameraForLayer(int layer)
    {
        foreach (Camera camera in Camera.allCameras)
        {
            // The culling mask holds one bit per layer; layer 8 tests bit 256.
            if ((camera.cullingMask & (1 << layer)) != 0)
            {
                return camera;
            }
        }
        return null;
    }

    /// <summary>
    /// Name of a currency by its reward type number (LogicDefine.RewardType / WelriMex.Logic.RewardType).
    /// </summary>
    public static string GetCurrencyName(int rewardType)
    {
        switch ((RewardType)rewardType)
        {
            case RewardType.kGold: return getString("static_gold");
            case RewardType.kCash: return getString("static_cash");
            case RewardType.kStamina: return getString("static_energy");
            case RewardType.kFriendPoint: return getString("static_friendpoint");
        }
        // Reward types with no currency name, such as items, give an empty string.
        return string.Empty;
    }

    public static Sprite GetGuildEmblemIcon(string resource)
    {
        return TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/GuildEmblems/{0}", resource));
    }

    public static Sprite GetItemResourcePath(string resource)
    {
        return TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/Items/{0}", resource));
    }

    public static Sprite GetMonsterCardPortrait(string portrait, string assetName)
    {
        return TMonoSingleton<AssetBundleDownLoader>.Instance.GetAsset<Sprite>(assetName, portrait);
    }

    /// <summary>
    /// How long ago the player was last connected, in minutes, hours or days.
    /// </summary>
    public static string GetLastConnectionInformationString(PlayerInfo playerInfo)
    {
        TimeSpan elapsed = DateTime.UtcNow - TimeUtility.GetTimeFromTimestamp(playerInfo.lastLoginTimestamp);
        if (elapsed.TotalHours < 1d)
        {
            // Under one hour the text shows minutes; a last login in the future gives a negative
            // span, which is raised to 0.
            return string.Format(getString("static_lastconnect_minutes"), Math.Max(0, (int)elapsed.TotalMinutes));
        }
        if (elapsed.TotalDays < 1d)
        {
            // Below one day the text shows whole hours, so 90 minutes reads as 1 hour; past that
            // it shows whole days.
            return string.Format(getString("static_lastconnect_hours"), (int)elapsed.TotalHours);
        }
        return string.Format(getString("static_lastconnect_days"), (int)elapsed.TotalDays);
    }

    public static int GetNumberOfDigit(int value)
    {
        // Widened to long first because Math.Abs of int.MinValue throws; the sign is not counted,
        // so -305 gives 3.
        return Math.Abs((long)value).ToString().Length;
    }

    /// <summary>
    /// "hh:mm:ss"; a negative time shows as zero.
    /// </summary>
    public static string GetRemainingTimeString(double seconds)
    {
        TimeSpan time = TimeSpan.FromSeconds(Math.Max(0d, seconds));
        // Hours come from TotalHours so they don't wrap at a day: 90061 seconds gives 25:01:01.
        return string.Format("{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
    }

    public static string GetRewardName(RewardInfo reward)
    {
        LogicDataManager data = TMonoSingleton<LogicDataManager>.Instance;
        switch ((RewardType)reward.rewardType)
        {
            // Items and consumables share the item table, and the row's name is itself a string
            // key.
            case RewardType.kItem:
            case RewardType.kConsumable:
                return getString(data.ItemDataStorage.ItemDataDict[(int)reward.typeId].name);
            case RewardType.kMonsterCard:
                return getString(data.MonsterCardDataStorage.MonsterCardDataDict[(int)reward.typeId].name);
            case RewardType.kEquipment:
                return getString(data.EquipmentDataStorage.EquipmentDataDict[(int)reward.typeId].name);
        }
        // Any other type falls back to the currency names.
        return GetCurrencyName((int)reward.rewardType);
    }

    public static string GetStatString(EquipmentItem.AbilityType abilityType)
    {
        switch (abilityType)
        {
            case EquipmentItem.AbilityType.kAttack: return getString("static_attack");
            case EquipmentItem.AbilityType.kDefence: return getString("static_defence");
            case EquipmentItem.AbilityType.kHealth: return getString("static_health");
            case EquipmentItem.AbilityType.kDodge: return getString("static_dodge");
            case EquipmentItem.AbilityType.kDrain: return getString("static_drain");
            case EquipmentItem.AbilityType.kLifeRegen: return getString("static_liferegen");
        }
        return string.Empty;
    }

    /// <summary>
    /// A card placed in a deck, locked, away on an exploration or shown on the profile cannot be used up as
    /// a material; the reason and its colour are given out.
    /// </summary>
    public static bool IsDisableMaterialCard(List<ClientMonsterCard> deckCards, ClientMonsterCard card, out string description, out Color color)
    {
        description = string.Empty;
        color = Color.white;
        // Deck membership is checked by card id through IsEqual, and null deck slots are skipped.
        if (deckCards != null && deckCards.Exists(deckCard => deckCard != null && ClientMonsterCard.IsEqual(deckCard, card)))
        {
            description = getString("static_indeck");
        }
        else if (card.IsLocked)
        {
            description = getString("static_locked");
        }
        else if (card.ExploreId != 0)
        {
            description = getString("static_inexploration");
        }
        else if (card.UniqueId == TMonoSingleton<UserManager>.Instance.ProfileMonsterCardId)
        {
            description = getString("static_profilecard");
        }
        else
        {
            return false;
        }
        // Reached only when one of the reasons applied, which is marked red; a usable card keeps
        // white and an empty description.
        color = Color.red;
        return true;
    }
}
