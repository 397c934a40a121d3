using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using HopNotes.Utils;
using static HopNotes.Shell;

namespace HopNotes.Dao
{
    /// <summary>
    /// Data access for the DOCUMENT table. CRMD is the creation mode: 0 a rich-text document
    /// whose DATA is RTF, 1 an external file, 2 an image, 3 an audio file, whose DATA is the raw
    /// file and TYPE its extension. A non-empty KEY locks the document.
    /// </summary>
    class DocDao
    {
        /// <summary>
        /// 通过ID查询文档, null when no document has this ID.
        /// </summary>
        public DataRow GetDocByID(string id)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select ID,CID,TITLE,CRMD,TYPE,KEY,DATA,CRDT,MDDT from DOCUMENT where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// 查询目录下的文档列表 (without DATA). A null or empty filter value means no filter;
        /// a date range applies only when both ends are given. The ends are yyyy-MM-dd and are
        /// compared with the date part of CRDT/MDDT, so the last day counts.
        /// </summary>
        public DataTable QueryListByConditions(string catalogID, string title, int[] crmds, string crdtFrom, string crdtTo, string mddtFrom, string mddtTo, string orderBy)
        {
            List<SQLiteParameter> paras = new List<SQLiteParameter>();
            string sql = "select ID,CID,TITLE,CRMD,TYPE,KEY,CRDT,MDDT from DOCUMENT where CID=@CID";
            paras.Add(new SQLiteParameter("@CID", catalogID));
            if (title != null && title != "")
            {
                sql += " and TITLE like '%' || @TITLE || '%'";
                paras.Add(new SQLiteParameter("@TITLE", title));
            }
            if (crmds != null)
            {
                string[] names = new string[crmds.Length];
                for (int i = 0; i < crmds.Length; i++)
                {
                    names[i] = "@CRMD" + i;
                    paras.Add(new SQLiteParameter(names[i], crmds[i]));
                }
                sql += " and CRMD in (" + string.Join(",", names) + ")";
            }
            if (crdtFrom != null && crdtTo != null)
            {
                sql += " and substr(CRDT,1,10)>=@CRDTFROM and substr(CRDT,1,10)<=@CRDTTO";
                paras.Add(new SQLiteParameter("@CRDTFROM", crdtFrom.Trim()));
                paras.Add(new SQLiteParameter("@CRDTTO", crdtTo.Trim()));
            }
            if (mddtFrom != null && mddtTo != null)
            {
                sql += " and substr(MDDT,1,10)>=@MDDTFROM and substr(MDDT,1,10)<=@MDDTTO";
                paras.Add(new SQLiteParameter("@MDDTFROM", mddtFrom.Trim()));
                paras.Add(new SQLiteParameter("@MDDTTO", mddtTo.Trim()));
            }
            // orderBy is appended as raw SQL, so it must pass the same check as in TaskDao.
            if (orderBy != null && Regex.IsMatch(orderBy, @"^[\w\s.,]+$")) sql += " order by " + orderBy;
            return SQLiteHelper.GetDataTable(sql, paras.ToArray());
        }

        /// <summary>
        /// The display name of a creation mode.
        /// </summary>
        public static string GetCRMDName(int crmd)
        {
            switch (crmd)
            {
                case 0: return UI_String.DOC_CRMD_DOCUMENT;
                case 1: return UI_String.DOC_CRMD_EXTERNAL_FILE;
                case 2: return UI_String.DOC_CRMD_EXTERNAL_IMAGE;
                case 3: return UI_String.DOC_CRMD_EXTERNAL_AUDIO;
                default: return "";
            }
        }

        /// <summary>
        /// 新增文档，返回新增ID
        /// </summary>
        public string AddDoc(string catalogID, string title, int crmd, string type, byte[] data)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@CID", DbType.String, 32), new SQLiteParameter("@TITLE", DbType.String, 300), new SQLiteParameter("@CRMD", DbType.Int32), new SQLiteParameter("@TYPE", DbType.String, 50), new SQLiteParameter("@DATA", DbType.Binary), new SQLiteParameter("@CRDT", DbType.String, 25) };
            paras[0].Value = CommonUtil.NewGuid();
            paras[1].Value = catalogID;
            paras[2].Value = title;
            paras[3].Value = crmd;
            paras[4].Value = type;
            paras[5].Value = data;
            paras[6].Value = StrUtil.GetCurDateTime();
            // A new document gets the same creation and modification time.
            SQLiteHelper.ExecuteNonQuery("insert into DOCUMENT (ID,CID,TITLE,CRMD,TYPE,DATA,CRDT,MDDT) values (@ID,@CID,@TITLE,@CRMD,@TYPE,@DATA,@CRDT,@CRDT)", paras);
            return (string)paras[0].Value;
        }

        /// <summary>
        /// 修改文档标题
        /// </summary>
        public void UpdateDocTitle(string id, string title)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@TITLE", DbType.String, 300), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = id;
            paras[1].Value = title;
            paras[2].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update DOCUMENT set TITLE=@TITLE,MDDT=@MDDT where ID=@ID", paras);
        }

        /// <summary>
        /// 保存文档内容 (rich text)
        /// </summary>
        public void SaveDoc(string id, byte[] data)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@DATA", DbType.Binary), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = id;
            paras[1].Value = data;
            paras[2].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update DOCUMENT set DATA=@DATA,MDDT=@MDDT where ID=@ID", paras);
        }

        /// <summary>
        /// Saves a document with its creation mode, type and bytes, e.g. an attached file read
        /// back from its temporary copy.
        /// </summary>
        public void UpdateDoc(string id, int crmd, string type, byte[] data)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@CRMD", DbType.Int32), new SQLiteParameter("@TYPE", DbType.String, 50), new SQLiteParameter("@DATA", DbType.Binary), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = id;
            paras[1].Value = crmd;
            paras[2].Value = type;
            paras[3].Value = data;
            paras[4].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update DOCUMENT set CRMD=@CRMD,TYPE=@TYPE,DATA=@DATA,MDDT=@MDDT where ID=@ID", paras);
        }

        /// <summary>
        /// 删除文档
        /// </summary>
        public void DeleteDoc(string id)
        {
            SQLiteHelper.ExecuteNonQuery("delete from DOCUMENT where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
        }

        public void MoveToCatalog(string docID, string catalogID)
        {
            SQLiteHelper.ExecuteNonQuery("update DOCUMENT set CID=@CID where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@CID", catalogID), new SQLiteParameter("@ID", docID) });
        }

        /// <summary>
        /// Stores pwd in KEY as given; "" removes the lock.
        /// </summary>
        public void SetPassword(string docID, string pwd)
        {
            SQLiteHelper.ExecuteNonQuery("update DOCUMENT set KEY=@KEY where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@KEY", pwd), new SQLiteParameter("@ID", docID) });
        }

        /// <summary>
        /// Searches the rich-text documents (CRMD 0) that have no password, oldest first, as
        /// TaskDao.FindByContent does: one list row per hit with the title, the document ID as
        /// the item key and the 1-based position. Attached files are raw bytes and are not
        /// searched. Returns the number of hits.
        /// </summary>
        public int FindByContent(string text, RichTextBoxFinds rtbf, ListView lv, string replacement)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select ID,TITLE,DATA from DOCUMENT where CRMD=0 and ifnull(KEY,'')='' order by CRDT");
            RichTextBox rtb = new RichTextBox();
            int hits = 0;
            if (dt.Rows.Count > 0)
            {
                lv.BeginUpdate();
                foreach (DataRow row in dt.Rows)
                {
                    int cnt = 0;
                    if (row["DATA"].Equals(DBNull.Value)) continue;
                    CommonUtil.FillRichText(rtb, (byte[])row["DATA"]);
                    // The search goes on from the position Find returns, not from the selection:
                    // under Mono, Find does not select and loading RTF leaves the caret at the end.
                    // It goes on after the match or its replacement, so a replacement that
                    // contains the search text is not matched again.
                    int start = 0;
                    int pos;
                    while (start < rtb.TextLength && (pos = rtb.Find(text, start, rtbf)) != -1)
                    {
                        hits++; cnt++;
                        ListViewItem item = lv.Items.Add((string)row["TITLE"]);
                        item.Name = (string)row["ID"];
                        item.SubItems.Add(Convert.ToString(pos + 1));
                        rtb.Select(pos, text.Length);
                        if (replacement != null)
                        {
                            rtb.SelectedText = replacement;
                            item.SubItems.Add(UI_String.LBL_FIND_FORM_REPLACEMENT);
                        }
                        start = pos + (replacement != null ? replacement.Length : text.Length);
                    }
                    // Only a document with hits is written back, and only when replacing.
                    if (cnt > 0 && replacement != null)
                    {
                        MemoryStream ms = new MemoryStream();
                        rtb.SaveFile(ms, RichTextBoxStreamType.RichText);
                        SaveDoc((string)row["ID"], ms.ToArray());
                    }
                }
                lv.EndUpdate();
            }
            rtb.Dispose();
            return hits;
        }

        /// <summary>
        /// Lists the documents whose title contains title, as TaskDao.FindByName does: the
        /// position column stays empty, and with a replacement the title is rewritten. Returns
        /// the number of matching documents.
        /// </summary>
        public int FindByTitle(string title, ListView lv, string replacement)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select ID,TITLE from DOCUMENT where TITLE like '%' || @TITLE || '%' order by CRDT", new SQLiteParameter[] { new SQLiteParameter("@TITLE", title) });
            if (dt.Rows.Count > 0)
            {
                lv.BeginUpdate();
                foreach (DataRow row in dt.Rows)
                {
                    ListViewItem item = lv.Items.Add((string)row["TITLE"]);
                    item.Name = (string)row["ID"];
                    item.SubItems.Add("");
                    if (replacement != null)
                    {
                        UpdateDocTitle((string)row["ID"], ((string)row["TITLE"]).Replace(title, replacement));
                        item.SubItems.Add(UI_String.LBL_FIND_FORM_REPLACEMENT);
                    }
                }
                lv.EndUpdate();
            }
            return dt.Rows.Count;
        }
    }
}
