/*
 * Holds one client-side character: its instance id, its data id, and the CharacterData looked up
 * from the logic tables by that data id at construction. GetCreatureInfo turns it into a
 * kCharacter CreatureInfo for building a creature. GetDescription builds a multi-line text dump of
 * the ids, name and description.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System.Text;

namespace DCClient.Data
{
    public class ClientCharacter
    {
        public const int kMaxEquipSlotCount = 6;

        //member field
        ulong m_characterId;
        uint m_dataId;

        CharacterData m_characterData;

        int m_power = 0;

        public ClientCharacter(ulong characterId, uint dataId)
        {
            m_characterId = characterId;
            m_dataId = dataId;

            // The data id goes into a parameter named characterId, which is widened to ulong and
            // cast back to int as the table key.
            m_characterData = getCharacterData(dataId);

            checkLevelUp();

            updateCharacterPower();
        }

        public ulong CharacterId
        {
            get
            {
                return m_characterId;
            }
        }

        public uint DataId
        {
            get
            {
                return m_dataId;
            }
        }

        /// <summary>
        /// Only the id changes. m_characterData still holds the data for the old id, while
        /// GetCreatureInfo and GetDescription use the new id.
        /// </summary>
        public void ChangeDataId(uint id)
        {
            m_dataId = id;
        }

        public CharacterData CharacterData
        {
            get
            {
                return m_characterData;
            }
        }

        public int Power
        {
            get
            {
                return m_power;
            }
        }

        /// <summary>
        /// Copies the id, data id and CharacterData from the other instance; m_power is not copied.
        /// </summary>
        public void UpdateCharacter(ClientCharacter newCharacter)
        {
            m_characterId = newCharacter.m_characterId;
            m_dataId = newCharacter.m_dataId;
            m_characterData = newCharacter.m_characterData;
        }

        CharacterData getCharacterData(ulong characterId)
        {
            return TMonoSingleton<LogicDataManager>.Instance.CharacterDataStorage.CharacterDataDict[(int)characterId];
        }
        
        ItemData getItemData(int dataID)
        {
            return TMonoSingleton<LogicDataManager>.Instance.ItemDataStorage.ItemDataDict[dataID];
        }

        public CreatureInfo GetCreatureInfo()
        {
            // The uint data id is cast to int for id, and the instance id is passed through
            // unchanged.
            return new CreatureInfo {
                type = WelriMex.Logic.CreatureType.kCharacter,
                instanceId = m_characterId,
                id = (int)m_dataId,
            };
        }

        private void checkLevelUp()
        {
        }

        private void updateCharacterPower()
        {
        }

        public string GetDescription()
        {
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.AppendLine("[Character]");
            strBuilder.AppendLine(string.Format("CharacterId : {0}", CharacterId));
            strBuilder.AppendLine(string.Format("DataId : {0}", DataId));

            // Only the header is written; no equipment lines follow.
            strBuilder.AppendLine("[Equipments]");

            strBuilder.AppendLine("[CharacterData]");
            strBuilder.AppendLine(string.Format("CharacterData.name : {0}", CharacterData.name));
            strBuilder.AppendLine(string.Format("CharacterData.desc : {0}", CharacterData.desc));

            return strBuilder.ToString();
        }
    }
}
