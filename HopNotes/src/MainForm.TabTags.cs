/*
 * Declares, for the main form, name prefixes, two view keys, two split keys, a fixed title font
 * size, two font-change switches and five small private holder classes. The holders only store
 * values: DocumentTag and TaskTag fix theirs at construction, DiaryTaskTag and TaskDiaryTag expose
 * settable properties, and DocOpenedTempFileTag lets only its process ID change afterward.
 */
using System.Windows.Forms;

namespace HopNotes {
    // メイン・フォーム
    public partial class MainForm : Form {

	// **************************************************************************
	// * ビュー
	// **************************************************************************
	private static readonly string RTBDOCCONTENT_PREFIX = "rtbDocContent_";
	private static readonly string RTBTASKCONTENT_PREFIX = "rtbTaskContent_";
	// AddLVTask
	private static readonly string LVTASKDIARYLIST_PREFIX = "lvTaskDiaryList_";
	private static readonly string RTBTASKDIARYCONTENT_PREFIX = "rtbTaskDiaryContent_";
	private static readonly string TABLE_MONTH_PREFIX = "table_month_";
	// AddLVDiary
	private static readonly string RTBDIARYCONTENT_PREFIX = "rtbDiaryContent_";
	private static readonly string LVDIARYTASKLIST_PREFIX = "lvDiaryTaskList_";
	private static readonly string RTBDIARYTASKCONTENT_PREFIX = "rtbDiaryTaskContent_";
	/// <summary>
	/// The two view keys differ only in word order, mirroring the task-diary and diary-task prefix
	/// groups above.
	/// </summary>
	private static readonly string VIEW_TASKDIARY = "TASKDIARY";
	private static readonly string VIEW_DIARYTASK = "DIARYTASK";

	// 同期スクロールバー
	private static readonly string SPLIT_1 = "SPLIT1";
	private static readonly string SPLIT_2 = "SPLIT2";

	// リッチテキストボックスのフォント情報
	private static readonly float Fixed_PanelTitle_FontSize = 9;
	/// <summary>
	/// Static, so each switch is shared by every MainForm instance; both start false.
	/// </summary>
	private static bool DisableFontSizeChange = false;
	private static bool DisableFontFamilyChange = false;

	// タグ：日記のタスク用のタグ
	private class DiaryTaskTag {
	    public System.Windows.Forms.ToolStripLabel TslTaskName {
		get { return tslTaskName; }
		set { tslTaskName = value; }
	    }
	    public string TaskDiaryID {
		get { return taskDiaryID; }
		set { taskDiaryID = value; }
	    }

	    /// <summary>
	    /// Until the setters run, a new instance holds an empty ID and a null label.
	    /// </summary>
	    private string taskDiaryID = "";
	    private System.Windows.Forms.ToolStripLabel tslTaskName = null;
	}

	// タグ：タスクの日記用のタグ
	private class TaskDiaryTag {
	    public System.Windows.Forms.ToolStripLabel TslDiaryDate {
		get { return tslDiaryDate; }
		set { tslDiaryDate = value; }
	    }
	    public string TaskDiaryID {
		get { return taskDiaryID; }
		set { taskDiaryID = value; }
	    }
	    private string taskDiaryID = "";
	    private System.Windows.Forms.ToolStripLabel tslDiaryDate = null;
	}

	// タグ：ドキュメント
	private class DocumentTag {
	    /// <summary>
	    /// All four values are set only here; the class offers getters alone, so they cannot change
	    /// later.
	    /// </summary>
	    public DocumentTag(string id, string cid, int crmd, string type) {
		this.id = id;
		this.cid = cid;
		this.crmd = crmd;
		this.type = type;
	    }
	    public string GetID() {
		return id;
	    }
	    public string GetCID() {
		return cid;
	    }
	    public int GetCrmd() {
		return crmd;
	    }
	    public string GetDocType() {
		return type;
	    }
	    // **********************************************************************
	    // * プライベート
	    // **********************************************************************
	    private string id;
	    private string cid;
	    private int crmd;
	    private string type;
	}

	// タグ：ドキュメントを振り分けオープンしたときの一時ファイル情報
	private class DocOpenedTempFileTag {
	    public DocOpenedTempFileTag(string fileName, int processID, string extFileName) {
		this.fileName = fileName;
		this.processID = processID;
		this.extFileName = extFileName;
	    }
	    public string GetFileName() {
		return fileName;
	    }
	    public int GetProcessID() {
		return processID;
	    }
	    public string GetExtFileName() {
		return extFileName;
	    }

	    /// <summary>
	    /// The only mutator: the file name and the ext file name stay as constructed.
	    /// </summary>
	    public void SetProcessID(int processID) {
		this.processID = processID;
	    }

	    private string fileName = "";
	    /// <summary>
	    /// The constructor always assigns processID, so this -1 is replaced by its argument.
	    /// </summary>
	    private int processID = -1;
	    private string extFileName = "";
	}

	// タグ：タスク
	private class TaskTag {
	    /// <summary>
	    /// ID and CID are read-only properties, so this constructor fixes both.
	    /// </summary>
	    public TaskTag(string id, string cid) {
		this.id = id;
		this.cid = cid;
	    }
	    public string ID {
		get { return id; }
	    }

	    public string CID {
		get { return cid; }
	    }

	    private string cid = "";
	    private string id = "";
	}
    }
}
