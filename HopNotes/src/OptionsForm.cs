/*
 * Builds and fills an options dialog whose pages are chosen from the TV_Items tree. Tree nodes are
 * looked up by the Name_ key constants. The constructor sets the localized texts and loads the
 * icon list, the take-a-rest settings, the ten task groups and the start check boxes. The Load
 * handler then fills the database path, the file size and font lists, and selects the node named
 * by InitName, so callers set InitName before showing the form. The font and color helpers convert
 * between stored strings (a color name or "R,G,B") and the combo boxes, keeping a single custom
 * color entry at index 0.
 */
namespace HopNotes
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;

	using static HopNotes.Shell;
	using HopNotes.Utils;
	using HopNotes.Model;
	using HopNotes.Dao;
	using HopNotes.Components;

	public partial class OptionsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Keys of the nodes in TV_Items; the constructor and Load look nodes up by these strings,
		/// so they must match the node names the tree was built with.
		/// </summary>
		public const string Name_General = "General";
		public const string Name_Start = "Start";
		public const string Name_Database = "Database";
		public const string Name_Icons = "Icons";
		public const string Name_FontNColor = "FontNColor";
		public const string Name_TakeARest = "TakeARest";
		public const string Name_TaskGroup = "TaskGroup";

		/// <summary>
		/// Read in OptionsForm_Load to pick the starting node; a key with no matching node gives
		/// null from the indexer, which leaves no node selected.
		/// </summary>
		public string InitName = Name_General; // The selected one when form first loaded.

		public TreeView TVDocCatalog = null;	// Set from main form.
		public MainForm mainForm = null;	// Set from main form.

		private System.Windows.Forms.TreeView TV_Items;
		private FlatButton btnCancel;
		private Panel panelNoteDB;
		private GroupBox groupBoxProtection;
		private FlatButton btnNoteDB_Submit;
		private TextBox txtPassword;
		private Label lblNoteDBPassword;
		private TextBox txtConfirmPassword;
		private Label lblNoteDBConfirmPassword;
		private Label lblNoteDBPath;
		private TextBox txtDBPath;
		private Panel panelFont;
		private Label lblFontName;
		private ComboBox cmbFontSize;
		private Label lblFontSize;
		private ComboBox cmbFontName;
		private FlatButton btnCustomizeBackColor;
		private Label lblBackColor;
		private ColorComboBox cmbBackColour;
		private FlatButton btnCustomizeForeColor;
		private Label lblForeColor;
		private ListBox lbFontNColorItems;
		private ColorComboBox cmbForeColour;
		private System.Windows.Forms.ColorDialog colorDlg;
		private FlatButton btnApplyFontNColor;
		private Panel panelTaskPriority;
		private FlatButton btnSaveTaskPriority;
		private TextBox txtTaskPriority;
		private Label lblNewTaskPriority;
		private FlatButton btnDeleteTaskPriority;
		private FlatButton btnAddTaskPriority;
		private Label lblTaskPriorities;
		private ListBox lbTaskPriorities;
		private Panel panelTaskStates;
		private Label lblTaskStates;
		private ListBox lbTaskStates;
		private FlatButton btnSaveTaskState;
		private TextBox txtTaskState;
		private Label lblNewTaskState;
		private FlatButton btnDeleteTaskState;
		private FlatButton btnAddTaskState;
		private Panel panelIcons;
		private Label lblIconsManagement;
		private FlatButton btnDeleteIcon;
		private FlatButton btnLoadDefFontColor;
		private FlatButton btnRecoverTaskStates;
		private FlatButton btnRecoverTaskPriorities;
		private Panel panelStart;
		private CheckBox chkInputPwdStartApp;
		private Panel panelMain;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblPartName;
		private System.Windows.Forms.Label lblLine;
		private System.Windows.Forms.Label lblLineTop;
		private FlatButton btnOK;
		private Panel panelGeneral;
		private ComboBox cmbExternalFileMaxSize;
		private Label lblExternalFileMaxSize;
		private Panel panelTakeARest;
		private NumericUpDown numSlideDelay;
		private Label lblSlideDelay;
		private FlatButton btnSelectCatalog;
		/// <summary>
		/// Besides showing the slide catalog path, this box's Name is used to hold the selected
		/// catalog ID (set in the constructor, or cleared when the stored ID no longer resolves to
		/// a path).
		/// </summary>
		private TextBox txtSlideCatalogPath;
		private Label lblSlideCatalog;
		private ComboBox cmbPlayOrder;
		private Label lblPlayOrder;
		private Panel panelTaskGroup;
		/// <summary>
		/// For each of the ten task groups, the text box Tag holds the group's row index 0..9, and
		/// the matching color button's Tag holds the group's raw "R,G,B" color string from the
		/// database.
		/// </summary>
		private TextBox txtTaskGroup0;
		private FlatButton btnTaskGroupColor0;
		private FlatButton btnTaskGroupColor1;
		private TextBox txtTaskGroup1;
		private Label label9;
		private FlatButton btnTaskGroupColor9;
		private TextBox txtTaskGroup9;
		private Label label8;
		private FlatButton btnTaskGroupColor8;
		private TextBox txtTaskGroup8;
		private Label label7;
		private FlatButton btnTaskGroupColor7;
		private TextBox txtTaskGroup7;
		private Label label6;
		private FlatButton btnTaskGroupColor6;
		private TextBox txtTaskGroup6;
		private Label label5;
		private FlatButton btnTaskGroupColor5;
		private TextBox txtTaskGroup5;
		private Label label4;
		private FlatButton btnTaskGroupColor4;
		private TextBox txtTaskGroup4;
		private Label label3;
		private FlatButton btnTaskGroupColor3;
		private TextBox txtTaskGroup3;
		private Label label2;
		private FlatButton btnTaskGroupColor2;
		private TextBox txtTaskGroup2;
		private Label lbl_2;
		private Label lbl_1;
		private CheckBox chkCheckUpdateOnStart;
		private CheckBox chkEmptyTempDirWhenExit;
		private CheckBox chkRunOnStartup;
		private FlatButton btnResetDatabase;
		private FlatButton btnCompressDatabase;
		private System.Windows.Forms.ToolTip toolTipMain;
		private System.Windows.Forms.CheckBox chkConfirmDBPwdClosing;
		private System.Windows.Forms.Label lblPasswordTip;
		private System.Windows.Forms.CheckBox chkDisableReminder;
		private System.Windows.Forms.CheckBox chkAllowMultiApp;
		private System.Windows.Forms.ListView lvIcons;
		private System.Windows.Forms.ColumnHeader lvIcons_col_Image;
		private System.Windows.Forms.OpenFileDialog openIconDlg;
		private FlatButton btnAddIconFile;
		/// <summary>
		/// Assigned in the constructor from the shared user icon image list, the same list lvIcons
		/// uses for its small images.
		/// </summary>
		private System.Windows.Forms.ImageList imageList;
		private FlatButton btnReplaceIcon;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent has to run first, since every control and tree node used below is
		/// created there; the configured UI font is then applied to the whole form before the
		/// part-name label is made bold.
		/// </summary>
		public OptionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Set external sytle
			//
			CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(), AppConfig.UI.GetFontSize());

			//
			// Other Initiation
			//
			lblPartName.Font = new Font(lblPartName.Font, FontStyle.Bold);

			//
			// Localization
			//
			this.Text = Shell.UI_String.DLG_TITLE_OPTIONS;
			btnOK.Text = Shell.UI_String.BTN_OK_TEXT;
			btnCancel.Text = Shell.UI_String.BTN_CANCEL_TEXT;
			// Each lookup by key assumes the node exists; a missing key returns null and the .Text
			// assignment would throw NullReferenceException.
			TV_Items.Nodes[Name_Start].Text = Shell.UI_String.TVN_NODE_START_TEXT;
			TV_Items.Nodes[Name_Database].Text = Shell.UI_String.TVN_NODE_DATABASE_TEXT;
			TV_Items.Nodes[Name_Icons].Text = Shell.UI_String.TVN_NODE_ICONS_TEXT;
			TV_Items.Nodes[Name_FontNColor].Text = Shell.UI_String.TVN_NODE_FONTANDCOLOR_TEXT;
			// The task state and task priority nodes are taken out of the tree here, although the
			// buttons and labels of those panels still get their texts further down.
			TV_Items.Nodes["TaskState"].Remove();
			TV_Items.Nodes["TaskPriority"].Remove();
			TV_Items.Nodes[Name_General].Text = Shell.UI_String.TVN_NODE_GENERAL_TEXT;
			TV_Items.Nodes[Name_TakeARest].Text = Shell.UI_String.TVN_NODE_TAKEAREST_TEXT;
			TV_Items.Nodes[Name_TaskGroup].Text = Shell.UI_String.TVN_NODE_TASKGROUP_TEXT;
			//
			// Localization for General
			//
			this.lblExternalFileMaxSize.Text = Shell.UI_String.LBL_OPTIONS_FORM_FILE_MAXSIZE;
			//
			// Localization for Database
			//
			this.btnNoteDB_Submit.Text = Shell.UI_String.BTN_OPTIONS_FORM_CHANGEPASSWORD_TEXT;
			this.lblNoteDBPath.Text = Shell.UI_String.LBL_OPTIONS_FORM_NOTEDBPATH_TEXT;
			this.groupBoxProtection.Text = Shell.UI_String.GRP_OPTIONS_FORM_PROTECTION_TEXT;
			this.lblNoteDBPassword.Text = Shell.UI_String.LBL_OPTIONS_FORM_PASSWORD_TEXT;
			this.lblNoteDBConfirmPassword.Text = Shell.UI_String.LBL_OPTIONS_FORM_CONFIRM_PASSWORD_TEXT;
			this.lblPasswordTip.Text = Shell.UI_String.LBL_OPTIONS_FORM_PASSWORD_TIP;
			this.btnResetDatabase.Text = Shell.UI_String.BTN_OPTIONS_FORM_RESETDATABASE_TEXT;
			this.btnCompressDatabase.Text = Shell.UI_String.BTN_OPTIONS_FORM_COMPRESS_DB_TEXT;
			this.toolTipMain.SetToolTip(this.btnCompressDatabase, Shell.UI_String.TIP_OPTIONS_FORM_COMPRESS_DB);
			//
			// Localization for Start
			//
			this.chkInputPwdStartApp.Text = Shell.UI_String.CHK_OPTIONS_FORM_INPUT_PWD_START_TEXT;
			this.chkEmptyTempDirWhenExit.Text = Shell.UI_String.CHK_OPTIONS_FORM_EMPTYTEMPDIR_WHEN_EXIT_TEXT;
			this.chkRunOnStartup.Text = Shell.UI_String.CHK_OPTIONS_FORM_RUN_ON_STARTUP;
			this.chkCheckUpdateOnStart.Text = Shell.UI_String.CHK_OPTIONS_FORM_CHECKLATEST_WHEN_START;
			this.chkDisableReminder.Text = Shell.UI_String.CHK_OPTIONS_FORM_DISABLE_REMINDER;
			this.chkAllowMultiApp.Text = Shell.UI_String.CHK_OPTIONS_FORM_ALLOW_MULTI_INSTANCE;
			//
			// Localization for Icons
			//
			this.btnAddIconFile.Text = Shell.UI_String.BTN_OPTIONS_FORM_ADDICON_TEXT;
			this.btnDeleteIcon.Text = Shell.UI_String.BTN_OPTIONS_FORM_DELETEICON_TEXT;
			this.btnReplaceIcon.Text = Shell.UI_String.BTN_OPTIONS_FORM_REPLACEICON_TEXT;
			this.lblIconsManagement.Text = Shell.UI_String.LBL_OPTIONS_FORM_ICONSMANAGEMENT_TEXT;
			//
			// Localization for Font and Color
			//
			this.btnCustomizeForeColor.Text = Shell.UI_String.BTN_OPTIONS_FORM_CUSTOMFORECOLOR_TEXT;
			this.btnCustomizeBackColor.Text = Shell.UI_String.BTN_OPTIONS_FORM_CUSTOMBACKCOLOR_TEXT;
			this.btnApplyFontNColor.Text = Shell.UI_String.BTN_OPTIONS_FORM_APPLYFONTCOLOR_TEXT;
			this.btnLoadDefFontColor.Text = Shell.UI_String.BTN_OPTIONS_FORM_DEFAULT_FONTCOLOR_TEXT;
			this.lblFontName.Text = Shell.UI_String.LBL_OPTIONS_FORM_FONTNAME_TEXT;
			this.lblFontSize.Text = Shell.UI_String.LBL_OPTIONS_FORM_FONTSIZE_TEXT;
			this.lblForeColor.Text = Shell.UI_String.LBL_OPTIONS_FORM_FORECOLOR_TEXT;
			this.lblBackColor.Text = Shell.UI_String.LBL_OPTIONS_FORM_BACKCOLOR_TEXT;
			// The entries are added in this fixed order, and Load selects index 0, the diary
			// content entry, as the first item shown.
			this.lbFontNColorItems.Items.AddRange(
				new object[] {
								 Shell.UI_String.LST_OPTIONS_DIARYCONTENT_ITEM_TEXT,
								 Shell.UI_String.LST_OPTIONS_TASKCONTENT_ITEM_TEXT,
								 Shell.UI_String.LST_OPTIONS_DOCCONTENT_ITEM_TEXT,
								 Shell.UI_String.LST_OPTIONS_TASKDIARYCONTENT_ITEM_TEXT,
								 Shell.UI_String.LST_OPTIONS_DIARYTASKCONTENT_ITEM_TEXT,
								 Shell.UI_String.LST_OPTIONS_TASKLIST_ITEM_TEXT,
								 Shell.UI_String.LST_OPTIONS_DOCLIST_ITEM_TEXT
							 });
			//
			// Init Icons
			//
			ImageList imgList_UserIcons = imageList = Shell.UserIcons.GetImageList();
			// Each configured icon key becomes one list view item whose ImageKey is that same key,
			// so an icon only shows its picture if the shared image list holds an image stored
			// under that key.
			Dictionary<string, string> htbIconList = AppConfig.Tools.Icons.GetIconList();
			lvIcons.SmallImageList = imgList_UserIcons;
			foreach (string key in htbIconList.Keys)
			{
				ListViewItem item = lvIcons.Items.Add(key);
				item.ImageKey = key;
			}

			// Both buttons start disabled because no icon is selected when the form opens.
			this.btnDeleteIcon.Enabled = false;
			this.btnReplaceIcon.Enabled = false;

			//
			// Localization for Task
			//
			this.btnDeleteTaskState.Text = Shell.UI_String.BTN_OPTIONS_FORM_DELETE_TASKSTATE_TEXT;
			this.btnSaveTaskState.Text = Shell.UI_String.BTN_OPTIONS_FORM_SAVE_TASKSTATE_TEXT;
			this.btnAddTaskState.Text = Shell.UI_String.BTN_OPTIONS_FORM_ADD_TASKSTATE_TEXT;
			this.btnRecoverTaskStates.Text = Shell.UI_String.BTN_OPTIONS_FORM_RECOVER_TASKSTATES_TEXT;
			this.lblTaskStates.Text = Shell.UI_String.LBL_OPTIONS_FORM_TASKSTATES_TEXT;
			this.lblNewTaskState.Text = Shell.UI_String.LBL_OPTIONS_FORM_NEWSTATE_TEXT;

			this.btnDeleteTaskPriority.Text = Shell.UI_String.BTN_OPTIONS_FORM_DELETE_TASKPRIORITY_TEXT;
			this.btnSaveTaskPriority.Text = Shell.UI_String.BTN_OPTIONS_FORM_SAVE_TASKPRIORITY_TEXT;
			this.btnAddTaskPriority.Text = Shell.UI_String.BTN_OPTIONS_FORM_ADD_TASKPRIORITY_TEXT;
			this.btnRecoverTaskPriorities.Text = Shell.UI_String.BTN_OPTIONS_FORM_RECOVER_TASKPRIORITIES_TEXT;
			this.lblTaskPriorities.Text = Shell.UI_String.LBL_OPTIONS_FORM_TASKPRIORITIES_TEXT;
			this.lblNewTaskPriority.Text = Shell.UI_String.LBL_OPTIONS_FORM_NEWPRIORITY_TEXT;

			//
			// Localization for Take a Rest
			//
			this.lblSlideCatalog.Text = Shell.UI_String.LBL_OPTIONS_FORM_TAKEAREST_SLIDECATALOG;
			this.lblSlideDelay.Text = Shell.UI_String.LBL_OPTIONS_FORM_TAKEAREST_SLIDEDELAY;
			this.lblPlayOrder.Text = Shell.UI_String.LBL_OPTIONS_FORM_TAKEAREST_PLAYORDER;
			this.btnSelectCatalog.Text = Shell.UI_String.BTN_OPTIONS_FORM_TAKEAREST_SELECTCATALOG;
			// Exactly two play orders exist, so the stored order read a few lines below must be 0
			// or 1; any other value makes the SelectedIndex assignment throw
			// ArgumentOutOfRangeException.
			this.cmbPlayOrder.Items.Add(Shell.UI_String.CMB_OPTIONS_FORM_TAKEAREST_PLAYORDER0);
			this.cmbPlayOrder.Items.Add(Shell.UI_String.CMB_OPTIONS_FORM_TAKEAREST_PLAYORDER1);
			this.cmbPlayOrder.SelectedIndex = 0;
			this.chkConfirmDBPwdClosing.Text = Shell.UI_String.CHK_OPTIONS_FORM_TAKEAREST_CONFIRMDBPWD_CLOSING;

			// NumericUpDown throws ArgumentOutOfRangeException if the stored delay lies outside
			// its Minimum..Maximum range.
			this.numSlideDelay.Value = Convert.ToDecimal(AppConfig.Tools.TaskARest.GetSlideDelay());
			this.cmbPlayOrder.SelectedIndex = AppConfig.Tools.TaskARest.GetPlayOrder();
			this.chkConfirmDBPwdClosing.Checked = AppConfig.Tools.TaskARest.GetConfirmDBPasswordOnClosing();
			string strSlideCatalogID = AppConfig.Tools.TaskARest.GetSlideCatalogID();
			// An empty ID means no slide catalog has been chosen, and the path box is left as it
			// is.
			if(strSlideCatalogID != "")
			{
				CatalogDao dao = new CatalogDao();
				// The ID is kept in the text box Name only when the catalog still resolves to a
				// path; an empty path from the lookup clears Name, so later code can treat the
				// catalog as not chosen.
				this.txtSlideCatalogPath.Text = dao.QueryCatalogPath(strSlideCatalogID);
				if(this.txtSlideCatalogPath.Text != "")
				{
					this.txtSlideCatalogPath.Name = strSlideCatalogID;
				}
				else
				{
					this.txtSlideCatalogPath.Name = "";
				}
			}

			//
			// Localization for TaskGroup
			//
			TaskDao taskDao = new TaskDao();
			// The group table must hold at least ten rows in display order; rows past index 9 are
			// ignored, and fewer rows throw IndexOutOfRangeException. Each COLR value is a
			// comma-separated "R,G,B" string. For example, "255,128,0" splits into three parts
			// that become an orange back color for the group's text box. A non-numeric part throws
			// FormatException, and a part outside 0..255 makes Color.FromArgb throw
			// ArgumentException.
			DataTable dt = taskDao.GetGroupList();
			string[] rgb = dt.Rows[0]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup0.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup0.Text = dt.Rows[0]["GRNA"].ToString();
			txtTaskGroup0.Tag = 0;
			btnTaskGroupColor0.Tag = dt.Rows[0]["COLR"].ToString();
			rgb = dt.Rows[1]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup1.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup1.Text = dt.Rows[1]["GRNA"].ToString();
			txtTaskGroup1.Tag = 1;
			btnTaskGroupColor1.Tag = dt.Rows[1]["COLR"].ToString();
			rgb = dt.Rows[2]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup2.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup2.Text = dt.Rows[2]["GRNA"].ToString();
			txtTaskGroup2.Tag = 2;
			btnTaskGroupColor2.Tag = dt.Rows[2]["COLR"].ToString();
			rgb = dt.Rows[3]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup3.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup3.Text = dt.Rows[3]["GRNA"].ToString();
			txtTaskGroup3.Tag = 3;
			btnTaskGroupColor3.Tag = dt.Rows[3]["COLR"].ToString();
			rgb = dt.Rows[4]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup4.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup4.Text = dt.Rows[4]["GRNA"].ToString();
			txtTaskGroup4.Tag = 4;
			btnTaskGroupColor4.Tag = dt.Rows[4]["COLR"].ToString();
			rgb = dt.Rows[5]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup5.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup5.Text = dt.Rows[5]["GRNA"].ToString();
			txtTaskGroup5.Tag = 5;
			btnTaskGroupColor5.Tag = dt.Rows[5]["COLR"].ToString();
			rgb = dt.Rows[6]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup6.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup6.Text = dt.Rows[6]["GRNA"].ToString();
			txtTaskGroup6.Tag = 6;
			btnTaskGroupColor6.Tag = dt.Rows[6]["COLR"].ToString();
			rgb = dt.Rows[7]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup7.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup7.Text = dt.Rows[7]["GRNA"].ToString();
			txtTaskGroup7.Tag = 7;
			btnTaskGroupColor7.Tag = dt.Rows[7]["COLR"].ToString();
			rgb = dt.Rows[8]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup8.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup8.Text = dt.Rows[8]["GRNA"].ToString();
			txtTaskGroup8.Tag = 8;
			btnTaskGroupColor8.Tag = dt.Rows[8]["COLR"].ToString();
			rgb = dt.Rows[9]["COLR"].ToString().Split(new char[]{','});
			txtTaskGroup9.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
			txtTaskGroup9.Text = dt.Rows[9]["GRNA"].ToString();
			txtTaskGroup9.Tag = 9;
			btnTaskGroupColor9.Tag = dt.Rows[9]["COLR"].ToString();

			//
			// Load settings
			//
			chkInputPwdStartApp.Checked = AppConfig.DB.GetStartPassword() == true ? true : false;
			chkEmptyTempDirWhenExit.Checked = AppConfig.GetEmptyTempDirChecked();
			chkRunOnStartup.Checked = AppConfig.GetRunOnStartup();
			chkCheckUpdateOnStart.Checked = AppConfig.GetCheckUpdateOnStart();
			chkDisableReminder.Checked = AppConfig.Tools.Reminders.IsDisable();
			chkAllowMultiApp.Checked = AppConfig.GetAllowMultiApp();
		}

		/// <summary>
		/// Selects a stored font name in cmbFontName, so it only works after Load has filled the
		/// list. An empty or unknown name falls back to the system default font's name. If that
		/// name is missing too, IndexOf gives -1 and the selection is cleared.
		/// </summary>
		private void SetFontName(string fontName)
		{
			if(fontName == "")
				cmbFontName.SelectedIndex = cmbFontName.Items.IndexOf(SystemFonts.DefaultFont.Name);
			else
			{
				int position = cmbFontName.Items.IndexOf(fontName);
				if(position < 0)
					cmbFontName.SelectedIndex = cmbFontName.Items.IndexOf(SystemFonts.DefaultFont.Name);
				else
					cmbFontName.SelectedIndex = position;
			}
		}

		/// <summary>
		/// Selects a stored font size. An empty or unmatched size selects the first entry, which
		/// throws ArgumentOutOfRangeException if Load has not filled the list yet. A value that
		/// float.Parse cannot read throws FormatException.
		/// </summary>
		private void SetFontSize(string fontSize)
		{
			if(fontSize == "")
				cmbFontSize.SelectedIndex = 0;
			else
			{
				// The size items are compared as integers, so the list has to hold int values for
				// a match; a stored size such as "8.25" selects its whole part.
				int position = cmbFontSize.Items.IndexOf((int)float.Parse(fontSize));
				if(position < 0)
					cmbFontSize.SelectedIndex = 0;
				else
					cmbFontSize.SelectedIndex = position;
			}
		}

		/// <summary>
		/// Selects a stored fore color, which is either a color name from the list or an "R,G,B"
		/// string. An empty value selects Black. A value like "0,128,255" is detected by a comma
		/// after the first character and becomes the custom entry.
		/// </summary>
		private void SetForeColor(string colorName)
		{
			if(colorName == "")
				cmbForeColour.SelectedIndex = cmbForeColour.Items.IndexOf(Color.Black.Name);
			else
			{
				if(colorName.IndexOf(",") > 0)
				{
					// The old custom color is replaced by the parsed one. The custom item is
					// removed and reinserted at index 0, so the list keeps one custom entry and
					// index 0 selects it.
					string[] color = colorName.Split(new char[]{','});
					cmbForeColour.ColorNames.Remove(HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME);
					cmbForeColour.ColorNames.Add(HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME, Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2])));
					cmbForeColour.Items.Remove(HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME);
					cmbForeColour.Items.Insert(0, HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME);
					cmbForeColour.SelectedIndex = 0;
				}
				else
				{
					// A name that is not in the list gives IndexOf -1, which clears the selection.
					cmbForeColour.SelectedIndex = cmbForeColour.Items.IndexOf(colorName);
				}
			}
		}

		/// <summary>
		/// Same rules as SetForeColor applied to the back color box, except that an empty value
		/// selects White.
		/// </summary>
		private void SetBackColor(string colorName)
		{
			if(colorName == "")
				cmbBackColour.SelectedIndex = cmbBackColour.Items.IndexOf(Color.White.Name);
			else
			{
				if(colorName.IndexOf(",") > 0)
				{
					string[] color = colorName.Split(new char[]{','});
					cmbBackColour.ColorNames.Remove(HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME);
					cmbBackColour.ColorNames.Add(HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME, Color.FromArgb(int.Parse(color[0]), int.Parse(color[1]), int.Parse(color[2])));
					cmbBackColour.Items.Remove(HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME);
					cmbBackColour.Items.Insert(0, HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME);
					cmbBackColour.SelectedIndex = 0;
				}
				else
				{
					cmbBackColour.SelectedIndex = cmbBackColour.Items.IndexOf(colorName);
				}
			}
		}

		/// <summary>
		/// Turns the combo's selection back into the stored form that SetForeColor and SetBackColor
		/// read. The custom entry becomes "R,G,B", so R=0, G=128, B=255 gives "0,128,255", and
		/// alpha is dropped. Any other item returns its color name, and no selection returns null.
		/// </summary>
		private string GetColorString(ColorComboBox cmb)
		{
			if((string)cmb.SelectedItem == HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME)
			{
				Color color = cmb.ColorNames[HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME];
				return string.Format("{0},{1},{2}", color.R, color.G, color.B);
			}
			else
				return (string)cmb.SelectedItem;
		}

		/// <summary>
		/// Closes the dialog without writing any of the values shown on its pages.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Runs after the constructor, so the lists filled here (font names and sizes, external
		/// file sizes) are not available while the constructor runs.
		/// </summary>
		private void OptionsForm_Load(object sender, System.EventArgs e)
		{
			// Only the first entry of the configured database path array is shown.
			txtDBPath.Text = AppConfig.DB.GetDBPath()[0];

			cmbExternalFileMaxSize.Items.AddRange(AppConfig.Document.GetExternalFileMaxSizeList());
			cmbExternalFileMaxSize.SelectedItem = AppConfig.Document.GetExternalFileMaxSize();

			//
			// Load Font and Color Settings
			//
			cmbFontName.Items.AddRange(HopNotes.Shell.GetFontNameList());
			cmbFontSize.Items.AddRange(HopNotes.Shell.GetFontSizeList());
			// Selects the first font and color item so that one item is active as soon as the form
			// appears.
			lbFontNColorItems.SelectedIndex = 0;

			// Done last so that the starting page is picked once all the lists above are filled.
			TV_Items.SelectedNode = TV_Items.Nodes[InitName];
		}

		/// <summary>
		/// Cancelling the dialog leaves the combo unchanged. On OK, the picked color replaces the
		/// custom color, and the custom item is moved to index 0 and selected, the same way
		/// SetForeColor handles a stored "R,G,B" value. The one ColorDialog is shared with the back
		/// color button, so it opens on the last color picked with either button.
		/// </summary>
		private void btnCustomizeForeColor_Click(object sender, System.EventArgs e)
		{
			if(colorDlg.ShowDialog(this) == DialogResult.OK)
			{
				string strCustom = HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME;
				cmbForeColour.ColorNames.Remove(strCustom);
				cmbForeColour.ColorNames.Add(strCustom, colorDlg.Color);
				Color customColor = cmbForeColour.ColorNames[strCustom];
				cmbForeColour.Items.Remove(strCustom);
				cmbForeColour.Items.Insert(0, strCustom);
				cmbForeColour.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Mirrors btnCustomizeForeColor_Click for the back color combo, using the same shared
		/// ColorDialog and the same custom entry name.
		/// </summary>
		private void btnCustomizeBackColor_Click(object sender, System.EventArgs e)
		{
			if(colorDlg.ShowDialog(this) == DialogResult.OK)
			{
				string strCustom = HopNotes.Shell.UI_String.LST_OPTIONS_CUSTOM_NAME;
				cmbBackColour.ColorNames.Remove(strCustom);
				cmbBackColour.ColorNames.Add(strCustom, colorDlg.Color);
				Color customColor = cmbBackColour.ColorNames[strCustom];
				cmbBackColour.Items.Remove(strCustom);
				cmbBackColour.Items.Insert(0, strCustom);
				cmbBackColour.SelectedIndex = 0;
			}
		}

		private void txtPassword_TextChanged(object sender, System.EventArgs e)
		{
			
		}
	}
}
