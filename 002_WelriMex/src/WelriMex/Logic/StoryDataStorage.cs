/*
 * Loads battle storytelling scripts from path plus battle_storytelling, keyed by integer id. Each
 * StoryData holds a skip flag and a list of detail steps. Each step records the step type, the
 * acting object, a dialog string and face image, and its action, timing and tutorial values. Every
 * value is read with a direct cast, so one bad field in any step fails the whole table.
 */
using System;
using System.Collections.Generic;
using WelriMex.Data;
using WelriMex.Link;

namespace WelriMex.Logic
{
    [Serializable]
    public class StoryDataStorage : LogicDataStorageBase
    {
        private const string m_kPlistFileName = "battle_storytelling";
        private Dictionary<int, StoryData> m_storyData;

        public Dictionary<int, StoryData> StoryDataDict { get { return m_storyData; } }

        public StoryDataStorage(string path)
        {
            this.Load<StoryDataStorage>(path + m_kPlistFileName, true);
        }

        public override void Load(PList plist)
        {
            m_storyData = new Dictionary<int, StoryData>();

            foreach(KeyValuePair<string, object> kvp in plist)
            {
                Int32 idx = Int32.Parse(kvp.Key);
                m_storyData.Add(idx, StoryData.LoadFromPlist((PList)kvp.Value));
            }
        }        
    }

    [Serializable]
    public class StoryData
    {
        public List<StoryDetailData> detailStoryDataList;
        /// <summary>
        /// Kept as the raw int from the data; no conversion to bool happens here.
        /// </summary>
        public int skip_able;

        public static StoryData LoadFromPlist(PList plist)
        {
            StoryData entry = new StoryData();
            entry.detailStoryDataList = new List<StoryDetailData>();

            entry.skip_able = (int)plist["skip_able"];
            // The detail node is a dictionary rather than an array. Only its values are kept and
            // its keys are dropped. Steps therefore follow the order in which the PList enumerator
            // yields entries, not any numeric order of the keys.
            foreach(KeyValuePair<string, object> kvp in (PList)plist["battle_storytelling_detail"])
            {
                entry.detailStoryDataList.Add(StoryDetailData.LoadFromPlist((PList)kvp.Value));
            }

            return entry;
        }
    }

    [Serializable]
    public class StoryDetailData
    {       
        public Int32 type;              // 0 = 동작, 1 = 전투
        public Int32 object_type;       // 0 = 몬스터, 1 = NPC, 2 = 카메라
        public int object_id;           // 동작 카메라면 ID에 그룹번호 세팅한다.(숫자값이 크면 카메라가 따라가지 않는다)

        public string dialog;       // 스트링 불러옴. 상황, 위칫값
        public string character_face;   // 이미지. 대사

        // 동작 시작
        public int action_type;         // 0 = 제자리에 있기, 0 이외 값 = 특정 모션
        public float timing;             // 3초 후, 2초 후... 5에서 -1을 빼면됨
        public Int32 action_option;
        public Int32 action_direction;

        public int tutorial;            // 카메라 연출시 1(튜토리얼장면부터 시작), 나머지0

        public static StoryDetailData LoadFromPlist(PList plist)
        {
            StoryDetailData entry = new StoryDetailData();

            entry.type = (int)plist["type"];
            entry.object_type = (int)plist["object_type"];
            entry.object_id = (int)plist["object_id"];
            entry.dialog = (string)plist["dialog"];
            entry.character_face = (string)plist["character_face"];
            entry.action_type = (int)plist["action_type"];
            // The value is unboxed straight to float. This works only when the parser stored a
            // boxed float, because unboxing a boxed double or int to float throws
            // InvalidCastException.
            entry.timing = (float)plist["timing"];
            entry.action_option = (int)plist["action_option"];
            entry.action_direction = (int)plist["action_direction"];
            entry.tutorial = (int)plist["tutorial"];
            
            return entry;
        }       
    }

}
