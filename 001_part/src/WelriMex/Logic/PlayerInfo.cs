/*
 * Holds a player's identity, level, timing values and collections of cards, decks, characters and
 * spinboards as public mutable fields, with no behavior of its own.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    // A list the server leaves out (an empty one) is read as empty.
    public class PlayerInfo
    {
        public ulong uid;
        public string nickname;
        public uint level;
        public long lastLoginTimestamp;
        public long lastRequestTime;
        public ulong profileMonsterCardId;
        /// <summary>
        /// Each list field starts as its own empty list per instance, so a fresh object can be
        /// iterated without null checks, though any code may still assign null.
        /// </summary>
        public List<MonsterCardInfo> monsterCardInfos = new List<MonsterCardInfo>();
        public List<MonsterCardDeckInfo> monsterCardDeckInfos = new List<MonsterCardDeckInfo>();
        public uint currentDeckId;
        public List<CharacterInfo> characterInfos = new List<CharacterInfo>();
        public ulong currentCharacterId;
        public List<SpinboardInfo> spinboardInfos = new List<SpinboardInfo>();
        public ulong currentSpinboardId;
    }
}
