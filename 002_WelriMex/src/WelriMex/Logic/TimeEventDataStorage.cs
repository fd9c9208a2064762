/*
 * Loads timed event definitions from path plus time_event into a dictionary keyed by integer id.
 * Each entry splits its schedule into a calendar range and a daily clock range, plus a display
 * message and a HUD icon. The calendar range is start_date to end_date, parsed as DateTime; the
 * clock range is start_time to end_time, parsed as TimeSpan. All parsing happens once at load, so
 * any malformed value fails the table load.
 */
using System;
using WelriMex.Data;
using System.Collections.Generic;
using WelriMex.Link;

namespace WelriMex.Logic
{
	[Serializable]
	public class TimeEventDataStorage : LogicDataStorageBase
	{
		private const string m_kPlistFileName = "time_event";
		private Dictionary<int, TimeEventData> m_timeEventDataDict;

		public Dictionary<int, TimeEventData> TimeEventDataDict					{ get { return m_timeEventDataDict; } }

		public TimeEventDataStorage(string path)
		{
            this.Load<TimeEventDataStorage>(path + m_kPlistFileName, true);
 		}

		public override void Load(PList plist)
		{
			m_timeEventDataDict = new Dictionary<int, TimeEventData>();
            
			foreach(KeyValuePair<string, object> item in plist)
			{
                int key = int.Parse(item.Key);
                m_timeEventDataDict.Add(key, TimeEventData.LoadFromPlist((PList)item.Value));
			}
		}
	}

    [Serializable]
    public class TimeEventData
    {
        public int option_type { get; set; }					// 0 : 일일이벤트, - 1: 특정날짜 종료
        public int option_value { get; set; }					// 일일이벤트 _ 시작시간 ~ 종료시간 리턴, 특정날짜 종료_ 시작시간 ~ 종료시간 리턴
        public DateTime start_date { get; set; }                // 이벤트 시작 날짜
        public DateTime end_date { get; set; }			        // 이벤트 종료 날짜
        public TimeSpan start_time { get; set; }                // 이벤트 시작 시간
        public TimeSpan end_time { get; set; }                  // 이벤트 종료 시간
        public string message { get; set; }				        // 이벤트 실전 메세지 
        public string icon { get; set; }                        // 메인 HUD 아이콘

        public static TimeEventData LoadFromPlist(PList plist)
        {
            TimeEventData entry = new TimeEventData();

            entry.option_type = (int)plist["option_type"];
            entry.option_value = (int)plist["option_value"];
            // Convert.ToDateTime follows the device culture, so day-month order in these strings
            // depends on the device.
            entry.start_date = Convert.ToDateTime((string)plist["start_date"]);
            entry.end_date = Convert.ToDateTime((string)plist["end_date"]);
            // TimeSpan.Parse reads forms like "09:30" or "09:30:00", and "9:30" gives 9 hours 30
            // minutes. "25:00" throws OverflowException, and a bare number such as "9" is read as
            // nine days.
            entry.start_time = TimeSpan.Parse((string)plist["start_time"]);
            entry.end_time = TimeSpan.Parse((string)plist["end_time"]);
            entry.message = (string)plist["message"];
            entry.icon = (string)plist["icon"];

            return entry;
        }
    }

}
