/*
 * Polls on a timer every five seconds and raises OnAlarm with the cached popup reminders once the
 * first cached reminder's ALCL_DT has passed. The constructor takes the initial array, and Start
 * must be called before any tick runs. Each tick checks the enabled flag and the time, may raise
 * the event, then reloads the cache from ReminderDao. Because System.Timers.Timer raises Elapsed
 * on a thread-pool thread, subscribers are called on that thread.
 */
using System;
using System.Timers;
using HopNotes.Dao;
using HopNotes.Model;
using System.Data;

namespace HopNotes.Common
{
    /// <summary>
    /// デスクトップアラーム時計
    /// </summary>
    class AlarmClock
    {
        /// <summary>
        /// アラームイベントハンドラ
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        public delegate void AlarmEventHandler(object sender, AlarmEventArgs e);

        /// <summary>
        /// オンアラーム！
        /// </summary>
        public event AlarmEventHandler OnAlarm
        {
            // Subscribers are stored in the private alarmEvent field, which _OnAlarm invokes.
            add { alarmEvent += value; }
            remove { alarmEvent -= value; }
        }

        //アラーム要求先
        private AlarmEventHandler alarmEvent;
        //プレポップアップグループのVO
        private PopupReminderVO[] popupReminderVOs;
        //タイマー
        private Timer timer;
        //有効
        private bool enabled;
        //リマインダーDAO
        private ReminderDao reminderDao;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="prVOs">ポップアップリマインダーのVO</param>
        public AlarmClock(PopupReminderVO[] prVOs)
        {
            //VOをもらう
            this.popupReminderVOs = prVOs;
            this.timer = new Timer();
            this.timer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
            // The interval is 5000 ms, so the first check comes five seconds after Start, not at
            // once.
            this.timer.Interval = 5000;
            this.enabled = true;
            this.reminderDao = new ReminderDao();
        }

        /// <summary>
        /// 起動
        /// </summary>
        public void Start()
        {
            this.timer.Start();
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void Stop()
        {
            // Clearing the flag first means a tick that is already running skips the alarm, but it
            // still refreshes the cache.
            this.enabled = false;
            this.timer.Stop();
        }

        /// <summary>
        /// Intervalごとに呼び出してアラームが鳴る時間になったらイベントを発生させる
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void Timer_Elapsed(Object sender, ElapsedEventArgs e)
        {
            if (this.enabled)
            {
                if (0 < this.popupReminderVOs.Length)
                {
                    // Only element 0 is compared, but the whole array is handed to subscribers.
                    // For example, ALCL_DT 9:00:00 and a tick at 9:00:03 fire the alarm.
                    if (e.SignalTime > this.popupReminderVOs[0].ALCL_DT)
                    {
                        AlarmEventArgs arg = new AlarmEventArgs();
                        arg.PopupReminderVOs = this.popupReminderVOs;
                        _OnAlarm(this, arg);
                    }
                }
            }
            // The cache is reloaded on every tick, even when disabled or empty, so the next tick
            // sees the current list.
            RefreshRemindersCache();
        }

        /// <summary>
        /// アラーム一覧を再取得する
        /// </summary>
        private void RefreshRemindersCache()
        {
            DataTable tbl = reminderDao.GetAlarmList();
            // Zero rows give an empty array, which makes the length check skip alarms.
            PopupReminderVO[] popupReminderVOs = new PopupReminderVO[tbl.Rows.Count];

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                PopupReminderVO popupReminderVO = new PopupReminderVO();
                popupReminderVO.ALCL = tbl.Rows[i]["ALCL"].ToString();
                popupReminderVO.RID = tbl.Rows[i]["ID"].ToString();
                popupReminderVO.Title = tbl.Rows[i]["TITLE"].ToString();
                // Convert.ToInt32 throws FormatException on non-numeric TYPE text.
                popupReminderVO.Type = Convert.ToInt32(tbl.Rows[i]["TYPE"].ToString());
                popupReminderVO.TaskID = tbl.Rows[i]["TaskID"].ToString();
                popupReminderVOs[i] = popupReminderVO;
            }
            // The array is replaced in one assignment, so arrays passed to subscribers earlier
            // stay unchanged.
            this.popupReminderVOs = popupReminderVOs;
        }

        /// <summary>
        /// アラームイベントを発生させる
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        protected virtual void _OnAlarm(object sender, AlarmEventArgs e)
        {
            if (alarmEvent != null) alarmEvent(this, e);
        }
    }
}
