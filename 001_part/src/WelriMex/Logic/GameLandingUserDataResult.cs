/*
 * Gathers one UserBasicInfo and fifteen lists into a single object, covering inventory, cards and
 * decks, progress, mail, buffs and events. The three buff lists share the BuffInfo type and are
 * told apart only by their field names: user, guild and global. Any list that is never assigned
 * stays null rather than empty, so readers have to check before iterating.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class GameLandingUserDataResult
    {
        public UserBasicInfo userInfo;
        public List<ItemInfo> itemInfos;
        public List<EquipmentInfo> equipmentInfos;
        public List<CharacterInfo> characterInfos;
        public List<MonsterCardInfo> monsterCardInfos;
        public List<MonsterCardDeckInfo> monsterCardDeckInfos;
        public List<MonsterCardCollectionInfo> monsterCardCollectionInfos;
        public List<MonsterCardCollectionLevelInfo> monsterCardCollectionLevelInfos;
        public List<DungeonClearInfo> dungeonClearInfos;
        public List<SpinboardInfo> spinboardInfos;
        public List<TutorialInfo> tutorialInfos;
        public List<PostInfo> postInfos;
        public List<BuffInfo> userBuffInfos;
        public List<BuffInfo> guildBuffInfos;
        public List<BuffInfo> globalBuffInfos;
        public List<TimeEventInfo> timeEventInfos;
    }
}
