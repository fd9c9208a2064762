/*
 * Plain data holder for one delayed notification to be scheduled. Its fields are public and
 * unvalidated, and the sound, vibration and light flags start true, so a caller must clear them
 * for a quiet notification.
 */
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications {
    /// <summary>
    /// Notification用パラメータ
    /// </summary>
    public class NotificationParams {
        public int Id;                  // 通知ID

        public TimeSpan Delay;          // 通知待機時間

        public string Title;            // 通知タイトル
        public string Message;          // 通知メッセージ
        public string Ticker;

        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
        public string LargeIcon;

        public bool Sound = true;
        public bool Vibrate = true;
        public bool Light = true;
    }
}
