/*
 * Reads and writes reminders in SQLite. A REMINDERS row can belong to a task through TASKID, and
 * Add, Remove and RemoveByTaskID maintain TASK.RID as the link back from the task. Each reminder
 * owns one-off alarm moments in REMINDERS_DATETIME and repeat times in REMINDERS_TIME, both keyed
 * by RID. GetAlarmList turns those child rows into the next due alarm, using REMINDERS_TMP as a
 * scratch table, and REMINDERS_HISTORY records fired alarms with an action code. Removal deletes
 * child rows before the reminder, and several lookups bind a null ID as an empty string.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;

using HopNotes.Utils;

namespace HopNotes.Dao
{
    /// <summary>
    /// Reminder Data Access
    /// </summary>
    class ReminderDao
    {
        /// <summary>
        /// Get Reminder By TaskID
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public DataRow GetReminderByTaskID(string taskID)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@TASKID", DbType.String, 32)};
            // Only the first matching reminder is returned, and null when there is none; a null
            // taskID is sent as an empty string.
            pms[0].Value = taskID == null ? "" : taskID;
            DataTable dt = SQLiteHelper.GetDataTable("select * from REMINDERS where TASKID=@TASKID", pms);
            if (dt.Rows.Count > 0) return dt.Rows[0];
            return null;
        }

        /// <summary>
        /// Get Reminder All
        /// </summary>
        /// <returns></returns>
        public DataTable GetReminderAll()
        {
            // Only the list columns are selected, newest CRDT first; CRDT is text from
            // StrUtil.GetCurDateTime, so the order follows its string form.
            return SQLiteHelper.GetDataTable("select ID, TITLE, TYPE,CRDT,MDDT from REMINDERS order by CRDT desc");
        }

        /// <summary>
        /// Get Reminder By ID
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataRow GetReminder(string id)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32)};
            pms[0].Value = id == null ? "" : id;
            DataTable dt = SQLiteHelper.GetDataTable("select * from REMINDERS where ID=@ID", pms);
            if (dt.Rows.Count > 0) return dt.Rows[0];
            return null;
        }

        /// <summary>
        /// Add reminder data
        /// </summary>
        /// <param name="type"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string Add(string title, int type, string data, string taskID)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@TITLE", DbType.String, 100),
                new SQLiteParameter("@TYPE", DbType.Int32),
                new SQLiteParameter("@DATA", DbType.String, 1000),
                new SQLiteParameter("@TASKID", DbType.String, 32),
                new SQLiteParameter("@CRDT", DbType.String, 32)};
            // The new GUID is the row's ID and the return value, and it is reused for the TASK
            // update below.
            pms[0].Value = CommonUtil.NewGuid();
            pms[1].Value = title;
            pms[2].Value = type;
            pms[3].Value = data==null?"":data;
            pms[4].Value = taskID==null?"":taskID;
            // CRDT is bound once and reused for MDDT in the statement, so a new reminder starts
            // with equal created and modified stamps.
            pms[5].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("insert into REMINDERS (ID,TITLE,TYPE,DATA,TASKID,CRDT,MDDT) values (@ID,@TITLE,@TYPE,@DATA,@TASKID,@CRDT,@CRDT)", pms);

            // update task reminder id
            SQLiteParameter[] upms = new SQLiteParameter[]{
                new SQLiteParameter("@RID", DbType.String, 32),
                new SQLiteParameter("@TASKID", DbType.String, 32)};
            // Setting TASK.RID to the new ID gives the task a link back to its reminder, which
            // RemoveByTaskID later reads to find it.
            upms[0].Value = pms[0].Value;
            upms[1].Value = taskID == null ? "" : taskID;
            SQLiteHelper.ExecuteNonQuery("update TASK set RID=@RID where ID=@TASKID", upms);

            return (string)pms[0].Value;
        }

        /// <summary>
        /// Update reminder data
        /// </summary>
        /// <param name="id"></param>
        /// <param name="title"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public string Update(string id, string title, string data)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@TITLE", DbType.String, 100),
                new SQLiteParameter("@DATA", DbType.String, 1000),
                new SQLiteParameter("@MDDT", DbType.String, 32)};
            // Here id is bound as given, TYPE and TASKID are left untouched, and the id passed in
            // is returned unchanged.
            pms[0].Value = id;
            pms[1].Value = title;
            pms[2].Value = data == null ? "" : data;
            pms[3].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update REMINDERS set TITLE=@TITLE,DATA=@DATA,MDDT=@MDDT where ID=@ID", pms);
            return (string)pms[0].Value;
        }

        /// <summary>
        /// Update reminder data
        /// </summary>
        /// <param name="id"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public void UpdateContent(string id, string data)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@DATA", DbType.String, 1000),
                new SQLiteParameter("@MDDT", DbType.String, 32)};
            pms[0].Value = id;
            pms[1].Value = data == null ? "" : data;
            // Only DATA and the modified stamp change; the title stays as it was.
            pms[2].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update REMINDERS set DATA=@DATA,MDDT=@MDDT where ID=@ID", pms);
        }

        /// <summary>
        /// Remove rminder data
        /// </summary>
        /// <param name="id"></param>
        public void Remove(string id)
        {
            // update task reminder id
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32)};
            // The owning task is looked up first, because its TASKID is gone once the REMINDERS
            // row is deleted.
            pms[0].Value = id == null ? "" : id;
            DataTable dt = SQLiteHelper.GetDataTable("select TASKID from REMINDERS where ID=@ID", pms);
            // These values are pasted into SQL literals, so each single quote is doubled to stay
            // inside the string; an ID a'b becomes 'a''b'.
            string sid = (id == null ? "" : id).Replace("'", "''");
            string sql = "";
            // sql is filled only when the reminder exists, and then clears RID on the task that
            // owned it.
            if (dt.Rows.Count > 0) sql = "update TASK set RID='' where ID='" + dt.Rows[0]["TASKID"].ToString().Replace("'", "''") + "'";

            // Child time rows go before the parent reminder, and the task's RID is cleared before
            // REMINDERS so the owning task does not keep the removed ID.
            string[] sqls = new string[]   {
                "delete from REMINDERS_TIME where RID='"+sid+"'",
                "delete from REMINDERS_DATETIME where RID='" + sid + "'",
                sql,
                "delete from REMINDERS where ID='"+sid+"'"
            };
            SQLiteHelper.BatchExecuteNonQuery(sqls);
            pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32)};
            pms[0].Value = id == null ? "" : id;
            SQLiteHelper.ExecuteNonQuery("delete from REMINDERS where ID=@ID", pms);
        }

        /// <summary>
        /// Get DateTimes
        /// </summary>
        /// <param name="rid"></param>
        /// <returns></returns>
        public DataTable GetDateTimes(string rid)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@RID", DbType.String, 32)};
            // Returns the reminder's one-off alarm rows; a null rid is sent as an empty string.
            pms[0].Value = rid == null ? "" : rid;
            return SQLiteHelper.GetDataTable("select * from REMINDERS_DATETIME where RID=@RID", pms); 
        }

        /// <summary>
        /// Add DateTimes
        /// </summary>
        /// <param name="reminderID"></param>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public string AddDateTime(string reminderID, string dateTime)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@RID", DbType.String, 32),
                new SQLiteParameter("@ALCL", DbType.String, 25)};
            // Each call adds one alarm moment. ALCL is compared as text in GetAlarmList, so
            // dateTime must use the same year-first "yyyy-MM-dd HH:mm" layout as SQLite's
            // datetime().
            pms[0].Value = CommonUtil.NewGuid();
            pms[1].Value = reminderID;
            pms[2].Value = dateTime;
            SQLiteHelper.ExecuteNonQuery("insert into REMINDERS_DATETIME (ID,RID,ALCL) values (@ID,@RID,@ALCL)", pms);
            return (string)pms[0].Value;
        }

        /// <summary>
        /// Remove DateTimes
        /// </summary>
        /// <param name="rid"></param>
        public void RemoveDateTimes(string rid)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@RID", DbType.String, 32)};
            pms[0].Value = rid == null ? "" : rid;
            SQLiteHelper.ExecuteNonQuery("delete from REMINDERS_DATETIME where RID=@RID", pms);
        }

        /// <summary>
        /// Get RepeatTimes
        /// </summary>
        /// <param name="rid"></param>
        /// <returns></returns>
        public DataTable GetRepeatTimes(string rid)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@RID", DbType.String, 32)};
            pms[0].Value = rid == null ? "" : rid;
            return SQLiteHelper.GetDataTable("select * from REMINDERS_TIME where RID=@RID", pms); 
        }

        /// <summary>
        /// Add RepeatTimes
        /// </summary>
        /// <param name="reminderID"></param>
        /// <param name="mode"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public string AddRepeatTime(string reminderID, string mode, string time)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@RID", DbType.String, 32),
                new SQLiteParameter("@MODE", DbType.String, 3),
                new SQLiteParameter("@HHMM", DbType.String, 25)}; 
            pms[0].Value = CommonUtil.NewGuid();
            pms[1].Value = reminderID;
            // MODE is matched in GetAlarmList against the current DateTimeUtil.GetWeekShortEName
            // value or the literal 'EVE', and HHMM is appended to today's date there, so it must
            // be a time-of-day string.
            pms[2].Value = mode;
            pms[3].Value = time;
            SQLiteHelper.ExecuteNonQuery("insert into REMINDERS_TIME (ID,RID,MODE,HHMM) values (@ID,@RID,@MODE,@HHMM)", pms);
            return (string)pms[0].Value;
        }

        /// <summary>
        /// Remove RepeatTime
        /// </summary>
        /// <param name="rid"></param>
        public void RemoveRepeatTimes(string rid)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@RID", DbType.String, 32)};
            pms[0].Value = rid == null ? "" : rid;
            SQLiteHelper.ExecuteNonQuery("delete from REMINDERS_TIME where RID=@RID", pms);
        }

        /// <summary>
        /// Remove reminder data
        /// </summary>
        /// <param name="taskID"></param>
        public void RemoveByTaskID(string taskID)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32)};
            pms[0].Value = taskID == null ? "" : taskID;
            // The reminder is found through TASK.RID rather than REMINDERS.TASKID; if no task
            // matches, the method returns with nothing deleted.
            DataTable dt = SQLiteHelper.GetDataTable("select RID from TASK where ID=@ID", pms);
            if (dt.Rows.Count == 0) return;
            // Both values go into SQL literals, hence the doubled quotes.
            string rid = dt.Rows[0]["RID"].ToString().Replace("'", "''");
            string stid = (taskID == null ? "" : taskID).Replace("'", "''");

            // Same order as Remove: child times first, then the task's link is cleared, then the
            // reminder row goes.
            string[] sqls = new string[]   {
                "delete from REMINDERS_TIME where RID='"+rid+"'",
                "delete from REMINDERS_DATETIME where RID='" + rid + "'",
                "update TASK set RID='' where ID='"+stid+"'",
                "delete from REMINDERS where ID='"+rid+"'"
            };
            SQLiteHelper.BatchExecuteNonQuery(sqls);
        }

        /// <summary>
        /// Get nearest time data
        /// </summary>
        /// <returns></returns>
        public DataTable GetAlarmList()
        {
            // wk selects today's weekday repeats; rows with MODE 'EVE' count for every day.
            string wk = DateTimeUtil.GetWeekShortEName(DateTime.Now);
            // The scratch table is rebuilt on each call. One-off moments and today's date joined
            // to each matching HHMM are merged by union, which drops exact duplicates. Only
            // moments after the local now and at most two days ahead are kept, then every row
            // later than the earliest is deleted. E.g. at 09:00 with daily repeats at 08:30 and
            // 10:00 and a one-off tomorrow at 07:00, 08:30 is past and 10:00 today is the only row
            // left. Repeat times only yield today's occurrence.
            string[] sqls = new string[]  {
                "delete from REMINDERS_TMP",
                "insert into REMINDERS_TMP (RID, ALCL) select RID,ALCL from (select RID, ALCL from REMINDERS_DATETIME union select RID,date(CURRENT_TIMESTAMP,'localtime') || ' ' || HHMM ALCL from REMINDERS_TIME where MODE = '" + wk + "' or MODE='EVE') where ALCL>datetime(CURRENT_TIMESTAMP,'localtime') and ALCL<=datetime(CURRENT_TIMESTAMP,'localtime','2 days') order by ALCL",
                "delete from REMINDERS_TMP where ALCL<>(select min(ALCL) from REMINDERS_TMP)"
            };
            SQLiteHelper.BatchExecuteNonQuery(sqls);
            // The join returns the full reminder row plus its alarm moment. Several rows come back
            // when more than one reminder shares the earliest time, and none when nothing is due
            // within two days.
            return SQLiteHelper.GetDataTable("select R.*, T.ALCL from REMINDERS R, REMINDERS_TMP T where R.ID=T.RID");
        }

        /// <summary>
        /// Add history
        /// </summary>
        /// <param name="rid"></param>
        /// <param name="type"></param>
        /// <param name="title"></param>
        /// <param name="alcl"></param>
        /// <returns></returns>
        public string AddReminderHistory(string rid, int type, string title, string alcl)
        {
            // Each insert first prunes history whose ALCL is more than 60 days before the local
            // now, so the table keeps a rolling window of recent alarms.
            SQLiteHelper.ExecuteNonQuery("delete from REMINDERS_HISTORY where ALCL<datetime(CURRENT_TIMESTAMP,'localtime','-60 days')", new SQLiteParameter[0]);

            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@RID", DbType.String, 32),
                new SQLiteParameter("@TYPE", DbType.Int32),
                new SQLiteParameter("@TITLE", DbType.String, 100),
                new SQLiteParameter("@ALCL", DbType.String, 25)};
                pms[0].Value = CommonUtil.NewGuid();
                pms[1].Value = rid;
                pms[2].Value = type;
                pms[3].Value = title;
                pms[4].Value = alcl;
            // ACTN starts at 0; UpdateReminderHistory later replaces it, keyed by the ID returned
            // here.
            SQLiteHelper.ExecuteNonQuery("insert into REMINDERS_HISTORY (ID,RID,TYPE,TITLE,ALCL,ACTN) values (@ID,@RID,@TYPE,@TITLE,@ALCL,0)", pms);
            return (string)pms[0].Value;
        }

        /// <summary>
        /// Update history
        /// </summary>
        /// <param name="rhid"></param>
        /// <param name="actn"></param>
        public void UpdateReminderHistory(string rhid, int actn)
        {
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@ACTN", DbType.Int32)};
            pms[0].Value = rhid;
            pms[1].Value = actn;
            SQLiteHelper.ExecuteNonQuery("update REMINDERS_HISTORY set ACTN=@ACTN where ID=@ID", pms);
        }

        /// <summary>
        /// Get History
        /// </summary>
        /// <returns></returns>
        public DataTable GetHistory()
        {
            // Oldest first, ordered by the alarm moment's text.
            return SQLiteHelper.GetDataTable("select * from REMINDERS_HISTORY order by ALCL");
        }

        /// <summary>
        /// Clear all history
        /// </summary>
        public void ClearHistory()
        {
            // Removes every history row, including those still inside the 60-day window.
            SQLiteHelper.ExecuteNonQuery("delete from REMINDERS_HISTORY", new SQLiteParameter[0]);
        }
    }
}
