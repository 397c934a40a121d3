/*
 * Stores diary entries, one per date string REDT, in the DIARY table through SQLiteHelper, and
 * returns their rows, dates and content. An entry is created with a topic only; its rich text is
 * written later as bytes by SaveDiaryContent. The listing and navigation queries match on REDT
 * prefixes: the first 4 characters are treated as the year and the first 7 as the year and month.
 * FindByContent parses every stored entry in a hidden RichTextBox, lists each match in a ListView
 * and, when given a replacement, writes changed entries back through SaveDiaryContent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;
using System.IO;
using HopNotes.Utils;

namespace HopNotes.Dao
{
    internal class DiaryDao
    {
        /// <summary>
        /// 返回新增ID
        /// </summary>
        /// <returns>新增ID，日记已存在返回null</returns>
        public string AddDiary(string date, string topic)
        {
            //已存在
            object existingID = SQLiteHelper.ExecuteScalar("select ID from DIARY where REDT=@REDT", new SQLiteParameter[] { new SQLiteParameter("@REDT", date) });
            // A row already dated REDT means nothing is inserted, and the caller gets null instead
            // of an ID.
            if (existingID != null) return null;
            SQLiteParameter[] ps ={
                                  new SQLiteParameter("@ID",DbType.String,32),
                                  new SQLiteParameter("@REDT",DbType.String,10),
                                  new SQLiteParameter("@TOPIC",DbType.String,500),
                                  new SQLiteParameter("@CRDT",DbType.String,25)};
            // The new GUID is both the row key and the value returned below.
            ps[0].Value = CommonUtil.NewGuid();
            ps[1].Value = date;
            ps[2].Value = topic;
            // CRDT is set only on insert; UpdateDiary stamps MDDT instead.
            ps[3].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("insert into DIARY (ID,REDT,TOPIC,CRDT) values (@ID,@REDT,@TOPIC,@CRDT)", ps);
            return ps[0].Value.ToString();
        }
        public void DeleteDiary(string id)
        {
            SQLiteHelper.ExecuteNonQuery("delete from DIARY where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
        }
        /// <summary>
        /// Only TOPIC and MDDT change, so REDT and DATA keep their values.
        /// </summary>
        public void UpdateDiary(string id, string topic)
        {
            SQLiteParameter[] ps = {new SQLiteParameter("@ID",DbType.String,32),
                                   new SQLiteParameter("@TOPIC",DbType.String,2000),
                                   new SQLiteParameter("@MDDT",DbType.String,25)};
            ps[0].Value = id;
            ps[1].Value = topic;
            ps[2].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update DIARY set TOPIC=@TOPIC,MDDT=@MDDT where ID=@ID", ps);
        }
        /// <summary>
        /// MDDT is not touched here; FindByContent calls this to store text it has replaced.
        /// </summary>
        public void SaveDiaryContent(string id, byte[] data)
        {
            SQLiteParameter[] ps ={ new SQLiteParameter("@ID",DbType.String,32),
                                    new SQLiteParameter("@DATA",DbType.Binary)};
            ps[0].Value = id;
            ps[1].Value = data;
            SQLiteHelper.ExecuteNonQuery("update DIARY set DATA=@DATA where ID=@ID", ps);
        }
        /// <summary>
        /// Gives one row per distinct year-month prefix, in ascending order: entries in months 01,
        /// 01 and 03 of the year give two rows.
        /// </summary>
        public DataTable QueryMonthListOfYear(string yyyy)
        {
            return SQLiteHelper.GetDataTable("select substr(REDT,1,7) MONTH from DIARY where REDT like @YYYY || '%' group by substr(REDT,1,7) order by substr(REDT,1,7)", new SQLiteParameter[] { new SQLiteParameter("@YYYY", yyyy) });
        }
        public DataTable QueryListOfMonth(string yyyyMM)
        {
            return SQLiteHelper.GetDataTable("select ID,REDT,TOPIC from DIARY where REDT like @YYYYMM || '%' order by REDT", new SQLiteParameter[] { new SQLiteParameter("@YYYYMM", yyyyMM) });
        }
        /// <summary>
        /// Lists each task of a TASK-type catalog whose STDT to ENDT range covers the day,
        /// left-joined to that day's TASK_DIARY row. TDID and TDDT are null when no such row
        /// exists. The range test compares strings, so the day must use the same format as STDT and
        /// ENDT.
        /// </summary>
        public DataTable QueryDiaryWithTaskDiary(string yyyyMMdd)
        {
            return SQLiteHelper.GetDataTable("select NAME,TITLE,ID as TaskID,TDID,TDDT from (select T.NAME, C.TITLE, T.ID from TASK T, CATALOG C where T.CID= C.ID and C.TYPE= 'TASK' and T.STDT<= @DAY and T.ENDT >= @DAY) TA left join (select ID as TDID, TID, TDDT from TASK_DIARY where TDDT = @DAY) TD on TA.ID = TD.TID order by TITLE,NAME", new SQLiteParameter[] { new SQLiteParameter("@DAY", yyyyMMdd) });
        }
        /// <summary>
        /// Includes DATA; returns null when the table is null or empty, otherwise the first row.
        /// </summary>
        public DataRow QueryDiaryContent(string redt)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select ID,REDT,TOPIC,DATA from DIARY where REDT=@REDT", new SQLiteParameter[] { new SQLiteParameter("@REDT", redt) });
            if (dt == null)
                return null;
            else if (dt.Rows.Count == 0)
                return null;
            else
                return dt.Rows[0];
        }
        public DataRow QueryDiary(string diaryID)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select ID,REDT,TOPIC from DIARY where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", diaryID) });
            if (dt == null)
                return null;
            else if (dt.Rows.Count == 0)
                return null;
            else
                return dt.Rows[0];
        }
        /// <summary>
        /// The union adds the current year from SQLite date('now'), so that year is listed even
        /// when no entry exists yet.
        /// </summary>
        public DataTable QueryYears()
        {
            return SQLiteHelper.GetDataTable("select YEAR from (select substr(REDT,1,4) YEAR from DIARY union select substr(date('now'),1,4) YEAR) group by YEAR order by YEAR");
        }
        public string GetNextMonth(string year, string month)
        {
            // Finds the smallest year-month prefix in the year that is strictly greater than
            // month, by string comparison, so month must have the same 7-character form. With
            // entries in months 03 and 07 and month at 03, it yields the 07 prefix.
            object obj = SQLiteHelper.ExecuteScalar("select substr(REDT,1,7) from DIARY where REDT like @YEAR || '%' and substr(REDT, 1, 7) > @MONTH order by substr(REDT,1,7) limit 1", new SQLiteParameter[] { new SQLiteParameter("@YEAR", year), new SQLiteParameter("@MONTH", month) });
            return obj == null ? "" : (string)obj;
        }
        public bool CheckDiary(string redt)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select ID,REDT,TOPIC,DATA from DIARY where REDT=@REDT", new SQLiteParameter[] { new SQLiteParameter("@REDT", redt) });
            if (dt.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <param name="rtbf">搜索标记</param>
        /// <param name="replacement">替换时使用的文本，无替换时null</param>
        public int FindByContent(string text, RichTextBoxFinds rtbf, ListView lv, string replacement)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select ID,REDT,DATA from DIARY order by REDT");
            // Never shown on screen; it only parses and edits the stored rich text, and it is
            // disposed before returning.
            RichTextBox rtb = new RichTextBox();
            bool isLast = false;
            int count = 0;
            if (dt.Rows.Count > 0)
            {
                lv.BeginUpdate();
                foreach (DataRow dr in dt.Rows)
                {
                    // This count decides whether the entry must be written back after replacing.
                    int matches = 0;
                    //正常查找
                    if (!dr["DATA"].Equals(System.DBNull.Value))
                    {
                        CommonUtil.FillRichText(rtb, (byte[])dr["DATA"]);
                        isLast = false;
                        // Each search starts at the end of the current selection, so matches are
                        // found in order without repeating one.
                        while (!isLast && CommonUtil.FindAndSelect(rtb, text, rtb.SelectionStart + rtb.SelectionLength, rtbf) != -1)
                        {
                            count++;
                            matches++;
                            ListViewItem item = lv.Items.Add((string)dr["REDT"]);
                            item.Name = (string)dr["REDT"];
                            // The position column is 1-based, so a match at character index 0 is
                            // shown as 1.
                            item.SubItems.Add(Convert.ToString(rtb.SelectionStart + 1));
                            //替换
                            if (replacement != null)
                            {
                                // Setting SelectedText leaves the selection after the inserted
                                // text, so the next search begins past the replacement and does
                                // not match inside it.
                                rtb.SelectedText = replacement;
                                item.SubItems.Add("Replacement");
                            }
                            //最后一个
                            if (rtb.SelectionStart + rtb.SelectionLength == rtb.TextLength)
                                isLast = true;
                        }
                    }
                    //替换
                    if (matches > 0 && replacement != null)
                    {
                        // Only entries with at least one match are re-serialized as RTF and saved.
                        MemoryStream ms = new MemoryStream();
                        rtb.SaveFile(ms, RichTextBoxStreamType.RichText);
                        SaveDiaryContent((string)dr["ID"], ms.ToArray());
                    }
                }
                lv.EndUpdate();
            }
            rtb.Dispose();
            // This is the total number of matches across all entries, not the number of entries.
            return count;
        }
        public int FindByRedt(string redt, ListView lv)
        {
            // The date text may occur anywhere in REDT: "05" matches that string in the year,
            // month or day.
            DataTable dt = SQLiteHelper.GetDataTable("select ID,REDT,DATA from DIARY where REDT like '%' || @REDT || '%' order by REDT", new SQLiteParameter[] { new SQLiteParameter("@REDT", redt) });
            if (dt.Rows.Count > 0)
            {
                lv.BeginUpdate();
                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem item = lv.Items.Add((string)dr["REDT"]);
                    item.Name = (string)dr["REDT"];
                }
                lv.EndUpdate();
            }
            // Items are appended without clearing the ListView; the result is the number of
            // matching entries, and 0 leaves the list unchanged.
            return dt.Rows.Count;
        }
        //查询某年的所有日志，返回日期和ID对应的字典
        public Dictionary<string, string> GetDiaryDaysOfYear(string year)
        {
            // The hyphen after the year keeps the match to dates that start with exactly that
            // year.
            DataTable result = SQLiteHelper.GetDataTable("select ID,REDT from DIARY where REDT like @YEAR || '-%' order by REDT", new SQLiteParameter[] { new SQLiteParameter("@YEAR", year) });
            Dictionary<string, string> diarys = new Dictionary<string, string>();
            foreach (DataRow dr in result.Rows)
            {
                // Add throws on a repeated REDT; AddDiary's existence check keeps each date to one
                // row.
                diarys.Add(dr["REDT"].ToString(), dr["ID"].ToString());
            }
            return diarys;
        }
    }
}
