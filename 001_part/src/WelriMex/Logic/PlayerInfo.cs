using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class PlayerInfo
    {
        public ulong uid;
        public string nickname;
        public uint level;
        public long lastLoginTimestamp;
        public long lastRequestTime;
        public ulong profileMonsterCardId;
        public List<MonsterCardInfo> monsterCardInfos;
        public List<MonsterCardDeckInfo> monsterCardDeckInfos;
        public uint currentDeckId;
        public List<CharacterInfo> characterInfos;
        public ulong currentCharacterId;
        public List<SpinboardInfo> spinboardInfos;
        public ulong currentSpinboardId;
    }
}
