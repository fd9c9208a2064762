using System;
using WelriMex.Data;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
	[Serializable]
	public class TutorialDataStorage : LogicDataStorageBase
	{
        private const string m_kPlistFileName = "tutorial";
		private Dictionary<int, TutorialData> m_tutorialData;

        public Dictionary<int, TutorialData> TutorialDataDict { get { return m_tutorialData; } }


        public TutorialDataStorage(string path)
		{
            this.Load<TutorialDataStorage>(path + m_kPlistFileName, true);
		}

		public override void Load(PList plist)
		{
            m_tutorialData = new Dictionary<int, TutorialData>();

			foreach(KeyValuePair<string, object> item in plist)
			{
				int key = int.Parse(item.Key);

				m_tutorialData.Add(key, TutorialData.LoadFromPlist((PList)item.Value));
			}
		}
	}

	[Serializable]
	public class TutorialData
	{
		public int player_level;		// 레벨, 0 일 경우 세팅 하지 않음
		public int start;				// 해당하는 레벨의 튜토리얼 시작
		public int end;				// 해당하는 레벨의 튜토리얼 종료
		public int ui_index;
		public int slot_story;			//DB에 저장 되는 튜토 순서
		public int skill_charge;		//스킬 차지 사용 가능 여부
		public int next_tutorial;		// 다음에 출력 할 튜토 ID
        public int skip_able;      //건너 뛰기 가능 여부 , 1 은 가능 , 0은 불가능

        public List<TutorialContents> contents;

		public List<int> material;

		public static TutorialData LoadFromPlist(PList plist)
        {
            TutorialData entry = new TutorialData();

            entry.player_level = (int)plist["player_level"];
            entry.start = (int)plist["start"];
            entry.end = (int)plist["end"];
            entry.skill_charge = (int)plist["skill_charge"];
            entry.next_tutorial = (int)plist["next_tutorial"];
			entry.ui_index = (int)plist["ui_index"];
			entry.slot_story = (int)plist["slot_story"];
			entry.skip_able = (int)plist["skip_able"];
            
			entry.contents = new List<TutorialContents>();
			foreach (PList subPlist in (List<object>)plist["tutorial_contents"])
			{
				TutorialContents content = TutorialContents.LoadFromPlist(subPlist);
				entry.contents.Add(content);
			}

			entry.material = new List<int>();
			// Each element of item must be a boxed int; the foreach cast throws on strings or on
			// values of other numeric types.
			foreach (int item in (List<object>)plist["item"])
			{
				entry.material.Add(item);
			}

            return entry;
		}
	}

    [Serializable]
    public class TutorialContents
    {
        public int order;				// 순서
		public int type;				// 1 = 대화창 출력, 0 = UI 선택하기 2 = ui강조
		public float interval;			// delay 후 대화창 그려지기 시작하는 시간.(그림, 이름, 대화)
		public int direction;			// 손가락 그림 위치 0~7(0이면 없음)
		public int message_location;	// 메시지 위치 : 0=하단, 1=중앙
		public int wait_type;			// 유저 액션 체크 타입(0~5)
		public int portrait_character;	// 캐릭터 이미지 리소스
		public int portrait_face;		// 캐릭터 표정 이미지 리소스

        public List<string> select_UI;
        public List<string> seen_UI;

		public string portrait_name;	// 캐릭터 이름
		public string center_message;	// 메시지
        public string select_message;   // power UI text
		public float delay_time;		// 시작 후 message, 이미지 나오는 시간
		public int end_flag;			// 버튼 누른 이후 이벤트 지정. 타입 추가 지정

        public static TutorialContents LoadFromPlist(PList plist)
        {
            TutorialContents entry = new TutorialContents();

            entry.order = (int)plist["order"];
            entry.type = (int)plist["type"];
            entry.direction = (int)plist["direction"];
            // wait_type is read from the plist key "end_point", not from a key named after the
            // field.
            entry.wait_type = (int)plist["end_point"];
            entry.message_location = (int)plist["message_location"];
			// The delay_time and interval values in the plist must be reals; an integer there
			// makes these float casts throw.
			entry.delay_time = (float)plist["delay_time"];
			entry.interval = (float)plist["interval"];

            entry.select_UI = new List<string>();
            entry.seen_UI = new List<string>();

			entry.portrait_character = (int)plist["portrait_character"];
			entry.portrait_face = (int)plist["portrait_face"];
            
			entry.portrait_name = (string)plist["portrait_name"];
			entry.center_message = (string)plist["center_message"];
            entry.select_message = (string)plist["select_message"];
			entry.end_flag = (int)plist["end_flag"];

            // seen_UI and select_UI must be arrays of strings; an empty array leaves the list
            // empty, and a missing key throws.
            foreach (string item in (List<object>)plist["seen_UI"])
            {
                entry.seen_UI.Add(item);
            }

            foreach (string item in (List<object>)plist["select_UI"])
            {
                entry.select_UI.Add(item);
            }

            return entry;
        }
    }
}
