/*
 * Reads and writes task rows in a SQLite database through SQLiteHelper, together with the
 * TASK_GROUP rows they join to and the TASK_DIARY entries keyed to a task by TID. The filtered
 * list query builds its SQL step by step, adding a clause and a matching parameter only for each
 * filter that is set. Methods that write a name first check its length and characters and throw
 * UserException, and every update stamps MDDT with StrUtil.GetCurDateTime(). Task and diary
 * content is kept as byte arrays. The two find methods list hits in a ListView and, when given a
 * replacement, write the changed content or name back through SaveTaskContent or UpdateTaskName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using static HopNotes.Shell;
using System.Windows.Forms;
using System.IO;
using HopNotes.Utils;
using System.Text.RegularExpressions;
using HopNotes.Exceptions;

namespace HopNotes.Dao
{
    /// <summary>
    /// Holds no connection of its own; every call goes through SQLiteHelper, and the only field is
    /// the name pattern.
    /// </summary>
    class TaskDao
    {
        /// <summary>
        /// Matches any one of backslash, slash, colon, asterisk, question mark, double quote, angle
        /// brackets or pipe; a name containing any of them fails the check in AddTask, UpdateTask
        /// and UpdateTaskName. IgnoreCase makes no difference here, since none of these characters
        /// are letters.
        /// </summary>
        private string nameRegex = @"[\\/:*?""<>|]";

        /// <summary>
        /// 查询分组任务列表
        /// </summary>
        public DataTable QueryListByConditions(string catalogID, string name, string grid, string priority, string state, decimal progressFrom, decimal progressTo, string stdtFrom, string stdtTo, string endtFrom, string endtTo, string orderBy = null)
        {
            // The list grows in step with sql: each clause that adds a named placeholder also adds
            // exactly that parameter.
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            // The catalog filter is always applied. The left join keeps tasks whose GRID matches
            // no group, with GRNA, GRNO and COLR coming back null.
            string sql = "select T.ID,NAME,T.GRID,G.GRNA,G.GRNO,G.COLR,STDT,ENDT,CRDT,MDDT,STAT,PRIY,PRGS,RID from TASK T left join TASK_GROUP G on T.GRID=G.ID where CID=@CID";
            paras.Add(new SQLiteParameter("@CID", catalogID));
            // A null or empty value means no filter. The name is matched as a substring through
            // SQLite string concatenation.
            if (name != null && name != "")
            {
                sql += " and NAME like '%' || @NAME || '%'";
                paras.Add(new SQLiteParameter("@NAME", name));
            }
            if (grid != null && grid != "")
            {
                sql += " and GRID=@GRID";
                paras.Add(new SQLiteParameter("@GRID", grid));
            }
            if (priority != null && priority != "")
            {
                sql += " and PRIY=@PRIY";
                paras.Add(new SQLiteParameter("@PRIY", priority));
            }
            if (state != null && state != "")
            {
                sql += " and STAT=@STAT";
                paras.Add(new SQLiteParameter("@STAT", state));
            }
            // Applied only when both bounds are zero or more, so -1 for either one turns the range
            // off. The bounds are written into the SQL text, not passed as parameters: 20 and 80
            // give " and PRGS>=20 and PRGS<=80".
            if (progressFrom >= 0 && progressTo >= 0) sql += " and PRGS>=" + progressFrom + " and PRGS<=" + progressTo;
            // Both bounds must be non-null; if only one is given, no start-date filter is added.
            // The trimmed strings are compared against STDT as they are stored.
            if (stdtFrom != null && stdtTo != null)
            {
                sql += " and STDT>=@STDTFROM and STDT<=@STDTTO";
                paras.Add(new SQLiteParameter("@STDTFROM", stdtFrom.Trim()));
                paras.Add(new SQLiteParameter("@STDTTO", stdtTo.Trim()));
            }
            // Same rule as the start dates: both end bounds are needed, or no filter is added.
            if (endtFrom != null && endtTo != null)
            {
                sql += " and ENDT>=@ENDTFROM and ENDT<=@ENDTTO";
                paras.Add(new SQLiteParameter("@ENDTFROM", endtFrom.Trim()));
                paras.Add(new SQLiteParameter("@ENDTTO", endtTo.Trim()));
            }
            // Ordering is appended only when it consists of word characters, whitespace, dots and
            // commas, such as "T.STDT desc, PRIY". Anything else is silently dropped, and the row
            // order is left to SQLite.
            if (orderBy != null && Regex.IsMatch(orderBy, @"^[\w\s.,]+$")) sql += " order by " + orderBy;
            return SQLiteHelper.GetDataTable(sql, paras.ToArray());
        }
       
        /// <summary>
        /// 通过任务ID查询任务
        /// </summary>
        public DataRow GetTaskByID(string id)
        {
            // Unlike the list query, this also returns the task's CID and its DATA content.
            DataTable dt = SQLiteHelper.GetDataTable("select T.ID,T.CID,NAME,T.GRID,G.GRNO,G.GRNA,G.COLR,DATA,STDT,ENDT,CRDT,MDDT,STAT,PRIY,PRGS,RID from TASK T left join TASK_GROUP G on T.GRID=G.ID where T.ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
            // Returns null when no task has the ID, so callers must check before reading columns.
            return dt.Rows.Count>0?dt.Rows[0]:null;
        }

        /// <summary>
        /// 更新任务
        /// </summary>
        public void UpdateTask(string id, string name, string grid, string stdt, string endt, string state, string priority, string prgs)
        {
            // A null name would throw NullReferenceException here, before anything is written.
            if (name.Length > 100)
            {
                throw new UserException(UI_String.MSG_INFO_TASK_CHECK_NAME_LEN);
            }
            if (Regex.IsMatch(name, nameRegex, RegexOptions.IgnoreCase))
            {
                throw new UserException(UI_String.MSG_INFO_TASK_CHECK_NAME_VALID);
            }

            // Values below are assigned by array index, so the indexes must follow the order of
            // construction here, not the order of the placeholders in the SQL.
            SQLiteParameter[] paras = new SQLiteParameter[] {new SQLiteParameter("@ID",DbType.String,32),new SQLiteParameter("@NAME",DbType.String,100),new SQLiteParameter("@GRID",DbType.String,32),new SQLiteParameter("@STDT",DbType.String,10),new SQLiteParameter("@ENDT",DbType.String,10),new SQLiteParameter("@STAT",DbType.String,30),new SQLiteParameter("@PRIY",DbType.String,30),new SQLiteParameter("@PRGS",DbType.Int16),new SQLiteParameter("@MDDT",DbType.String,25)};
            paras[0].Value = id;
            paras[1].Value = name;
            paras[2].Value = grid;
            paras[3].Value = stdt;
            paras[4].Value = endt;
            paras[5].Value = state;
            paras[6].Value = priority;
            paras[7].Value = prgs;
            paras[8].Value = StrUtil.GetCurDateTime();
            // An ID that matches no row updates nothing and raises no error.
            SQLiteHelper.ExecuteNonQuery("update TASK set NAME=@NAME,GRID=@GRID,STDT=@STDT,ENDT=@ENDT,STAT=@STAT,PRIY=@PRIY,PRGS=@PRGS,MDDT=@MDDT where ID=@ID", paras);
        }

        /// <summary>
        /// 保存任务名称
        /// </summary>
        public void UpdateTaskName(string id, string name)
        {
            // Same checks as UpdateTask; FindByName relies on them when renaming.
            if (name.Length > 100)
            {
                throw new UserException(UI_String.MSG_INFO_TASK_CHECK_NAME_LEN);
            }
            if (Regex.IsMatch(name, nameRegex, RegexOptions.IgnoreCase))
            {
                throw new UserException(UI_String.MSG_INFO_TASK_CHECK_NAME_VALID);
            }
            // Only the name and the modification time change.
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@NAME", DbType.String, 100), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = id;
            paras[1].Value = name;
            paras[2].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update TASK set NAME=@NAME,MDDT=@MDDT where ID=@ID", paras);
        }

        /// <summary>
        /// 保存任务状态
        /// </summary>
        public void SaveTaskContent(string id, string stdt, string endt, string state, string priority, string prgs, byte[] data)
        {
            // Unlike the writers that take a name, this overload does no validation. It writes the
            // schedule fields and the content together.
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@DATA", DbType.Binary), new SQLiteParameter("@STDT", DbType.String, 10), new SQLiteParameter("@ENDT", DbType.String, 10), new SQLiteParameter("@STAT", DbType.String, 30), new SQLiteParameter("@PRIY", DbType.String, 30), new SQLiteParameter("@PRGS", DbType.Int16), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = id;
            paras[1].Value = data;
            paras[2].Value = stdt;
            paras[3].Value = endt;
            paras[4].Value = state;
            paras[5].Value = priority;
            paras[6].Value = prgs;
            paras[7].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update TASK set STDT=@STDT,ENDT=@ENDT,STAT=@STAT,PRIY=@PRIY,PRGS=@PRGS,DATA=@DATA,MDDT=@MDDT where ID=@ID", paras);
        }
  
        /// <summary>
        /// Writes only the content and the modification time. FindByContent uses it after replacing
        /// text.
        /// </summary>
        public void SaveTaskContent(string id, byte[] data)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@DATA", DbType.Binary), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = id;
            paras[1].Value = data;
            paras[2].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update TASK set DATA=@DATA,MDDT=@MDDT where ID=@ID", paras);
        }

        /// <summary>
        /// 删除任务
        /// </summary>
        public void DeleteTask(string id)
        {
            // Its reminder and diary entries go with it, as with the tasks of a deleted catalog.
            new ReminderDao().RemoveByTaskID(id);
            // The dependent diary rows are removed before the task row. If a step fails, the task
            // therefore remains, rather than diary rows pointing at a missing task.
            SQLiteHelper.ExecuteNonQuery("delete from TASK_DIARY where TID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
            SQLiteHelper.ExecuteNonQuery("delete from TASK where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
        }

        /// <summary>
        /// 新增任务
        /// </summary>
        public string AddTask(string catalogID,string name,string grid,string stdt,string endt,string state,string priority,string prgs)
        {
            // Same name rules as the update methods. They run before a new ID is drawn, so a
            // rejected name inserts nothing.
            if (name.Length > 100)
            {
                throw new UserException(UI_String.MSG_INFO_TASK_CHECK_NAME_LEN);
            }
            if (Regex.IsMatch(name, nameRegex, RegexOptions.IgnoreCase))
            {
                throw new UserException(UI_String.MSG_INFO_TASK_CHECK_NAME_VALID);
            }
            // DATA is not part of the insert, so a new task has no content until one of the
            // SaveTaskContent overloads runs.
            SQLiteParameter[] paras = new SQLiteParameter[] {new SQLiteParameter("@ID",DbType.String,32),new SQLiteParameter("@NAME",DbType.String,300),new SQLiteParameter("@GRID",DbType.String,32),new SQLiteParameter("@CRDT",DbType.String,25),new SQLiteParameter("@STDT",DbType.String,10),new SQLiteParameter("@ENDT",DbType.String,10),new SQLiteParameter("@CID",DbType.String,32),new SQLiteParameter("@STAT",DbType.String,30),new SQLiteParameter("@PRIY",DbType.String,30),new SQLiteParameter("@PRGS",DbType.Int16),new SQLiteParameter("@MDDT",DbType.String,25)};
            // The new primary key comes from CommonUtil.NewGuid; it is also the return value.
            paras[0].Value = CommonUtil.NewGuid();
            paras[1].Value = name;
            paras[2].Value = grid;
            paras[3].Value = StrUtil.GetCurDateTime();
            paras[4].Value = stdt;
            paras[5].Value = endt;
            paras[6].Value = catalogID;
            paras[7].Value = state;
            paras[8].Value = priority;
            paras[9].Value = prgs;
            // Reuses the CRDT value instead of reading the clock again, so a new task's creation
            // and modification times are identical.
            paras[10].Value = paras[3].Value;
            SQLiteHelper.ExecuteNonQuery("insert into TASK (ID,NAME,GRID,CRDT,CID,STDT,ENDT,STAT,PRIY,PRGS,MDDT) values (@ID,@NAME,@GRID,@CRDT,@CID,@STDT,@ENDT,@STAT,@PRIY,@PRGS,@MDDT)", paras);
            return (string)paras[0].Value;
        }

        /// <summary>
        /// 查询任务日志
        /// </summary>
        public DataTable QueryTaskDiaryList(string taskID)
        {
            // Lists a task's diary entries by TDDT without their DATA; QueryTaskDiaryContent
            // fetches one entry's content.
            return SQLiteHelper.GetDataTable("select ID,TID,TDDT,CRDT,MDDT from TASK_DIARY where TID=@TID order by TDDT", new SQLiteParameter[] { new SQLiteParameter("@TID", taskID) });
        }

        public DataTable QueryTaskDiaryContent(string id)
        {
            // Returns an empty table when no entry has the ID.
            return SQLiteHelper.GetDataTable("select ID,TDDT,DATA from TASK_DIARY where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
        }

        /// <summary>
        /// 保存任务日志
        /// </summary>
        public void AddTaskDiary(string taskID, string tddt)
        {
            // Inserts an entry with no content. CRDT and MDDT share one timestamp, as in AddTask.
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@TID", DbType.String, 32), new SQLiteParameter("@TDDT", DbType.String, 10), new SQLiteParameter("@CRDT", DbType.String, 25), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = CommonUtil.NewGuid();
            paras[1].Value = taskID;
            paras[2].Value = tddt;
            paras[3].Value = StrUtil.GetCurDateTime();
            paras[4].Value = paras[3].Value;
            SQLiteHelper.ExecuteNonQuery("insert into TASK_DIARY (ID,TID,TDDT,CRDT,MDDT) values (@ID,@TID,@TDDT,@CRDT,@MDDT)", paras);
        }

        public void DeleteTaskDiary(string id)
        {
            // Deletes one entry by its own ID, whereas DeleteTask removes all entries of a task by
            // TID.
            SQLiteHelper.ExecuteNonQuery("delete from TASK_DIARY where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
        }

        public void SaveTaskDiaryContent(string id, byte[] data)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@DATA", DbType.Binary), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = id;
            paras[1].Value = data;
            paras[2].Value = StrUtil.GetCurDateTime();
            // Stamps MDDT along with the content, so QueryTaskDiaryHistory shows this time instead
            // of CRDT.
            SQLiteHelper.ExecuteNonQuery("update TASK_DIARY set MDDT=@MDDT, DATA=@DATA where ID=@ID",paras);
        }

        public DataTable QueryTaskDiaryHistory(string taskID)
        {
            // ifnull falls back to CRDT when MDDT is null, and substr keeps the first 19
            // characters of whichever is used.
            return SQLiteHelper.GetDataTable("select TDDT,DATA,substr(ifnull(MDDT,CRDT),1,19) MDDT from TASK_DIARY where TID=@TID order by TDDT", new SQLiteParameter[] { new SQLiteParameter("@TID", taskID) });
        }

        /// <summary>
        /// Searches the content of every task in every catalog and returns the total number of
        /// hits. One list row is added per hit, not per task.
        /// </summary>
        public int FindByContent(string text, RichTextBoxFinds rtbf, ListView lv, string replacement)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select ID,NAME,DATA from TASK order by CRDT");
            // A single hidden RichTextBox is reused for all rows; each fill replaces the previous
            // task's content.
            RichTextBox rtb = new RichTextBox();
            bool FinishSearch = false;
            int hits = 0;
            if (dt.Rows.Count > 0)
            {
                lv.BeginUpdate();
                foreach (DataRow row in dt.Rows)
                {
                    int cnt = 0;
                    // Tasks with null content are skipped and never saved.
                    if (!row["DATA"].Equals(DBNull.Value))
                    {
                        CommonUtil.FillRichText(rtb,(byte[])row["DATA"]);
                        FinishSearch = false;
                        // Each search resumes at the end of the current selection, so a hit is not
                        // found twice.
                        while (!FinishSearch && CommonUtil.FindAndSelect(rtb, text, rtb.SelectionStart + rtb.SelectionLength, rtbf) != -1)
                        {
                            hits++; cnt++;
                            ListViewItem item = lv.Items.Add((string)row["NAME"]);
                            item.Name = (string)row["ID"];
                            // The position is shown one-based: a hit at character index 0 is
                            // listed as 1. It is read before any replacement changes the text.
                            item.SubItems.Add(Convert.ToString(rtb.SelectionStart + 1));
                            if (replacement != null)
                            {
                                rtb.SelectedText = replacement;
                                item.SubItems.Add(UI_String.LBL_FIND_FORM_REPLACEMENT);
                            }
                            // Ends the loop when the selection reaches the end of the text, so no
                            // further search starts at TextLength.
                            if (rtb.SelectionStart + rtb.SelectionLength == rtb.TextLength)
                                FinishSearch = true;
                        }
                    }
                    else
                    {
                        continue;
                    }
                    // Content is written back only for tasks that had at least one hit while a
                    // replacement was requested. It is saved as RTF through the two-argument
                    // SaveTaskContent, which also updates MDDT.
                    if (cnt > 0 && replacement != null)
                    {
                        MemoryStream ms = new MemoryStream();
                        rtb.SaveFile(ms, RichTextBoxStreamType.RichText);
                        SaveTaskContent((string)row["ID"], ms.ToArray());
                    }
                }
                // Redrawing of the list resumes only after every task has been searched.
                lv.EndUpdate();
            }
            rtb.Dispose();
            return hits;
        }

        public int FindByName(string name, ListView lv, string replacement)
        {
            // Lists each task whose name contains the text once, however many times the text
            // occurs in it.
            DataTable dt = SQLiteHelper.GetDataTable("select ID,NAME from TASK where NAME like '%' || @NAME || '%' order by CRDT", new SQLiteParameter[] { new SQLiteParameter("@NAME", name) });
            if (dt.Rows.Count > 0)
            {
                lv.BeginUpdate();
                try
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        ListViewItem item = lv.Items.Add((string)row["NAME"]);
                        item.Name = (string)row["ID"];
                        // An empty position column keeps the rows aligned with the columns of the
                        // content search, where this column holds the hit position.
                        item.SubItems.Add("");
                        if (replacement != null)
                        {
                            // UpdateTaskName checks the new name's length and characters, so a
                            // replacement that breaks those rules throws here. Rows already renamed
                            // before the exception stay renamed, and the list still ends its update.
                            UpdateTaskName((string)row["ID"], ((string)row["NAME"]).Replace(name,replacement));
                            item.SubItems.Add(UI_String.LBL_FIND_FORM_REPLACEMENT);
                        }
                    }
                }
                finally
                {
                    lv.EndUpdate();
                }
            }
            // The count is of matched tasks, including any rows after which a failed rename might
            // stop the loop.
            return dt.Rows.Count;
        }

        public DataTable GetGroupList()
        {
            // Groups are returned in GRNO order.
            return SQLiteHelper.GetDataTable("select ID,GRNO,GRNA,COLR from TASK_GROUP order by GRNO");
        }

        public void UpdateGroup(int[] ids, string[] names, string[] colors)
        {
            // ids, names and colors are parallel arrays read by the same index, so names and
            // colors must be at least as long as ids. Each ID is written into the SQL as an
            // integer.
            for (int i = 0; i < ids.Length; i++)
            {
                SQLiteHelper.ExecuteNonQuery("update TASK_GROUP set GRNA=@GRNA,COLR=@COLR where ID=" + ids[i], new SQLiteParameter[] { new SQLiteParameter("@GRNA", names[i]), new SQLiteParameter("@COLR", colors[i]) });
            }
        }

        public void MoveToCatalog(string taskID,string catalogID)
        {
            // Only CID changes; MDDT is left as it was.
            SQLiteHelper.ExecuteNonQuery("update TASK set CID=@CID where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@CID", catalogID), new SQLiteParameter("@ID", taskID) });
        }
    }
}
