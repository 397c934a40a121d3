/*
 * Keeps the application's settings in one in-memory XmlDocument that every static accessor shares.
 * Init loads it from a file named "config" beside the executable, and Save writes it back. Init
 * must succeed first, because the accessors select fixed paths under root and dereference what
 * they find. A missing element or attribute therefore throws; it is never created. Only list-like
 * children (histories, sort columns, tab pages, icons) are built by this code. Setters change the
 * shared document and write the whole document when save is true or when they have no save flag.
 * Flags are stored as "Y"/"N" and numbers as text parsed on read.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Web;
using System.Xml;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using HopNotes.Utils;

namespace HopNotes
{
	/// <summary>
	/// Nested classes mirror sections of the XML: DocumentList.SetFontName writes
	/// DocumentList/FontName, and so on. Task.Diary and Diary.Task are different nodes: Task/Diary
	/// versus Diary/Task.
	/// </summary>
	class AppConfig
	{
        /// <summary>
        /// The single document all accessors read and write. Init reloads into this same instance
        /// and then re-reads root.
        /// </summary>
        private static readonly XmlDocument doc = new XmlDocument();
        /// <summary>
        /// Cached document element, null until the first successful Init. Most accessors go through
        /// it; SetDBPassword reads doc.DocumentElement directly, which is the same node once Init
        /// has run.
        /// </summary>
        private static XmlElement root          = null;
        /// <summary>
        /// Settings file path: a file named "config", without extension, in the executable's
        /// folder. Init and Save both branch on the last character of this name.
        /// </summary>
        private static readonly string configFile = string.Format( "{0}\\config", Application.StartupPath );

        /// <summary>
        /// Database path used when DB/DBPath is empty. It is the roaming application-data folder,
        /// then AppInfo.AssemblyTitle, then AppInfo.AssemblyFileVersion, then default.hdb. For
        /// example, title T and version V give &lt;AppData&gt;\T\V\default.hdb.
        /// </summary>
        public static readonly string DefaultHdb = string.Format( "{0}\\default.hdb", Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + "\\" + AppInfo.AssemblyTitle + "\\" + AppInfo.AssemblyFileVersion );
        /// <summary>
        /// These paths are built once from Application.StartupPath when the class is first used, so
        /// they follow the executable's folder rather than the working directory.
        /// </summary>
        public static readonly string Hnpack = string.Format( "{0}\\Hnpack.cab", Application.StartupPath );
        public static readonly string CacheIniPath = string.Format( "{0}\\cache.ini", Application.StartupPath );
        public static readonly string TempDir = string.Format( "{0}\\temp", Application.StartupPath );
        /// <summary>
        /// A mutable static field, so assigning it changes the colour for every later reader.
        /// </summary>
        public static Color MainBlue = Color.FromArgb(65, 105, 225);

        /// <summary>
        /// LANG_English is what GetLanguage returns when the Languages "use" attribute is empty.
        /// These are plain static fields, not constants, so reassigning one changes that fallback.
        /// </summary>
        public static string LANG_English = "English";
        public static string LANG_Chinese = "Chinese";

        /// <summary>
        /// Loads the document and caches its root. It returns false on any exception instead of
        /// throwing. In that case root is not reassigned, so it stays null if no earlier load
        /// succeeded. Callers must check the result before using any accessor.
        /// </summary>
        public static bool Init()
        {
            try
            {
                // A path ending in "d" is loaded as plain XML. Otherwise the text returned by
                // AESUtil.DecryptFromFile for the file is parsed as an XML string. With configFile
                // as built above, ending in "config", the second branch is the one taken.
                if ( configFile.EndsWith("d") )
                    doc.Load( configFile );
                else
                    doc.LoadXml( AESUtil.DecryptFromFile(configFile) );
                // root is re-read only after the load returns normally.
                root = doc.DocumentElement;

                return true;
            }
            catch
            {
                // Every exception type is swallowed: a missing file, unreadable content and
                // malformed XML alike. The false result is the only signal.
                return false;
            }
        }

        /// <summary>
        /// Writes the whole document, not just the changed value, by the same rule as Init: plain
        /// XML for a path ending in "d", otherwise doc.OuterXml passed to AESUtil.EncryptToFile.
        /// Nothing is caught here, so a failed write surfaces in whichever setter called Save.
        /// </summary>
        public static void Save()
        {
            if ( configFile.EndsWith("d") )
                doc.Save( configFile );
            else
                AESUtil.EncryptToFile( doc.OuterXml, configFile );
        }
        
        /// <summary>
        /// Restores defaults. Init first reloads the file, which drops any in-memory change not yet
        /// saved; its result is not checked. Each setter is then called with save false, so the
        /// file is written once by the final Save. SetLanguage has no such flag and saves on its
        /// own if it runs. Fonts come from the system menu font's name and the default font's size.
        /// Colours are the system colour names WindowText and Window.
        /// </summary>
        public static void ResetForOuter()
        {
            Init();
            
            string fontName = System.Drawing.SystemFonts.MenuFont.Name;
            // Convert.ToString on a float uses the current culture, the same culture float.Parse
            // in UI.GetFontSize reads with, so the text round-trips on one machine. For example, a
            // size of 8.25 is stored as "8.25" under a culture with a dot separator.
            string fontSize = Convert.ToString( System.Drawing.SystemFonts.DefaultFont.Size );
            string foreColor = "WindowText";
            string backColor = "Window";

            // "MAX" makes SetStartPosition open the main window maximized.
            root.SelectSingleNode( "StartPosition" ).InnerText = "MAX";
                        
            // 公共区
            if ( GetLanguage() == "" ) SetLanguage( "English" );
            // The global flags below are written as "Y"/"N" text, and the false second argument
            // holds the file write until the end.
            SetCheckUpdateOnStart( true, false );
            SetEmptyTempDirChecked( true, false );
            SetRunOnStartup( true, false );
            SetAllowMultiApp( false, false );
            
            // 数据源
            DB.SetDBPath( new string[] {"", ""}, false );
            // The start password is switched on and the recent-path list emptied. The empty path
            // and password written just above make GetDBPath fall back to DefaultHdb and
            // DBPasswordExist return false.
            DB.SetStartPassword( true, false );
            DB.ClearHistoryPathList( false );
            
            // 界面
            UI.SetFontName( fontName, false );
            // UI has no font-size setter, so the node is written directly. UI.GetFontSize later
            // parses this text as a float.
            root.SelectSingleNode( "UI/FontSize" ).InnerText = fontSize;
            // The view name is stored as plain text with no check; UI.GetDefaultView returns it
            // unchanged.
            UI.SetDefaultView( "Diary", false );

            // 查找
            Find.ClearHistory( false );
            // All four find and replace histories are emptied. RemoveAll drops each history node's
            // children and any attributes on it, but keeps the node itself.
            Find.ClearReplaceHistory( false );
            Find.ClearGlobalHistory( false );
            Find.ClearGlobalReplaceHistory( false );

            // 资料
            Document.SetExternalFileMaxSize( "20 MB", false );
            // The external file limit returns to "20 MB", one of the GetExternalFileMaxSizeList
            // labels. The font and colour values here and below are the ones captured at the top
            // of this method.
            Document.Content.SetBackColor( backColor, false );
            Document.Content.SetFontName( fontName, false );
            Document.Content.SetFontSize( fontSize, false );
            Document.Content.SetForeColor( foreColor, false );
            
            // 资料目录
            DocumentList.SetBackColor( backColor, false );
            DocumentList.SetFontName( fontName, false );
            DocumentList.SetFontSize( fontSize, false );
            DocumentList.SetForeColor( foreColor, false );
            // An empty catalog id and an empty tab dictionary leave no remembered selection or
            // open pages for the document list.
            DocumentList.SetLastCatalogID( "", false );
            DocumentList.SetDocumentTabPages( new Dictionary<string,bool>(), false );
            // Each entry has three comma-separated parts. SetSort turns "MDDT,DESC,S" into an
            // element MDDT with text "DESC,S", so the first part must be a valid XML name.
            DocumentList.SetSort( new string[] { "MDDT,DESC,S", "TITLE,AESC,D", "CRDT,DESC,D" }, false );
            
            // 工作
            Task.SetTaskDiaryContentWidth( -1, false );
            // -1 is also what the getters return for an empty value, so after a reset both cases
            // read back as -1.
            Task.SetTaskDiaryViewHeight( -1, false );
            
            // Task/Content here and Task/Diary below get the same system font and colours.
            Task.Content.SetBackColor( backColor, false );
            Task.Content.SetFontName( fontName, false );
            Task.Content.SetFontSize( fontSize, false );
            Task.Content.SetForeColor( foreColor, false );
            
            Task.Diary.SetBackColor( backColor, false );
            Task.Diary.SetFontName( fontName, false );
            Task.Diary.SetFontSize( fontSize, false );
            Task.Diary.SetForeColor( foreColor, false );
            
            // 工作列表
            TaskList.SetBackColor( backColor, false );
            TaskList.SetFontName( fontName, false );
            TaskList.SetFontSize( fontSize, false );
            TaskList.SetForeColor( foreColor, false );
            TaskList.SetLastCatalogID( "", false );
            TaskList.SetTaskTabPages( new Dictionary<string,bool>(), false );
            // Six entries in the same three-part form as the DocumentList ones; their order
            // becomes the element order under TaskList/Sort.
            TaskList.SetSort( new string[] { "STDT,DESC,S", "NAME,AESC,D", "PRIY,AESC,D", "STAT,AESC,D", "PRGS,AESC,D", "ENDT,AESC,D" }, false );
            
            // 日记
            Diary.SetYear( StrUtil.GetCurYear(), false );
            // Diary keeps its own tab pages and splitter values, separate from the Task section's
            // nodes of the same names.
            Diary.SetDiaryTabPages( new Dictionary<string,bool>(), false );
            Diary.SetTaskDiaryContentWidth( -1, false );
            Diary.SetTaskDiaryViewHeight( -1, false );
            
            Diary.Content.SetBackColor( backColor, false );
            Diary.Content.SetFontName( fontName, false );
            Diary.Content.SetFontSize( fontSize, false );
            Diary.Content.SetForeColor( foreColor, false );

            // This is Diary/Task, not the Task/Diary node written earlier in this method.
            Diary.Task.SetBackColor( backColor, false );
            Diary.Task.SetFontName( fontName, false );
            Diary.Task.SetFontSize( fontSize, false );
            Diary.Task.SetForeColor( foreColor, false );

            // 工具
            Tools.TaskARest.SetConfirmDBPasswordOnClosing( true, false );
            // Slide settings become play order 0, no slide catalog and a delay of 3. GetSlideDelay
            // and GetPlayOrder parse these back with Convert.ToInt32.
            Tools.TaskARest.SetPlayOrder( 0, false );
            Tools.TaskARest.SetSlideCatalogID( "", false );
            Tools.TaskARest.SetSlideDelay( 3, false );

            // Reminders stay enabled: Disable is written as "N".
            Tools.Reminders.SetDisable( false, false );

            // 重设几个自定义图标: only the custom ones (ids above 10) go; the built-in ones and "used" stay.
            XmlNodeList customIcons = root.SelectNodes( "Tools/Icons/Icon[@idx > 10]" );
            // Each matched icon is removed through its own parent. The "used" attribute on
            // Tools/Icons is left unchanged, so GetIconsUsed can still report an index above 10
            // afterwards.
            for ( int i=customIcons.Count-1; i>=0; i-- ) customIcons[i].ParentNode.RemoveChild( customIcons[i] );

            // The single write for all the changes above. An exception earlier in the method skips
            // it, but the in-memory changes made so far remain, and the next Save from any setter
            // writes them.
            Save();
        }

        /// <summary>
        /// Four independent histories under Find, each a list of Text elements holding CDATA. The
        /// Set methods keep at most 30 entries in the order given and always save. The Clear
        /// methods save only when asked.
        /// </summary>
        public class Find
        {
            /// <summary>
            /// Returns the texts in document order, which is the order the last SetFindHistory
            /// received. An empty or absent list gives an empty array.
            /// </summary>
            public static string[] GetFindHistory()
            {
                List<string> list = new List<string>();

                foreach ( XmlNode valueNode in root.SelectNodes("Find/History/Text") )
                {
                    list.Add( valueNode.InnerText );
                }

                return list.ToArray();
            }
            public static void SetFindHistory( string[] list )
            {
                // Throws NullReferenceException if Find/History is missing, since the node is not
                // created here.
                XmlNode historyNode   = root.SelectSingleNode( "Find/History" );
                XmlNodeList valueList = historyNode.ChildNodes;

                // Clearing first makes the call a full replacement rather than an append.
                // RemoveAll also strips any attributes on the History element.
                historyNode.RemoveAll();
                int i = 0;

                foreach ( string valueString in list )
                {
                    // Caps the stored list at 30. Entries from index 30 onward are dropped, so 35
                    // strings keep only the first 30, and a caller wanting the newest kept must
                    // put it first.
                    if ( i >= 30 ) break;

                    XmlNode valueNode  = doc.CreateElement( "Text" );
                    // CDATA keeps characters such as < and & as written, and InnerText on read
                    // gives back the same string.
                    XmlCDataSection cd = doc.CreateCDataSection( valueString );
                    valueNode.AppendChild( cd );

                    historyNode.AppendChild( valueNode );
                    i++;
                }

                // Always saves; the history setters have no save flag.
                Save();
            }
            public static void ClearHistory( bool save )
            {
                // The empty History element stays in place, so later Set calls still find it.
                root.SelectSingleNode( "Find/History" ).RemoveAll();
                if ( save ) Save();
            }

            /// <summary>
            /// Same as GetFindHistory, reading Find/ReplaceHistory.
            /// </summary>
            public static string[] GetReplaceHistory()
            {
                List<string> list = new List<string>();

                foreach ( XmlNode valueNode in root.SelectNodes("Find/ReplaceHistory/Text") )
                {
                    list.Add( valueNode.InnerText );
                }

                return list.ToArray();
            }
            /// <summary>
            /// Same full replacement as SetFindHistory, for Find/ReplaceHistory.
            /// </summary>
            public static void SetReplaceHistory( string[] list )
            {
                XmlNode historyNode   = root.SelectSingleNode( "Find/ReplaceHistory" );
                XmlNodeList valueList = historyNode.ChildNodes;

                historyNode.RemoveAll();
                int i = 0;

                foreach ( string valueString in list )
                {
                    // Same 30-entry cap as SetFindHistory.
                    if ( i >= 30 ) break;

                    XmlNode valueNode  = doc.CreateElement( "Text" );
                    XmlCDataSection cd = doc.CreateCDataSection( valueString );
                    valueNode.AppendChild( cd );
                    
                    historyNode.AppendChild( valueNode );
                    i++;
                }

                Save();
            }
            public static void ClearReplaceHistory( bool save )
            {
                root.SelectSingleNode( "Find/ReplaceHistory" ).RemoveAll();
                if ( save ) Save();
            }

            /// <summary>
            /// Same as GetFindHistory, reading Find/GlobalHistory.
            /// </summary>
            public static string[] GetGlobalFindHistory()
            {
                List<string> list = new List<string>();

                foreach ( XmlNode valueNode in root.SelectNodes("Find/GlobalHistory/Text") )
                {
                    list.Add( valueNode.InnerText );
                }

                return list.ToArray();
            }
            /// <summary>
            /// Same full replacement, 30-entry cap and unconditional save as SetFindHistory, for
            /// Find/GlobalHistory.
            /// </summary>
            public static void SetGlobalFindHistory( string[] list )
            {
                XmlNode historyNode   = root.SelectSingleNode( "Find/GlobalHistory" );
                XmlNodeList valueList = historyNode.ChildNodes;

                historyNode.RemoveAll();
                int i = 0;

                foreach ( string valueString in list )
                {
                    if ( i >= 30 ) break;

                    XmlNode valueNode  = doc.CreateElement( "Text" );
                    XmlCDataSection cd = doc.CreateCDataSection( valueString );
                    valueNode.AppendChild( cd );
                    
                    historyNode.AppendChild( valueNode );
                    i++;
                }

                Save();
            }
            public static void ClearGlobalHistory( bool save )
            {
                root.SelectSingleNode( "Find/GlobalHistory" ).RemoveAll();
                if ( save ) Save();
            }

            /// <summary>
            /// Same as GetFindHistory, reading Find/GlobalReplaceHistory.
            /// </summary>
            public static string[] GetGlobalReplaceHistory()
            {
                List<string> list = new List<string>();

                foreach ( XmlNode valueNode in root.SelectNodes("Find/GlobalReplaceHistory/Text") )
                {
                    list.Add( valueNode.InnerText );
                }

                return list.ToArray();
            }
            /// <summary>
            /// Same full replacement, 30-entry cap and unconditional save as SetFindHistory, for
            /// Find/GlobalReplaceHistory.
            /// </summary>
            public static void SetGlobalReplaceHistory( string[] list )
            {
                XmlNode historyNode   = root.SelectSingleNode( "Find/GlobalReplaceHistory" );
                XmlNodeList valueList = historyNode.ChildNodes;

                historyNode.RemoveAll();
                int i = 0;

                foreach ( string valueString in list )
                {
                    if ( i >= 30 ) break;

                    XmlNode valueNode  = doc.CreateElement( "Text" );
                    XmlCDataSection cd = doc.CreateCDataSection( valueString );
                    valueNode.AppendChild( cd );
                    
                    historyNode.AppendChild( valueNode );
                    i++;
                }

                Save();
            }
            public static void ClearGlobalReplaceHistory( bool save )
            {
                root.SelectSingleNode( "Find/GlobalReplaceHistory" ).RemoveAll();
                if ( save ) Save();
            }
        }

        /// <summary>
        /// Database location and password, stored as DB/DBPath's text with pwd and startpwd
        /// attributes, plus a recent-path list under DB/History. The DBPath element and both
        /// attributes must exist in the loaded file; none of these methods adds them.
        /// </summary>
        public class DB
        {
            /// <summary>
            /// Returns a two-element array. Index 0 is the path, replaced by DefaultHdb when empty;
            /// index 1 is the pwd attribute as stored. For example, an empty DBPath with pwd "x"
            /// gives {DefaultHdb, "x"}.
            /// </summary>
            public static string[] GetDBPath()
            {
                string[] path = new string[2];
                path[0] = root.SelectSingleNode( "DB/DBPath" ).InnerText;
                if ( path[0] == null || path[0] == "" ) path[0] = DefaultHdb;
                path[1] = root.SelectSingleNode( "DB/DBPath" ).Attributes["pwd"].InnerText;

                return path;
            }
            /// <summary>
            /// Takes the same two-element shape GetDBPath returns: path[0] becomes the element text
            /// and path[1] the pwd attribute. An array shorter than two throws
            /// IndexOutOfRangeException after path[0] has already been written.
            /// </summary>
            public static void SetDBPath( string[] path, bool save = true )
            {
                root.SelectSingleNode( "DB/DBPath" ).InnerText = path[0];

                XmlAttributeCollection attrs = root.SelectSingleNode( "DB/DBPath" ).Attributes;
                
                XmlAttribute attr = attrs[ "pwd" ];
                attr.InnerText = path[1];

                if ( save ) Save();
            }
            /// <summary>
            /// Same writes as the array overload, but always saves.
            /// </summary>
            public static void SetDBPath( string dbPath, string pwd )
            {
                root.SelectSingleNode( "DB/DBPath" ).InnerText = dbPath;

                XmlAttributeCollection attrs = root.SelectSingleNode( "DB/DBPath" ).Attributes;
                
                XmlAttribute attr = attrs[ "pwd" ];
                attr.InnerText = pwd;

                Save();
            }

            /// <summary>
            /// Signature for the callback the third SetDBPath overload runs only after Save
            /// returns, so the callback sees the new path on disk.
            /// </summary>
            public delegate void AfterSaveCallback(); 
            /// <summary>
            /// If Save throws, afterSave is skipped. A null afterSave throws only after the write
            /// has already happened.
            /// </summary>
            public static void SetDBPath( AfterSaveCallback afterSave, string dbPath, string pwd )
            {
                root.SelectSingleNode( "DB/DBPath" ).InnerText = dbPath;

                XmlAttributeCollection attrs = root.SelectSingleNode( "DB/DBPath" ).Attributes;
                
                XmlAttribute attr = attrs[ "pwd" ];
                attr.InnerText = pwd;

                Save();
                afterSave();
            }
            
            /// <summary>
            /// Changes only pwd and leaves the path. It reads doc.DocumentElement, the node Init
            /// stored in root, and always saves.
            /// </summary>
            public static void SetDBPassword( string pwd )
            {
                XmlAttributeCollection attrs = doc.DocumentElement.SelectSingleNode( "DB/DBPath" ).Attributes;

                XmlAttribute attr = attrs[ "pwd" ];
                attr.InnerText = pwd;

                Save();
            }
            /// <summary>
            /// Because of the Trim, a whitespace-only password counts as absent: " " returns false.
            /// </summary>
            public static bool DBPasswordExist()
            {
                XmlAttributeCollection attrs = root.SelectSingleNode( "DB/DBPath" ).Attributes;

                XmlAttribute attr = attrs[ "pwd" ];
                if ( attr.InnerText.Trim() == "" )
                    return false;
                else
                    return true;
            }

            /// <summary>
            /// True only for the exact text "Y"; "y", "N" or empty all give false. Every Y/N getter
            /// in this class compares the same way.
            /// </summary>
            public static bool GetStartPassword()
            {
                return root.SelectSingleNode( "DB/DBPath" ).Attributes["startpwd"].InnerText == "Y";
            }
            public static void SetStartPassword( bool startpwd, bool save = true )
            {
                root.SelectSingleNode( "DB/DBPath" ).Attributes["startpwd"].InnerText = startpwd ? "Y" : "N";
                if ( save ) Save();
            }

            /// <summary>
            /// Recent paths in stored order, most recent first, since AddHistoryPath inserts at the
            /// front.
            /// </summary>
            public static string[] GetHistoryPathList()
            {
                List<string> list = new List<string>();            
            
                foreach ( XmlNode pathNode in root.SelectNodes("DB/History/Path") )
                {
                    list.Add( pathNode.InnerText );
                }

                return list.ToArray();
            }

            /// <summary>
            /// Moves or inserts path at the front of DB/History and always saves. Every existing
            /// entry equal to path is removed first, so the path appears once. Then, if exactly
            /// nine entries remain, the last one is dropped before inserting.
            /// </summary>
            public static void AddHistoryPath( string path )
            {
                XmlNode historyNode   = root.SelectSingleNode( "DB/History" );
                XmlNodeList pathList = historyNode.ChildNodes;

                // Walks backwards because ChildNodes is live: removing a node shifts later
                // indexes, and a forward loop would skip the entry after each removal.
                for ( int i=pathList.Count-1; i>=0; i-- )
                {
                    // The comparison is exact and case-sensitive, so paths differing only in
                    // letter case stay as separate entries.
                    if ( path == pathList[i].InnerText )
                        historyNode.RemoveChild( pathList[i] );
                }
                if ( historyNode.ChildNodes.Count == 9 )
                    historyNode.RemoveChild( historyNode.LastChild );

                XmlNode pathNode  = doc.CreateElement( "Path" );
                XmlCDataSection cd = doc.CreateCDataSection( path );
                pathNode.AppendChild( cd );

                // When the list is empty, FirstChild is null and InsertBefore appends, which gives
                // the same single-entry result.
                historyNode.InsertBefore( pathNode, historyNode.FirstChild );

                Save();
            }
            public static void ClearHistoryPathList( bool save = true )
            {
                // Empties the list but keeps the History element.
                root.SelectSingleNode( "DB/History" ).RemoveAll();
                if ( save ) Save();
            }
        }

        /// <summary>
        /// Returns the "use" attribute of Languages, or LANG_English when it is empty. The
        /// attribute must exist or this throws.
        /// </summary>
        public static string GetLanguage()
        {
            string lang = root.SelectSingleNode("Languages").Attributes["use"].InnerText;

            if ( lang == null || lang ==  "" )
                return LANG_English;
            else
                return lang;
                
        }
        /// <summary>
        /// Always saves, even when called from ResetForOuter while the other writes are held back.
        /// </summary>
        public static void SetLanguage( string language )
        {
            root.SelectSingleNode("Languages").Attributes["use"].InnerText = language;
            Save();
        }
        /// <summary>
        /// Maps each Language element's key attribute to its text. Dictionary.Add throws
        /// ArgumentException on a repeated key, so keys in the file must be unique.
        /// </summary>
        public static Dictionary<string, string> GetLanguageList()
        {
            Dictionary<string, string> list = new Dictionary<string, string>();

            foreach ( XmlNode langNode in root.SelectNodes("Languages/Language") )
            {
                list.Add( langNode.Attributes["key"].InnerText, langNode.InnerText );
            }

            return list;
        }

        /// <summary>
        /// Applies the stored placement to form and returns the resulting state, so the caller
        /// knows which case applied. "MAX" maximizes without touching the bounds; any other text
        /// must be left,top,width,height as integers.
        /// </summary>
        public static FormWindowState SetStartPosition( Form form )
        {
            XmlNode startPositionNode = root.SelectSingleNode( "StartPosition" );

            if ( startPositionNode.InnerText == "MAX" )
            {
                form.WindowState = FormWindowState.Maximized;
                return FormWindowState.Maximized;
            }
            else
            {
                // Example: "100,50,800,600" gives Left 100, Top 50, Width 800 and Height 600.
                // Fewer than four fields throws IndexOutOfRangeException, a non-integer field
                // throws FormatException, and fields past the fourth are ignored. The values are
                // applied one by one, so a throw leaves the earlier ones set.
                string[] sp = startPositionNode.InnerText.Split( ',' );

                form.Left   = int.Parse( sp[0] );
                form.Top    = int.Parse( sp[1] );
                form.Width  = int.Parse( sp[2] );
                form.Height = int.Parse( sp[3] );

				return FormWindowState.Normal;
            }
        }
        /// <summary>
        /// Writes "MAX" when maximized. Otherwise writes the current bounds in the format
        /// SetStartPosition reads back. Always saves.
        /// </summary>
        public static void SaveStartPosition( Form form )
        {
            XmlNode startPositionNode = root.SelectSingleNode( "StartPosition" );

            if ( form.WindowState == FormWindowState.Maximized )
                startPositionNode.InnerText = "MAX";
            else
                startPositionNode.InnerText = form.Left.ToString() + ","
                                            + form.Top.ToString() + ","
                                            + form.Width.ToString() + ","
                                            + form.Height.ToString();
            Save();
        }

        /// <summary>
        /// Stored as "Y"/"N". GetCheckUpdateOnStart treats anything other than an exact "Y" as
        /// false.
        /// </summary>
        public static void SetCheckUpdateOnStart( bool yes, bool save = true )
        {
            root.SelectSingleNode("CheckUpdateOnStart").InnerText = yes ? "Y" : "N";
            if ( save ) Save();
        }
        public static bool GetCheckUpdateOnStart()
        {
            XmlNode checkUpdateNode = root.SelectSingleNode( "CheckUpdateOnStart" );

            return ( checkUpdateNode.InnerText == "Y" );
        }

        /// <summary>
        /// Same Y/N storage, in the RunOnStartup element's text.
        /// </summary>
        public static void SetRunOnStartup( bool yes, bool save = true )
        {
            root.SelectSingleNode("RunOnStartup").InnerText = yes ? "Y" : "N";
            if ( save ) Save();
        }
        public static bool GetRunOnStartup()
        {
            return ( root.SelectSingleNode("RunOnStartup").InnerText == "Y" );
        }

        /// <summary>
        /// Same Y/N storage, in the AllowMultiApp element's text.
        /// </summary>
        public static void SetAllowMultiApp( bool yes, bool save = true )
        {
            root.SelectSingleNode("AllowMultiApp").InnerText = yes ? "Y" : "N";
            if ( save ) Save();
        }
        public static bool GetAllowMultiApp()
        {
        	return  ( root.SelectSingleNode("AllowMultiApp").InnerText == "Y" );
        }

        /// <summary>
        /// Unlike the neighbouring flags, this one lives in the checked attribute of EmptyTempDir
        /// rather than its text, and the attribute must already exist.
        /// </summary>
        public static void SetEmptyTempDirChecked( bool bChecked, bool save = true )
        {
            root.SelectSingleNode("EmptyTempDir").Attributes["checked"].InnerText = bChecked ? "Y" : "N";
            if ( save ) Save();
        }
        public static bool GetEmptyTempDirChecked()
        {
            return ( root.SelectSingleNode("EmptyTempDir").Attributes["checked"].InnerText == "Y" );
        }
        
        /// <summary>
        /// Application-wide font and start view under UI. Font name and size fall back to
        /// Shell.SysDefaultFont when empty, and there is no font-size setter.
        /// </summary>
        public class UI
        {
            public static string GetFontName()
            {
                string s = root.SelectSingleNode("UI/FontName").InnerText;
                if ( s == "" )
                    return Shell.SysDefaultFont.Name;
                else
                    return s;
            }
            public static void SetFontName( string fontName, bool save = true )
            {
                root.SelectSingleNode("UI/FontName").InnerText = fontName;
                if ( save ) Save();
            }

            /// <summary>
            /// float.Parse uses the current culture, matching how ResetForOuter wrote the value.
            /// Text such as "abc" throws FormatException.
            /// </summary>
            public static float GetFontSize()
            {
                string s = root.SelectSingleNode("UI/FontSize").InnerText;
                if ( s == "" )
                    return Shell.SysDefaultFont.Size;
                else
                    return float.Parse( s );
            }

            /// <summary>
            /// Returned as stored, with no fallback; ResetForOuter writes "Diary".
            /// </summary>
            public static string GetDefaultView()
            {
                return root.SelectSingleNode("UI/DefaultView").InnerText;
            }
            public static void SetDefaultView( string view, bool save = true )
            {
                root.SelectSingleNode("UI/DefaultView").InnerText = view;
                if ( save ) Save();
            }
        }

        /// <summary>
        /// Document settings: an external-file size limit taken from fixed labels and, in Content,
        /// the editor font and colours stored as plain strings.
        /// </summary>
        public class Document
        {
            /// <summary>
            /// Fixed labels in a new array on each call. GetExternalFileMaxSize falls back to index
            /// 0, "10 MB".
            /// </summary>
            public static string[] GetExternalFileMaxSizeList()
            {
                return new string[] {"10 MB", "20 MB", "50 MB", "100 MB"};
            }
            /// <summary>
            /// Stores the label text as given. Nothing here checks it against
            /// GetExternalFileMaxSizeList or parses the number.
            /// </summary>
            public static void SetExternalFileMaxSize( string mb, bool save = true )
            {
                root.SelectSingleNode("Document/ExternalFileMaxSize").InnerText = mb;
                if ( save ) Save();
            }
            public static string GetExternalFileMaxSize()
            {
                string s = root.SelectSingleNode("Document/ExternalFileMaxSize").InnerText;

                if ( s == "" )
                    return GetExternalFileMaxSizeList()[0];
                else
                    return s;
            }

            /// <summary>
            /// Getters return the stored text with no fallback, so an empty node yields an empty
            /// string. Sizes stay strings here, and colours are stored by name, such as WindowText.
            /// </summary>
            public class Content
            {
                public static string GetFontName()
                {
                    return root.SelectSingleNode("Document/Content/FontName").InnerText;
                }
                public static void SetFontName( string fontName, bool save = true )
                {
                    root.SelectSingleNode("Document/Content/FontName").InnerText = fontName;
                    if ( save ) Save();
                }

                public static string GetFontSize()
                {
                    return root.SelectSingleNode("Document/Content/FontSize").InnerText;
                }
                public static void SetFontSize( string fontSize, bool save = true )
                {
                    root.SelectSingleNode("Document/Content/FontSize").InnerText = fontSize;
                    if ( save ) Save();
                }

                public static string GetForeColor()
                {
                    return root.SelectSingleNode("Document/Content/ForeColor").InnerText;
                }
                public static void SetForeColor( string foreColor, bool save = true )
                {
                    root.SelectSingleNode("Document/Content/ForeColor").InnerText = foreColor;
                    if ( save ) Save();
                }

                public static string GetBackColor()
                {
                    return root.SelectSingleNode("Document/Content/BackColor").InnerText;
                }
                public static void SetBackColor( string backColor, bool save = true )
                {
                    root.SelectSingleNode("Document/Content/BackColor").InnerText = backColor;
                    if ( save ) Save();
                }
            }
        }

        /// <summary>
        /// List-pane font and colours, sort columns, the last selected catalog and open tab pages,
        /// each under DocumentList.
        /// </summary>
        public class DocumentList
        {
            public static string GetFontName()
            {
                return root.SelectSingleNode("DocumentList/FontName").InnerText;
            }
            public static void SetFontName( string fontName, bool save = true )
            {
                root.SelectSingleNode("DocumentList/FontName").InnerText = fontName;
                if ( save ) Save();
            }

            public static string GetFontSize()
            {
                return root.SelectSingleNode("DocumentList/FontSize").InnerText;
            }
            public static void SetFontSize( string fontSize, bool save = true )
            {
                root.SelectSingleNode("DocumentList/FontSize").InnerText = fontSize;
                if ( save ) Save();
            }

            public static string GetForeColor()
            {
                return root.SelectSingleNode("DocumentList/ForeColor").InnerText;
            }
            public static void SetForeColor( string foreColor, bool save = true )
            {
                root.SelectSingleNode("DocumentList/ForeColor").InnerText = foreColor;
                if ( save ) Save();
            }

            public static string GetBackColor()
            {
                return root.SelectSingleNode("DocumentList/BackColor").InnerText;
            }
            public static void SetBackColor( string backColor, bool save = true )
            {
                root.SelectSingleNode("DocumentList/BackColor").InnerText = backColor;
                if ( save ) Save();
            }

            /// <summary>
            /// Rebuilds each sort entry as element name, comma, element text. For example,
            /// &lt;MDDT&gt;DESC,S&lt;/MDDT&gt; gives "MDDT,DESC,S", the form SetSort accepts. The
            /// order follows the elements in the file.
            /// </summary>
            public static string[] GetSort()
            {
                ArrayList list = new ArrayList();

                foreach( XmlNode sortColumn in root.SelectSingleNode("DocumentList/Sort").ChildNodes )
                {
                    list.Add( sortColumn.Name + "," + sortColumn.InnerText );
                }
                string[] ss = new string[list.Count];
                // ArrayList.ToArray returns object[]. CopyTo into the string array succeeds
                // because every element added is a string.
                list.ToArray().CopyTo( ss, 0 );

                return ss;
            }
            /// <summary>
            /// Replaces all sort columns. Each string is split on commas: part 0 becomes the
            /// element name and parts 1 and 2 its text. Fewer than three parts throws
            /// IndexOutOfRangeException, parts past the third are dropped, and CreateElement throws
            /// for a part 0 that is not a valid XML name. A throw partway through leaves Sort
            /// partly rebuilt in memory.
            /// </summary>
            public static void SetSort( string[] sort, bool save = true )
            {
                XmlNode sortNode = root.SelectSingleNode( "DocumentList/Sort" );
                sortNode.RemoveAll();

                foreach ( string sortString in sort )
                {
                    string[] sa = sortString.Split( ',' );

                    XmlNode sortColumn = doc.CreateElement( sa[0] );
                    sortColumn.InnerText = sa[1] + "," + sa[2];

                    sortNode.AppendChild( sortColumn );
                }

                if ( save ) Save();
            }

            public static string GetLastCatalogID()
            {
                return root.SelectSingleNode("DocumentList/LastCatalogID").InnerText;
            }
            public static void SetLastCatalogID( string catalogID, bool save = true )
            {
                root.SelectSingleNode("DocumentList/LastCatalogID").InnerText = catalogID;
                if ( save ) Save();
            }

            /// <summary>
            /// Maps each non-empty Page text to whether its act attribute is "Y", skipping empty
            /// pages. A repeated page name throws from Dictionary.Add, and a Page without act
            /// throws NullReferenceException.
            /// </summary>
            public static Dictionary<string, bool> GetDocumentTabPages()
            {
                Dictionary<string, bool> pages = new Dictionary<string, bool>();

                XmlNodeList pageNodes = root.SelectNodes( "DocumentList/TabPages/Page" );

                foreach ( XmlNode pageNode in pageNodes )
                {
                    if ( pageNode.InnerText != "" )
                    {
                        pages.Add( pageNode.InnerText, pageNode.Attributes["act"].InnerText == "Y" );
                    }                   
                }

                return pages;
            }

            /// <summary>
            /// Replaces all pages with one Page per entry, in dictionary enumeration order, with
            /// act written as "Y"/"N". An empty dictionary, as ResetForOuter passes, leaves
            /// TabPages with no children.
            /// </summary>
            public static void SetDocumentTabPages( Dictionary<string, bool> pages, bool save = true )
            {
                XmlNode pagesNode = root.SelectSingleNode( "DocumentList/TabPages" );
                pagesNode.RemoveAll();

                foreach ( KeyValuePair<string, bool> kv in pages )
                {
                    XmlNode pageNode = doc.CreateElement( "Page" );
                    pageNode.InnerText = kv.Key;

                    XmlAttribute actAttr = doc.CreateAttribute( "act" );
                    actAttr.InnerText = kv.Value ? "Y" : "N";
                    pageNode.Attributes.Append( actAttr );

                    pagesNode.AppendChild( pageNode);
                }

                if ( save ) Save();
            }
        }

        /// <summary>
        /// Task section: splitter sizes and two nested font/colour groups, Content and Diary, under
        /// Task/Content and Task/Diary.
        /// </summary>
        public class Task
        {
            /// <summary>
            /// Empty text reads as -1, the same value ResetForOuter stores, so callers see -1
            /// either way. Other text goes through Convert.ToInt32 and throws FormatException if it
            /// is not an integer.
            /// </summary>
            public static int GetTaskDiaryViewHeight()
            {
                string s = root.SelectSingleNode("Task/TaskDiaryViewHeight").InnerText;
                
                if ( s != "" )
                    return Convert.ToInt32( s );
                else
                    return -1;
            }
            /// <summary>
            /// Writes the number as text; -1 is accepted like any other value.
            /// </summary>
            public static void SetTaskDiaryViewHeight( int height, bool save = true )
            {
                root.SelectSingleNode("Task/TaskDiaryViewHeight").InnerText = Convert.ToString( height );
                if ( save ) Save();
            }

            /// <summary>
            /// Same -1 fallback and parse as GetTaskDiaryViewHeight, for TaskDiaryContentWidth.
            /// </summary>
            public static int GetTaskDiaryContentWidth()
            {
                string s = root.SelectSingleNode("Task/TaskDiaryContentWidth").InnerText;

                if ( s != "" )
                    return Convert.ToInt32( s );
                else
                    return -1;
            }
            public static void SetTaskDiaryContentWidth( int width, bool save = true )
            {
                root.SelectSingleNode("Task/TaskDiaryContentWidth").InnerText = Convert.ToString( width );
                if ( save ) Save();
            }

            /// <summary>
            /// String get/set pairs for Task/Content, with the same shape and lack of fallback as
            /// Document.Content.
            /// </summary>
            public class Content
            {
                public static string GetFontName()
                {
                    return root.SelectSingleNode("Task/Content/FontName").InnerText;
                }
                public static void SetFontName( string fontName, bool save = true )
                {
                    root.SelectSingleNode("Task/Content/FontName").InnerText = fontName;
                    if ( save ) Save();
                }

                public static string GetFontSize()
                {
                    return root.SelectSingleNode("Task/Content/FontSize").InnerText;
                }
                public static void SetFontSize( string fontSize, bool save = true )
                {
                    root.SelectSingleNode("Task/Content/FontSize").InnerText = fontSize;
                    if ( save ) Save();
                }

                public static string GetForeColor()
                {
                    return root.SelectSingleNode("Task/Content/ForeColor").InnerText;
                }
                public static void SetForeColor( string foreColor, bool save = true )
                {
                    root.SelectSingleNode("Task/Content/ForeColor").InnerText = foreColor;
                    if ( save ) Save();
                }

                public static string GetBackColor()
                {
                    return root.SelectSingleNode("Task/Content/BackColor").InnerText;
                }
                public static void SetBackColor( string backColor, bool save = true )
                {
                    root.SelectSingleNode("Task/Content/BackColor").InnerText = backColor;
                    if ( save ) Save();
                }
            }

            /// <summary>
            /// Task/Diary values. This is not the same node as Diary.Task, which is Diary/Task.
            /// </summary>
            public class Diary
            {
                public static string GetFontName()
                {
                    return root.SelectSingleNode("Task/Diary/FontName").InnerText;
                }
                public static void SetFontName( string fontName, bool save = true )
                {
                    root.SelectSingleNode("Task/Diary/FontName").InnerText = fontName;
                    if ( save ) Save();
                }

                public static string GetFontSize()
                {
                    return root.SelectSingleNode("Task/Diary/FontSize").InnerText;
                }
                public static void SetFontSize( string fontSize, bool save = true )
                {
                    root.SelectSingleNode("Task/Diary/FontSize").InnerText = fontSize;
                    if ( save ) Save();
                }

                public static string GetForeColor()
                {
                    return root.SelectSingleNode("Task/Diary/ForeColor").InnerText;
                }
                public static void SetForeColor( string foreColor, bool save = true )
                {
                    root.SelectSingleNode("Task/Diary/ForeColor").InnerText = foreColor;
                    if ( save ) Save();
                }

                public static string GetBackColor()
                {
                    return root.SelectSingleNode("Task/Diary/BackColor").InnerText;
                }
                public static void SetBackColor( string backColor, bool save = true )
                {
                    root.SelectSingleNode("Task/Diary/BackColor").InnerText = backColor;
                    if ( save ) Save();
                }
            }
        }

        /// <summary>
        /// Same layout and rules as DocumentList, under TaskList: sort strings need three comma
        /// parts, and tab pages are keyed by non-empty, unique text.
        /// </summary>
        public class TaskList
        {
            public static string GetFontName()
            {
                return root.SelectSingleNode("TaskList/FontName").InnerText;
            }
            public static void SetFontName( string fontName, bool save = true )
            {
                root.SelectSingleNode("TaskList/FontName").InnerText = fontName;
                if ( save ) Save();
            }

            public static string GetFontSize()
            {
                return root.SelectSingleNode("TaskList/FontSize").InnerText;
            }
            public static void SetFontSize( string fontSize, bool save = true )
            {
                root.SelectSingleNode("TaskList/FontSize").InnerText = fontSize;
                if ( save ) Save();
            }

            public static string GetForeColor()
            {
                return root.SelectSingleNode("TaskList/ForeColor").InnerText;
            }
            public static void SetForeColor( string foreColor, bool save = true )
            {
                root.SelectSingleNode("TaskList/ForeColor").InnerText = foreColor;
                if ( save ) Save();
            }

            public static string GetBackColor()
            {
                return root.SelectSingleNode("TaskList/BackColor").InnerText;
            }
            public static void SetBackColor( string backColor, bool save = true )
            {
                root.SelectSingleNode("TaskList/BackColor").InnerText = backColor;
                if ( save ) Save();
            }

            /// <summary>
            /// Same rebuild as DocumentList.GetSort. For example, &lt;STDT&gt;DESC,S&lt;/STDT&gt;
            /// reads back as "STDT,DESC,S".
            /// </summary>
            public static string[] GetSort()
            {
                ArrayList list = new ArrayList();

                foreach( XmlNode sortColumn in root.SelectSingleNode("TaskList/Sort").ChildNodes )
                {
                    list.Add( sortColumn.Name + "," + sortColumn.InnerText );
                }
                string[] ss = new string[list.Count];
                list.ToArray().CopyTo( ss, 0 );

                return ss;
            }
            /// <summary>
            /// Same split, three-part requirement and name rule as DocumentList.SetSort.
            /// </summary>
            public static void SetSort( string[] sort, bool save = true )
            {
                XmlNode sortNode = root.SelectSingleNode( "TaskList/Sort" );
                sortNode.RemoveAll();

                foreach ( string sortString in sort )
                {
                    string[] sa = sortString.Split( ',' );

                    XmlNode sortColumn = doc.CreateElement( sa[0] );
                    sortColumn.InnerText = sa[1] + "," + sa[2];

                    sortNode.AppendChild( sortColumn );
                }

                if ( save ) Save();
            }

            public static string GetLastCatalogID()
            {
                return root.SelectSingleNode("TaskList/LastCatalogID").InnerText;
            }
            public static void SetLastCatalogID( string catalogID, bool save = true )
            {
                root.SelectSingleNode("TaskList/LastCatalogID").InnerText = catalogID;
                if ( save ) Save();
            }

            /// <summary>
            /// Same rules as GetDocumentTabPages: empty names are skipped and duplicates throw.
            /// </summary>
            public static Dictionary<string, bool> GetTaskTabPages()
            {
                Dictionary<string, bool> pages = new Dictionary<string, bool>();

                XmlNodeList pageNodes = root.SelectNodes( "TaskList/TabPages/Page" );

                foreach ( XmlNode pageNode in pageNodes )
                {
                    if ( pageNode.InnerText != "" )
                    {
                        pages.Add( pageNode.InnerText, pageNode.Attributes["act"].InnerText == "Y" );
                    }                   
                }

                return pages;
            }

            /// <summary>
            /// Same full replacement as SetDocumentTabPages, under TaskList/TabPages.
            /// </summary>
            public static void SetTaskTabPages( Dictionary<string, bool> pages, bool save = true )
            {
                XmlNode pagesNode = root.SelectSingleNode( "TaskList/TabPages" );
                pagesNode.RemoveAll();

                foreach ( KeyValuePair<string, bool> kv in pages )
                {
                    XmlNode pageNode = doc.CreateElement( "Page" );
                    pageNode.InnerText = kv.Key;

                    XmlAttribute actAttr = doc.CreateAttribute( "act" );
                    actAttr.InnerText = kv.Value ? "Y" : "N";
                    pageNode.Attributes.Append( actAttr );

                    pagesNode.AppendChild( pageNode);
                }

                if ( save ) Save();
            }
        }

        /// <summary>
        /// Diary section: its own tab pages, splitter sizes and year filter, plus the font/colour
        /// groups Content (Diary/Content) and Task (Diary/Task).
        /// </summary>
        public class Diary
        {
            /// <summary>
            /// Same rules as GetDocumentTabPages, reading Diary/TabPages.
            /// </summary>
            public static Dictionary<string, bool> GetDiaryTabPages()
            {
                Dictionary<string, bool> pages = new Dictionary<string, bool>();

                XmlNodeList pageNodes = root.SelectNodes( "Diary/TabPages/Page" );

                foreach ( XmlNode pageNode in pageNodes )
                {
                    if ( pageNode.InnerText != "" )
                    {
                        pages.Add( pageNode.InnerText, pageNode.Attributes["act"].InnerText == "Y" );
                    }                   
                }

                return pages;
            }

            public static void SetDiaryTabPages( Dictionary<string, bool> pages, bool save = true )
            {
                XmlNode pagesNode = root.SelectSingleNode( "Diary/TabPages" );
                pagesNode.RemoveAll();

                foreach ( KeyValuePair<string, bool> kv in pages )
                {
                    XmlNode pageNode = doc.CreateElement( "Page" );
                    pageNode.InnerText = kv.Key;

                    XmlAttribute actAttr = doc.CreateAttribute( "act" );
                    actAttr.InnerText = kv.Value ? "Y" : "N";
                    pageNode.Attributes.Append( actAttr );

                    pagesNode.AppendChild( pageNode);
                }

                if ( save ) Save();
            }

            /// <summary>
            /// Reads Diary/TaskDiaryViewHeight, independent of the Task section's node of the same
            /// name; empty gives -1.
            /// </summary>
            public static int GetTaskDiaryViewHeight()
            {
                string s = root.SelectSingleNode("Diary/TaskDiaryViewHeight").InnerText;
                
                if ( s != "" )
                    return Convert.ToInt32( s );
                else
                    return -1;
            }
            public static void SetTaskDiaryViewHeight( int height, bool save = true )
            {
                root.SelectSingleNode("Diary/TaskDiaryViewHeight").InnerText = Convert.ToString( height );
                if ( save ) Save();
            }

            /// <summary>
            /// Same -1 fallback for Diary/TaskDiaryContentWidth.
            /// </summary>
            public static int GetTaskDiaryContentWidth()
            {
                string s = root.SelectSingleNode("Diary/TaskDiaryContentWidth").InnerText;

                if ( s != "" )
                    return Convert.ToInt32( s );
                else
                    return -1;
            }
            public static void SetTaskDiaryContentWidth( int width, bool save = true )
            {
                root.SelectSingleNode("Diary/TaskDiaryContentWidth").InnerText = Convert.ToString( width );
                if ( save ) Save();
            }

            /// <summary>
            /// An empty year falls back to StrUtil.GetCurYear() at call time, so it follows the
            /// current year until one is stored. Stored text is returned unchecked.
            /// </summary>
            public static string GetYear()
            {
                string s = root.SelectSingleNode("Diary/Filter/Year").InnerText;
                
                if ( s == "" )
                    return HopNotes.Utils.StrUtil.GetCurYear();
                else
                    return s;
            }
            public static void SetYear( string year, bool save = true )
            {
                root.SelectSingleNode("Diary/Filter/Year").InnerText = year;
                if ( save ) Save();
            }

            /// <summary>
            /// Diary/Content strings, with no fallback when empty.
            /// </summary>
            public class Content
            {
                public static string GetFontName()
                {
                    return root.SelectSingleNode("Diary/Content/FontName").InnerText;
                }
                public static void SetFontName( string fontName, bool save = true )
                {
                    root.SelectSingleNode("Diary/Content/FontName").InnerText = fontName;
                    if ( save ) Save();
                }

                public static string GetFontSize()
                {
                    return root.SelectSingleNode("Diary/Content/FontSize").InnerText;
                }
                public static void SetFontSize( string fontSize, bool save = true )
                {
                    root.SelectSingleNode("Diary/Content/FontSize").InnerText = fontSize;
                    if ( save ) Save();
                }

                public static string GetForeColor()
                {
                    return root.SelectSingleNode("Diary/Content/ForeColor").InnerText;
                }
                public static void SetForeColor( string foreColor, bool save = true )
                {
                    root.SelectSingleNode("Diary/Content/ForeColor").InnerText = foreColor;
                    if ( save ) Save();
                }

                public static string GetBackColor()
                {
                    return root.SelectSingleNode("Diary/Content/BackColor").InnerText;
                }
                public static void SetBackColor( string backColor, bool save = true )
                {
                    root.SelectSingleNode("Diary/Content/BackColor").InnerText = backColor;
                    if ( save ) Save();
                }
            }

            /// <summary>
            /// Inside Diary, the name Task means this nested class, not AppConfig.Task.
            /// </summary>
            public class Task
            {
                public static string GetFontName()
                {
                    return root.SelectSingleNode("Diary/Task/FontName").InnerText;
                }
                public static void SetFontName( string fontName, bool save = true )
                {
                    root.SelectSingleNode("Diary/Task/FontName").InnerText = fontName;
                    if ( save ) Save();
                }

                public static string GetFontSize()
                {
                    return root.SelectSingleNode("Diary/Task/FontSize").InnerText;
                }
                public static void SetFontSize( string fontSize, bool save = true )
                {
                    root.SelectSingleNode("Diary/Task/FontSize").InnerText = fontSize;
                    if ( save ) Save();
                }

                public static string GetForeColor()
                {
                    return root.SelectSingleNode("Diary/Task/ForeColor").InnerText;
                }
                public static void SetForeColor( string foreColor, bool save = true )
                {
                    root.SelectSingleNode("Diary/Task/ForeColor").InnerText = foreColor;
                    if ( save ) Save();
                }

                public static string GetBackColor()
                {
                    return root.SelectSingleNode("Diary/Task/BackColor").InnerText;
                }
                public static void SetBackColor( string backColor, bool save = true )
                {
                    root.SelectSingleNode("Diary/Task/BackColor").InnerText = backColor;
                    if ( save ) Save();
                }
            }
        }
        
        /// <summary>
        /// Tool settings: icon file names by index, slide options under TaskARest, and a reminders
        /// switch.
        /// </summary>
        public class Tools
        {
            public class Icons
            {
                /// <summary>
                /// Parses the used attribute with Convert.ToInt32, which throws FormatException on
                /// empty or non-numeric text, so the attribute must hold a number. AddIcon calls
                /// this on every add.
                /// </summary>
                public static int GetIconsUsed()
                {
                    return Convert.ToInt32( root.SelectSingleNode( "Tools/Icons" ).Attributes[ "used" ].InnerText );
                }
                /// <summary>
                /// Appends an icon entry and raises "used" to its index, so "used" holds the highest
                /// index added, not a count, and a replaced icon does not lower it. An index already
                /// present is added again rather than replaced.
                /// </summary>
                public static void AddIcon( int idx, string fileName )
                {
                    XmlNode iconsNode = root.SelectSingleNode( "Tools/Icons" );
                    
                    XmlNode iconNode = doc.CreateElement( "Icon" );
                    XmlCDataSection cds = doc.CreateCDataSection( fileName );
                    iconNode.AppendChild( cds );
                    
                    XmlAttribute iAttr = doc.CreateAttribute( "idx" );
                    iAttr.InnerText = Convert.ToString( idx );
                    iconNode.Attributes.Append( iAttr );

                    // Example: with used at 12, adding idx 15 sets it to "15"; adding idx 11
                    // afterwards leaves it at 15.
                    if ( idx > GetIconsUsed() )
                        root.SelectSingleNode( "Tools/Icons" ).Attributes[ "used" ].InnerText = iAttr.InnerText;

                    // Appending at the end is why GetIcon's backward search returns this newest
                    // entry when an index repeats.
                    iconsNode.AppendChild( iconNode );
                    
                    Save();
                }
                /// <summary>
                /// Searches from the last Icon backwards and returns the first text whose idx
                /// matches, so with repeated indexes the most recently appended entry wins. Returns
                /// "" when nothing matches. The match is textual against idx.ToString(), so a
                /// stored "07" does not match 7.
                /// </summary>
                public static string GetIcon( int idx )
                {
                    XmlNode iconsNode = root.SelectSingleNode( "Tools/Icons" );
                    
                    XmlNodeList nl = root.SelectNodes( "Tools/Icons/Icon" );

                    for ( int i=nl.Count-1; i>=0; i-- )
                    {
                        if ( nl[i].Attributes["idx"].InnerText == idx.ToString() )
                        {
                            return nl[i].InnerText;
                        }
                    }
                    
                    return "";
                }
                /// <summary>
                /// Removes every entry with this idx, walking from the end, and saves even when
                /// nothing matched. The used attribute is not lowered.
                /// </summary>
                public static void DeleteIcon( int idx )
                {
                    XmlNode iconsNode = root.SelectSingleNode( "Tools/Icons" );
                    XmlNodeList nl = root.SelectNodes( "Tools/Icons/Icon" );
                    for ( int i=nl.Count-1; i>=0; i-- )
                    {
                        if ( nl[i].Attributes["idx"].InnerText == idx.ToString() )
                        {
                            iconsNode.RemoveChild( nl[i] );
                        }
                    }

                    Save();
                }
                /// <summary>
                /// Maps idx text to file name, skipping entries with empty text. Because AddIcon
                /// can store the same idx twice, such a file makes Dictionary.Add throw
                /// ArgumentException here.
                /// </summary>
                public static Dictionary<string, string> GetIconList()
                {
                    Dictionary<string, string> list = new Dictionary<string, string>();

                    XmlNodeList iconNodes = root.SelectNodes("Tools/Icons/Icon");
   
                    foreach( XmlNode iconNode in iconNodes )
                    {
                        if ( iconNode.InnerText != "" )
                        {
                            list.Add( iconNode.Attributes["idx"].InnerText, iconNode.InnerText );
                        }
                    }

                    return list;
                }
            }
            
            /// <summary>
            /// Settings under Tools/TaskARest: a catalog id as text, the delay and play order as
            /// integers, and the ConfirmDBPasswordOnClosing Y/N flag.
            /// </summary>
            public class TaskARest
            {
                public static void SetSlideCatalogID( string catalogID, bool save = true )
                {
                    root.SelectSingleNode( "Tools/TaskARest/SlideCatalogID" ).InnerText = catalogID;
                    if ( save ) Save();
                }
                public static string GetSlideCatalogID()
                {
                    return root.SelectSingleNode( "Tools/TaskARest/SlideCatalogID" ).InnerText;
                }

                public static void SetSlideDelay( int delay, bool save = true )
                {
                    root.SelectSingleNode( "Tools/TaskARest/SlideDelay" ).InnerText = Convert.ToString( delay );
                    if ( save ) Save();
                }
                /// <summary>
                /// Convert.ToInt32 throws on empty text, so unlike Task.GetTaskDiaryViewHeight
                /// there is no fallback; ResetForOuter writes 3.
                /// </summary>
                public static int GetSlideDelay()
                {
                    return Convert.ToInt32( root.SelectSingleNode( "Tools/TaskARest/SlideDelay" ).InnerText );
                }

                public static void SetPlayOrder( int order, bool save = true )
                {
                    root.SelectSingleNode( "Tools/TaskARest/PlayOrder" ).InnerText = Convert.ToString( order );
                    if ( save ) Save();
                }
                /// <summary>
                /// Same parse with no fallback; ResetForOuter writes 0.
                /// </summary>
                public static int GetPlayOrder()
                {
                    return Convert.ToInt32( root.SelectSingleNode( "Tools/TaskARest/PlayOrder" ).InnerText );
                }

                public static void SetConfirmDBPasswordOnClosing( bool yes, bool save = true )
                {
                    root.SelectSingleNode( "Tools/TaskARest/ConfirmDBPasswordOnClosing" ).InnerText = yes ? "Y" : "N";
                    if ( save ) Save();
                }
                public static bool GetConfirmDBPasswordOnClosing()
                {
                    return ( root.SelectSingleNode( "Tools/TaskARest/ConfirmDBPasswordOnClosing" ).InnerText == "Y" );
                }
            }

            /// <summary>
            /// A single Y/N switch at Tools/Reminders/Disable. IsDisable is true only for an exact
            /// "Y".
            /// </summary>
            public class Reminders
            {
                public static bool IsDisable()
                {
                    return ( root.SelectSingleNode( "Tools/Reminders/Disable" ).InnerText == "Y" );
                }
                public static void SetDisable( bool yes, bool save = true )
                {
                    root.SelectSingleNode( "Tools/Reminders/Disable" ).InnerText = yes ? "Y" : "N";
                    if ( save ) Save();
                }
            }
        }
	}
}
