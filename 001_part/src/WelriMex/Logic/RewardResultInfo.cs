using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class RewardResultInfo
    {
        public UserBasicInfo userInfo;
        public int gold;
        public int cash;
        public int stamina;
        public int friendPoint;
        public List<ItemInfo> itemList;
        public List<EquipmentInfo> equipmentList;
        public List<MonsterCardInfo> monsterCardList;
        public List<CharacterInfo> characterList;

        // One entry per reward, by the game's RewardType number: 2 gold, 3 cash, 4 stamina, 6 friend
        // point, then 5 per monster card, 11 per item and 12 per equipment, in list order.
        public List<int> GetRewardTypes()
        {
            List<int> types = new List<int>();
            if (gold != 0) types.Add(2);
            if (cash != 0) types.Add(3);
            if (stamina != 0) types.Add(4);
            if (friendPoint != 0) types.Add(6);
            if (monsterCardList != null) monsterCardList.ForEach(card => types.Add(5));
            if (itemList != null) itemList.ForEach(item => types.Add(11));
            if (equipmentList != null) equipmentList.ForEach(equipment => types.Add(12));
            return types;
        }
    }
}
