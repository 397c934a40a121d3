/*
 * Holds one process-wide SQLite connection in static fields and runs all note-database queries
 * through it. InitConnection must succeed before the query methods are used. It builds a
 * connection string whose password comes from processPassword, opens the file, runs a key check on
 * SQLITE_MASTER, and only then stores the connection, path and password. ExecuteNonQuery,
 * ExecuteScalar and GetDataTable share that connection and wrap any failure in a UserException,
 * while BatchExecuteNonQuery runs a list of statements in one transaction. ChangePassword rekeys
 * the open database using the same password mapping, and Close shuts the connection and empties
 * its pool.
 */
using System;
using System.Linq;
using System.IO;
using System.Data.SQLite;
using System.Data;

using HopNotes.Exceptions;
using static HopNotes.Shell;

namespace HopNotes.Utils
{
    class SQLiteHelper
    {
        /// <summary>
        /// Overwritten on every CheckConnection attempt before the open is tried, so it holds the
        /// last attempted string even when that attempt failed.
        /// </summary>
        private static string ConnectionString = "";
        /// <summary>
        /// Null until the first successful CheckConnection; the query methods dereference it
        /// directly.
        /// </summary>
        private static SQLiteConnection Connection = null;

        /// <summary>
        /// When true, the database key is never the password itself but AESUtil.Encrypt of it under
        /// PWD_KEY. processPassword and ChangePassword both branch on this flag and must map
        /// passwords the same way.
        /// </summary>
        private static readonly bool EncryptedPassword = true;


        //加解密密钥
        private static readonly string PWD_KEY = "DB_PASSWORD_KEY_PLACEHOLDER";
        /// <summary>
        /// Encrypted and used as the key whenever the given password is null or empty, so with
        /// EncryptedPassword on the database always has a non-empty key.
        /// </summary>
        private static readonly string PWD_EMPTY_VALUE = "hopnotes";


        private static string _dbPath = "";
        /// <summary>
        /// Holds the password as the caller passed it, before any encryption; it may be null or
        /// empty.
        /// </summary>
        private static string _dbPwd = "";

        public static string GetDBPath()
        {
            return _dbPath;
        }

        public static string GetDBPwd()
        {
            return _dbPwd;
        }

        /// <summary>
        /// Reports Closed before any connection exists, so callers need no null check.
        /// </summary>
        public static ConnectionState GetConnectionState()
        {
            if (Connection == null) return ConnectionState.Closed;
            return Connection.State;
        }

        /// <summary>
        /// Mapping with encryption on: null or "" gives Encrypt(PWD_EMPTY_VALUE) and any other pwd
        /// gives Encrypt(pwd). With it off: null or "" gives "" and any other pwd is used as is.
        /// The builder is changed in place and also returned.
        /// </summary>
        private static SQLiteConnectionStringBuilder processPassword(SQLiteConnectionStringBuilder connStr, string pwd)
        {
            if (pwd != null && pwd != "")
                if (EncryptedPassword)
                    connStr.Password = AESUtil.Encrypt(pwd, PWD_KEY);
                else
                    connStr.Password = pwd;
            else
            {
                if (EncryptedPassword)
                    connStr.Password = AESUtil.Encrypt(PWD_EMPTY_VALUE, PWD_KEY);
                else
                    connStr.Password = "";
            }

            return connStr;
        }

        public static bool InitConnection(string dbPath, string pwd)
        {
            return CheckConnection(dbPath, pwd);
        }

        /// <summary>
        /// The connection, path and password become current only when the check passes; a failed
        /// connection is closed and the previous one stays. A wrong key can still let Open
        /// pass, so the SQLITE_MASTER query is what actually shows whether the key fits.
        /// </summary>
        private static bool CheckConnection(string dbPath, string pwd)
        {
            // A missing file is rejected up front because opening a path that doesn't exist would
            // create a new empty database instead of failing.
            if (!File.Exists(dbPath)) throw new UserException(UI_String.MSG_INFO_DBFILE_NOT_FOUND);

            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = dbPath;
            sb = processPassword(sb, pwd);
            ConnectionString = sb.ToString();
            SQLiteConnection conn;
            try
            {
                conn = new SQLiteConnection(ConnectionString);
                conn.Open();
            }
            catch (Exception ex)
            {
                // Open failures are shown to the user and reported as false, and the static
                // Connection is left as it was.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                return false;
            }
            if (conn.State != ConnectionState.Open) return false;

            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                try
                {
                    cmd.CommandText = "select count(*) from SQLITE_MASTER";
                    cmd.ExecuteScalar();
                }
                catch
                {
                    //上面只是判断连接是否ok
                    //不提示文件错误
                    conn.Close();
                    return false;
                }
            }

            Connection = conn;
            _dbPath = dbPath;
            // _dbPwd stores pwd as given, not the derived key, so GetDBPwd returns the caller's
            // own password.
            _dbPwd = pwd;
            return true;
        }

        #region "工具公共函数"

        /// <summary>
        /// Opens a separate connection with the same password mapping. It returns the connection
        /// open if the key check passes and null otherwise, and the static Connection is not
        /// touched. The caller owns a returned connection and must close it.
        /// </summary>
        private static SQLiteConnection TestConnection(string dbPath, string pwd)
        {
            SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
            sb.DataSource = dbPath;
            sb = processPassword(sb, pwd);
            string connStr = sb.ToString();
            SQLiteConnection tmpConn = new SQLiteConnection(connStr);

            try
            {
                tmpConn.Open();
            }
            catch(SQLiteException ex)
            {
                // Only CantOpen returns null here. Other SQLiteExceptions fall through to the
                // State check below, which returns null because the connection did not open.
                // Exceptions that aren't SQLiteExceptions propagate.
                if(SQLiteErrorCode.CantOpen==ex.ResultCode)
                {
                    return null;
                }
            }
            if (tmpConn.State != ConnectionState.Open) return null;

            using (SQLiteCommand cmd = tmpConn.CreateCommand())
            {
                try
                {
                    cmd.CommandText = "select count(*) from SQLITE_MASTER";
                    cmd.ExecuteScalar();
                }
                catch
                {
                    if (tmpConn != null && tmpConn.State == ConnectionState.Open)
                    {
                        tmpConn.Close();
                        // ClearPool removes the pooled connections tied to this connection, so a
                        // later open starts from a fresh handle.
                        SQLiteConnection.ClearPool(tmpConn);
                    }

                    return null;
                }
            }

            return tmpConn;
        }

        #endregion

        #region "DB类型转换公共函数"
        /// <summary>
        /// Maps null to DBNull.Value for use as a parameter value; FromDbValue does the reverse for
        /// values read back.
        /// </summary>
        public static object ToDbValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            else
            {
                return value;
            }
        }

        public static object FromDbValue(object value)
        {
            if (value == DBNull.Value)
            {
                return null;
            }
            else
            {
                return value;
            }
        }
        #endregion

        /// <summary>
        /// Returns the number of affected rows, and parameters may be omitted or passed as null.
        /// Every failure becomes the same UserException and the original error is dropped,
        /// including a null Connection before InitConnection has run.
        /// </summary>
        public static int ExecuteNonQuery(string sqlString, params SQLiteParameter[] parameters)
        {
            try
            {
                using (SQLiteCommand cmd = Connection.CreateCommand())
                {
                    cmd.CommandText = sqlString;
                    if (parameters != null)
                    {
                        foreach (SQLiteParameter param in parameters)
                        {
                            cmd.Parameters.Add(param);
                        }
                    }
                    return cmd.ExecuteNonQuery();
                }
                
            }
            catch
            {
                throw new UserException(UI_String.MSG_ERROR_NOTEDB_OPERATING_ERROR);
            }
        }

        /// <summary>
        /// Runs every non-empty statement in one transaction and returns the sum of affected rows.
        /// For example, statements touching 2, 0 and 3 rows, plus a skipped null entry, return 5.
        /// On any failure the message is shown, everything is rolled back and 0 is returned, so 0
        /// can mean either failure or no rows changed.
        /// </summary>
        public static int BatchExecuteNonQuery(string[] sqls)
        {
            // BeginTransaction sits outside the try, so a null or closed Connection throws here
            // instead of being reported.
            SQLiteTransaction trans = Connection.BeginTransaction();
            try
            {
                using (SQLiteCommand cmd = Connection.CreateCommand())
                {
                    cmd.Transaction = trans;
                    int iAffectRows = 0;
                    string sql = null;
                    for (int i = 0; i < sqls.Length; i++)
                    {
                        sql = sqls[i];
                        if (sql != null && sql != "")
                        {
                            cmd.CommandText = sql;
                            iAffectRows = iAffectRows + cmd.ExecuteNonQuery();
                        }
                    }

                    trans.Commit();

                    return iAffectRows;
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show("BatchExecuteNonQuery:" + e.Message);
                trans.Rollback();
                return 0;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no rows. A NULL
        /// column comes back as DBNull.Value, which FromDbValue turns into null.
        /// </summary>
        public static object ExecuteScalar(string sqlString, params SQLiteParameter[] parameters)
        {
            try
            {
                using (SQLiteCommand cmd = Connection.CreateCommand())
                {
                    cmd.CommandText = sqlString;
                    if (parameters != null)
                    {
                        foreach (SQLiteParameter param in parameters)
                        {
                            cmd.Parameters.Add(param);
                        }
                    }
                    return cmd.ExecuteScalar();
                }
            }
            catch
            {
                throw new UserException(UI_String.MSG_ERROR_NOTEDB_OPERATING_ERROR);
            }
        }

        public static DataTable GetDataTable(string sqlString, params SQLiteParameter[] parameters)
        {
            try
            {
                using (SQLiteCommand cmd = Connection.CreateCommand())
                {
                    cmd.CommandText = sqlString;
                    if (parameters != null)
                    {
                        foreach (SQLiteParameter param in parameters)
                        {
                            cmd.Parameters.Add(param);
                        }
                    }
                    // Only the first result table is returned. A statement with no result set
                    // leaves Tables empty, so Tables[0] throws and the caller gets a
                    // UserException.
                    DataSet dataset=new DataSet();
                    SQLiteDataAdapter dataadapter = new SQLiteDataAdapter(cmd);
                    dataadapter.Fill(dataset);
                    return dataset.Tables[0];
                }

                
            }
            catch
            {
                throw new UserException(UI_String.MSG_ERROR_NOTEDB_OPERATING_ERROR);
            }
        }

        /// <summary>
        /// Rekeys the open database with the same mapping processPassword uses, so a later
        /// InitConnection with pwd derives the matching key. _dbPwd is updated only after the rekey
        /// succeeds.
        /// </summary>
        public static void ChangePassword(string pwd)
        {
            try
            {
                if (EncryptedPassword)
                {
                    if (pwd != null && pwd != "")
                        Connection.ChangePassword(AESUtil.Encrypt(pwd, PWD_KEY));
                    else
                        Connection.ChangePassword(AESUtil.Encrypt(PWD_EMPTY_VALUE, PWD_KEY));
                }
                else
                {
                    if (pwd != null && pwd != "")
                        Connection.ChangePassword(pwd);
                    else
                        Connection.ChangePassword("");
                }
                _dbPwd = pwd;
            }
            catch
            {
                throw new UserException(UI_String.MSG_ERROR_NOTEDB_OPERATING_ERROR);
            }
        }

        /// <summary>
        /// Connection is not set to null, so GetConnectionState reports its Closed state
        /// afterwards, and the query methods need a new InitConnection before they work again.
        /// </summary>
        public static void Close()
        {
            if (Connection != null && Connection.State == ConnectionState.Open)
            {
                Connection.Close();
                SQLiteConnection.ClearPool(Connection);
            }
        }
    }
}
