using System;
using System.Data.SQLite;
using System.Data;
using HopNotes.Utils;
using HopNotes.Model;
using HopNotes.Exceptions;
using static HopNotes.Shell;

namespace HopNotes.Dao
{
    /// <summary>
    /// Data access for the CATALOG table, which holds the document tree and the task tree. A
    /// root catalog has PID 'N'; siblings are ordered by SORT.
    /// </summary>
    public class CatalogDao
    {
        /// <summary>
        /// The names are the values stored in CATALOG.TYPE.
        /// </summary>
        public enum CatalogType { TASK, DOCUMENT }

        /// <summary>
        /// Selects the catalog @ID and all its descendants as S(ID). Prefixed to a statement that
        /// reads S.
        /// </summary>
        private const string SUBTREE = "with recursive S(ID) as (select @ID union select C.ID from CATALOG C join S on C.PID=S.ID) ";

        /// <summary>
        /// 查询根目录
        /// </summary>
        public DataTable GetRootCatalogList(CatalogType type)
        {
            return GetChildrenCatalog("N", type);
        }

        /// <summary>
        /// 查询子目录，ID,TITLE,ICON
        /// </summary>
        public DataTable GetChildrenCatalog(string pid, CatalogType type)
        {
            return SQLiteHelper.GetDataTable("select ID,TITLE,ICON from CATALOG where PID=@PID and TYPE=@TYPE order by SORT,CRDT", new SQLiteParameter[] { new SQLiteParameter("@PID", pid), new SQLiteParameter("@TYPE", type.ToString()) });
        }

        /// <summary>
        /// Returns null when no catalog has this ID. A missing description reads as "".
        /// </summary>
        public CatalogVO GetCatalogVO(string id)
        {
            DataTable dt = SQLiteHelper.GetDataTable("select TITLE,DESC,ICON from CATALOG where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
            if (dt.Rows.Count == 0) return null;
            CatalogVO vo = new CatalogVO();
            vo.Title = dt.Rows[0]["TITLE"].ToString();
            vo.Desc = dt.Rows[0]["DESC"].ToString();
            vo.Icon = dt.Rows[0]["ICON"].ToString();
            return vo;
        }

        public string GetCatalogDesc(string id)
        {
            return Convert.ToString(SQLiteHelper.ExecuteScalar("select DESC from CATALOG where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) }));
        }

        /// <summary>
        /// The titles from the root down to this catalog joined with "\", as TreeNode.FullPath
        /// gives them; "" for an unknown ID.
        /// </summary>
        public string QueryCatalogPath(string id)
        {
            DataTable dt = SQLiteHelper.GetDataTable("with recursive P(PID,TITLE,LVL) as (select PID,TITLE,0 from CATALOG where ID=@ID union all select C.PID,C.TITLE,P.LVL+1 from CATALOG C join P on C.ID=P.PID) select TITLE from P order by LVL desc", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
            string[] titles = new string[dt.Rows.Count];
            for (int i = 0; i < titles.Length; i++)
            {
                titles[i] = dt.Rows[i]["TITLE"].ToString();
            }
            return string.Join("\\", titles);
        }

        /// <summary>
        /// 新增根目录，返回新增ID
        /// </summary>
        public string AddRootCatalog(CatalogType type, string title, string desc, int icon)
        {
            return AddChildCatalog(type, "N", title, desc, icon);
        }

        /// <summary>
        /// 新增子目录，返回新增ID. The new catalog is sorted after its last sibling.
        /// </summary>
        public string AddChildCatalog(CatalogType type, string pid, string title, string desc, int icon)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@PID", DbType.String, 32), new SQLiteParameter("@TITLE", DbType.String, 300), new SQLiteParameter("@TYPE", DbType.String, 10), new SQLiteParameter("@DESC", DbType.String, 2000), new SQLiteParameter("@CRDT", DbType.String, 25), new SQLiteParameter("@ICON", DbType.Int32) };
            paras[0].Value = CommonUtil.NewGuid();
            paras[1].Value = pid;
            paras[2].Value = title;
            paras[3].Value = type.ToString();
            paras[4].Value = desc;
            paras[5].Value = StrUtil.GetCurDateTime();
            paras[6].Value = icon;
            SQLiteHelper.ExecuteNonQuery("insert into CATALOG (ID,PID,TITLE,TYPE,DESC,CRDT,MDDT,SORT,CC,ICON) values (@ID,@PID,@TITLE,@TYPE,@DESC,@CRDT,@CRDT,(select ifnull(max(SORT),-1)+1 from CATALOG where PID=@PID and TYPE=@TYPE),0,@ICON)", paras);
            return (string)paras[0].Value;
        }

        /// <summary>
        /// 修改目录
        /// </summary>
        public void ModifyCatalog(string id, string title, string desc, int icon)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@TITLE", DbType.String, 300), new SQLiteParameter("@DESC", DbType.String, 2000), new SQLiteParameter("@ICON", DbType.Int32), new SQLiteParameter("@MDDT", DbType.String, 25) };
            paras[0].Value = id;
            paras[1].Value = title;
            paras[2].Value = desc;
            paras[3].Value = icon;
            paras[4].Value = StrUtil.GetCurDateTime();
            SQLiteHelper.ExecuteNonQuery("update CATALOG set TITLE=@TITLE,DESC=@DESC,ICON=@ICON,MDDT=@MDDT where ID=@ID", paras);
        }

        /// <summary>
        /// 删除目录（递归）: the catalog, its descendants and their contents, i.e. the documents,
        /// or the tasks with their diary entries and reminders. The contents go first and the
        /// catalogs last. Returns the parent ID.
        /// </summary>
        public string DeleteCatalog(string id, CatalogType type)
        {
            string pid = Convert.ToString(SQLiteHelper.ExecuteScalar("select PID from CATALOG where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@ID", id) }));
            string[] sqls;
            if (type == CatalogType.DOCUMENT)
            {
                sqls = new string[] {
                    "delete from DOCUMENT where CID in (select ID from S)"
                };
            }
            else
            {
                sqls = new string[] {
                    "delete from TASK_DIARY where TID in (select ID from TASK where CID in (select ID from S))",
                    "delete from REMINDERS_TIME where RID in (select RID from TASK where CID in (select ID from S))",
                    "delete from REMINDERS_DATETIME where RID in (select RID from TASK where CID in (select ID from S))",
                    "delete from REMINDERS where ID in (select RID from TASK where CID in (select ID from S))",
                    "delete from TASK where CID in (select ID from S)"
                };
            }
            foreach (string sql in sqls)
            {
                SQLiteHelper.ExecuteNonQuery(SUBTREE + sql, new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
            }
            SQLiteHelper.ExecuteNonQuery(SUBTREE + "delete from CATALOG where ID in (select ID from S)", new SQLiteParameter[] { new SQLiteParameter("@ID", id) });
            return pid;
        }

        /// <summary>
        /// ids is the whole sibling list in its new order; ids[i] gets SORT i.
        /// </summary>
        public void UpdateChildrenSort(string[] ids)
        {
            for (int i = 0; i < ids.Length; i++)
            {
                SQLiteHelper.ExecuteNonQuery("update CATALOG set SORT=@SORT where ID=@ID", new SQLiteParameter[] { new SQLiteParameter("@SORT", i), new SQLiteParameter("@ID", ids[i]) });
            }
        }

        /// <summary>
        /// Counts the catalogs of both types that use this icon.
        /// </summary>
        public int GetCatalogCountByIcon(int icon)
        {
            return Convert.ToInt32(SQLiteHelper.ExecuteScalar("select count(*) from CATALOG where ICON=@ICON", new SQLiteParameter[] { new SQLiteParameter("@ICON", icon) }));
        }

        public void ReplaceCatalogIcon(int oldIcon, int newIcon)
        {
            SQLiteHelper.ExecuteNonQuery("update CATALOG set ICON=@NEWICON where ICON=@OLDICON", new SQLiteParameter[] { new SQLiteParameter("@NEWICON", newIcon), new SQLiteParameter("@OLDICON", oldIcon) });
        }

        /// <summary>
        /// 移动目录: makes the catalog a child of newParentID ("N" = root), sorted after its new
        /// siblings. Its descendants and contents move with it. A target that is the catalog
        /// itself or lies in its subtree is refused with a UserException.
        /// </summary>
        public void MoveCatalog(string id, string newParentID)
        {
            SQLiteParameter[] paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@PID", DbType.String, 32) };
            paras[0].Value = id;
            paras[1].Value = newParentID;
            if (Convert.ToInt32(SQLiteHelper.ExecuteScalar(SUBTREE + "select count(*) from S where ID=@PID", paras)) > 0)
            {
                throw new UserException(UI_String.MSG_WARN_MOVECATALOG_INTO_ITSELF);
            }
            paras = new SQLiteParameter[] { new SQLiteParameter("@ID", DbType.String, 32), new SQLiteParameter("@PID", DbType.String, 32) };
            paras[0].Value = id;
            paras[1].Value = newParentID;
            SQLiteHelper.ExecuteNonQuery("update CATALOG set PID=@PID,SORT=(select ifnull(max(SORT),-1)+1 from CATALOG where PID=@PID and ID<>@ID and TYPE=(select TYPE from CATALOG where ID=@ID)) where ID=@ID", paras);
        }
    }
}
