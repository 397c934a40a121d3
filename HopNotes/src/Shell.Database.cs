using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

using HopNotes.Utils;

namespace HopNotes
{
    public static partial class Shell
    {
        /// <summary>
        /// Makes a new note database at path, overwriting any file there: an empty SQLite file
        /// keyed as SQLiteHelper keys an empty password, holding the schema (Data\schema.sql, an
        /// embedded resource) and no rows. The database that was open before the call is open
        /// again afterwards; when none was open, the connection is left closed.
        /// </summary>
        public static void ExtractDefaultDBFile(string path)
        {
            string schema;
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("HopNotes.Data.schema.sql"))
            using (StreamReader reader = new StreamReader(stream))
            {
                schema = reader.ReadToEnd();
            }

            string openPath = SQLiteHelper.GetConnectionState() == ConnectionState.Open ? SQLiteHelper.GetDBPath() : null;
            string openPwd = SQLiteHelper.GetDBPwd();
            SQLiteHelper.Close();

            SQLiteConnection.CreateFile(path);
            try
            {
                // Opening the empty file with the empty password keys it; the schema is its first
                // write. If the open fails, the connection stays closed and the statements below
                // throw UserException.
                SQLiteHelper.InitConnection(path, "");
                SQLiteHelper.ExecuteNonQuery(schema);
            }
            finally
            {
                SQLiteHelper.Close();
                if (openPath != null) SQLiteHelper.InitConnection(openPath, openPwd);
            }
        }
    }
}
