/*
 * Maintains the SQLite store as a whole. It can empty every user table, seed the ten default task
 * groups, or insert one linked set of sample data. InitDemo builds its rows in dependency order:
 * two catalogs first, then a document and a task that point at them, then a task diary entry for
 * that task and a plain diary entry. The sample task uses group ID 0, which InitBase creates.
 * Visible text switches between English and Chinese by AppConfig.GetLanguage(), and rich-text
 * bodies come from a throwaway RichTextBox.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Text;

using HopNotes.Utils;

namespace HopNotes.Dao
{
    /// <summary>
    /// Main Data Access
    /// </summary>
    class MainDao
    {
        /// <summary>
        /// delete all data
        /// </summary>
        public void EraseAllData()
        {
            // Eleven tables are emptied, with the reminder child tables listed before REMINDERS
            // and TASK_GROUP and TASK_DIARY before TASK; only rows are removed, the table
            // definitions stay.
            string[] delsqls = new string[]   {
                "delete from CATALOG",
                "delete from DIARY",
                "delete from DOCUMENT",
                "delete from REMINDERS_TIME",
                "delete from REMINDERS_DATETIME",
                "delete from REMINDERS",
                "delete from REMINDERS_HISTORY",
                "delete from REMINDERS_TMP",
                "delete from TASK_GROUP",
                "delete from TASK_DIARY",
                "delete from TASK"
            };
            SQLiteHelper.BatchExecuteNonQuery(delsqls);
            // VACUUM runs after the deletes so SQLite rebuilds the file and returns the freed
            // pages; without it the database file would keep its old size.
            SQLiteHelper.ExecuteNonQuery("VACUUM", null);
        }

        /// <summary>
        /// init base data
        /// </summary>
        public void InitBase()
        {
            // Label prefix for the groups; each row appends its number, so the row with ID 2 is
            // named "Group 3" in English or "组 3" in Chinese.
            string grna = "Group";
            if (AppConfig.GetLanguage() == AppConfig.LANG_Chinese) grna = "组";

            // Ten groups with ID 0 to 9 and GRNO 1 to 10, so GRNO is always ID + 1; COLR holds an
            // "R,G,B" triple as text, e.g. '128,255,255' for the second group.
            string[] sqls = new string[]  {
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (0,1,'"+grna+" 1','255,255,255')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (1,2,'"+grna+" 2','128,255,255')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (2,3,'"+grna+" 3','255,255,191')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (3,4,'"+grna+" 4','179,217,255')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (4,5,'"+grna+" 5','255,206,255')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (5,6,'"+grna+" 6','200,255,200')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (6,7,'"+grna+" 7','255,221,204')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (7,8,'"+grna+" 8','255,200,200')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (8,9,'"+grna+" 9','202,202,255')",
                "insert into TASK_GROUP (ID,GRNO,GRNA,COLR) values (9,10,'"+grna+" 10','224,224,224')"
            };
            SQLiteHelper.BatchExecuteNonQuery(sqls);
        }

        /// <summary>
        /// init sample
        /// </summary>
        public void InitDemo()
        {
            // cid keys the document catalog and cid2 the task catalog; the document and task rows
            // below store these as CID, so the catalogs must be inserted first.
            string cid = CommonUtil.NewGuid();
            string cid2 = CommonUtil.NewGuid();
            // crdt is the current date-time used for every CRDT and MDDT stamp, while crdt2 is the
            // current date alone, used for the task start, the task diary date and the diary date.
            string crdt = StrUtil.GetCurDateTime();

            string crdt2 = StrUtil.GetCurDate();

            string docCatalogTitle = "My pictures";
            string taskCatalogTitle = "Daily routine";

            string desc = "This is a document catalog sample";
            string tdesc = "This is a task catalog sample";

            string dtitle = "Document sample";
            string ddata = "This is your favor document, and you can add a picture file as document.";

            string ttitle = "Task sample";
            string tdata = "Here, describe the task...";

            string stdt = crdt2;
            // The sample task runs from today (stdt) to whatever StrUtil.GetCurDate(10) returns.
            string endt = StrUtil.GetCurDate(10);

            string topic = "Your topic today is...";
            string data = "Today, my job is...";
            string tddata = "Write down important or interesting detail in the task";

            // Only the visible strings change with the language; dates and IDs are built the same
            // way in both.
            if (AppConfig.GetLanguage() == AppConfig.LANG_Chinese)
            {
                docCatalogTitle = "我的图片";
                taskCatalogTitle = "日常事务";

                desc = "这是一个文档目录示例";
                tdesc = "这是一个任务目录示例";

                dtitle = "文档示例";
                ddata = "这是你收藏的文档，并且还可以添加一个图片文件作为文档。";

                ttitle = "任务示例";
                tdata = "在这里描述你的任务...";

                topic = "你今天工作的主题是...";
                data = "今天，我的任务是...";
                tddata = "记录一些重要、有趣的任务细节...";
            }

            // Used only as a converter: each section below sets Text to plain text and reads back
            // Rtf, which becomes that row's DATA.
            RichTextBox rtb = new RichTextBox();

            // Both catalogs get PID 'N', SORT 0 and CC 0 and differ only in TYPE (DOCUMENT or
            // TASK) and ICON (0 or 2); their values are written straight into the SQL text.
            string[] sqls = new string[]  {
                "insert into CATALOG (ID,PID,TITLE,TYPE,DESC,CRDT,MDDT,SORT,CC,ICON) values ('"+cid+"','N','"+docCatalogTitle+"','DOCUMENT','"+desc+"','" + crdt + "','"+crdt+"',0, 0, 0)",
                "insert into CATALOG (ID,PID,TITLE,TYPE,DESC,CRDT,MDDT,SORT,CC,ICON) values ('" + cid2 + "','N','" + taskCatalogTitle + "','TASK','" + tdesc + "','"+crdt+"','"+crdt+"',0, 0, 2)"
            };
            SQLiteHelper.BatchExecuteNonQuery(sqls);

            // doc
            rtb.Text = ddata;
            // @CRDT also fills MDDT in the statement, so the document's created and modified
            // stamps are equal; CRMD is fixed at 0.
            SQLiteParameter[] pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@TITLE", DbType.String, 300),
                new SQLiteParameter("@CRDT", DbType.DateTime),
                new SQLiteParameter("@CID", DbType.String, 32),
                new SQLiteParameter("@DATA", DbType.Binary)};
            pms[0].Value = CommonUtil.NewGuid();
            pms[1].Value = dtitle;
            pms[2].Value = crdt;
            pms[3].Value = cid;
            // The RTF string is turned into bytes with Encoding.Default, so any reader must use
            // the same encoding to get the RTF back from DATA.
            pms[4].Value = Encoding.Default.GetBytes(rtb.Rtf);
            SQLiteHelper.ExecuteNonQuery("insert into DOCUMENT (ID,TITLE,CRDT,CID,DATA,MDDT,CRMD) values (@ID,@TITLE,@CRDT,@CID,@DATA,@CRDT,0)", pms);

            // task
            rtb.Text = tdata;
            pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@NAME", DbType.String, 300),
                new SQLiteParameter("@GRID", DbType.String, 32),
                new SQLiteParameter("@CRDT", DbType.String, 25),
                new SQLiteParameter("@STDT", DbType.String, 10),
                new SQLiteParameter("@ENDT", DbType.String, 10),
                new SQLiteParameter("@CID", DbType.String, 32),
                new SQLiteParameter("@STAT", DbType.String, 30),
                new SQLiteParameter("@PRIY", DbType.String, 30),
                new SQLiteParameter("@PRGS", DbType.Int16),
                new SQLiteParameter("@MDDT", DbType.String, 25),
                new SQLiteParameter("@DATA", DbType.Binary)
            };
            // taskid is kept in a variable because the task diary row below stores it as TID.
            string taskid = CommonUtil.NewGuid();
            pms[0].Value = taskid;
            pms[1].Value = ttitle;
            // GRID 0 ties the sample task to the first group that InitBase creates (ID 0, "Group
            // 1").
            pms[2].Value = 0;
            pms[3].Value = crdt;
            pms[4].Value = stdt;
            pms[5].Value = endt;
            pms[6].Value = cid2;
            pms[7].Value = 1;
            pms[8].Value = 1;
            pms[9].Value = 0;
            pms[10].Value = crdt;
            pms[11].Value = Encoding.Default.GetBytes(rtb.Rtf);
            SQLiteHelper.ExecuteNonQuery("insert into TASK (ID,NAME,GRID,CRDT,CID,STDT,ENDT,STAT,PRIY,PRGS,MDDT,DATA) values (@ID,@NAME,@GRID,@CRDT,@CID,@STDT,@ENDT,@STAT,@PRIY,@PRGS,@MDDT,@DATA)", pms);

            // td
            rtb.Text = tddata;
            pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String,32),
                new SQLiteParameter("@TID", DbType.String, 32),
                new SQLiteParameter("@TDDT", DbType.String, 10),
                new SQLiteParameter("@CRDT", DbType.String, 25),
                new SQLiteParameter("@MDDT", DbType.String, 25),
                new SQLiteParameter("@DATA", DbType.Binary)
            };
            // The task diary entry is dated today (TDDT = crdt2) and linked to the sample task
            // through TID.
            pms[0].Value = CommonUtil.NewGuid();
            pms[1].Value = taskid;
            pms[2].Value = crdt2;
            pms[3].Value = crdt;
            pms[4].Value = crdt;
            pms[5].Value = Encoding.Default.GetBytes(rtb.Rtf);
            SQLiteHelper.ExecuteNonQuery("insert into TASK_DIARY (ID,TID,TDDT,CRDT,MDDT,DATA) values (@ID,@TID,@TDDT,@CRDT,@MDDT,@DATA)", pms);

            // diary
            rtb.Text = data;
            pms = new SQLiteParameter[]{
                new SQLiteParameter("@ID", DbType.String, 32),
                new SQLiteParameter("@REDT", DbType.String, 300),
                new SQLiteParameter("@TOPIC", DbType.String, 32),
                new SQLiteParameter("@DATA", DbType.Binary),
                new SQLiteParameter("@CRDT", DbType.String, 10),
                new SQLiteParameter("@MDDT", DbType.String, 10)
            };
            // REDT gets today's date (crdt2), while CRDT and MDDT carry the full current
            // date-time.
            pms[0].Value = CommonUtil.NewGuid();
            pms[1].Value = crdt2;
            pms[2].Value = topic;
            pms[3].Value = Encoding.Default.GetBytes(rtb.Rtf);
            pms[4].Value = crdt;
            pms[5].Value = crdt;
            SQLiteHelper.ExecuteNonQuery("insert into DIARY (ID,REDT,TOPIC,DATA,CRDT,MDDT) values (@ID,@REDT,@TOPIC,@DATA,@CRDT,@MDDT)", pms);
            // The RichTextBox is a WinForms control holding native resources, so it is disposed
            // after the last RTF has been read.
            rtb.Dispose();
        }
    }
}
