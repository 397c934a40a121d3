/*
 * Creates a diary entry for a chosen date, or edits the topic of an existing one, depending on
 * OnlyCreate. In create mode the picker's date goes to DiaryDao.AddDiary and, on success, is
 * exposed through NewDiaryDate. In edit mode the caller must call Init first; the date picker is
 * locked and only the topic is saved through UpdateDiary. A successful save closes the form with
 * DialogResult.Yes.
 */
using System;
using System.Windows.Forms;

using HopNotes.Utils;
using HopNotes.Dao;

namespace HopNotes
{
    public partial class NewDiaryForm : Form
    {
        #region 
        /// <summary>
        /// Static, so a preset date carries over to later instances. It is used only in create mode
        /// and is cleared by the Close button, not by a save.
        /// </summary>
        public static String InitDiaryDate = "";
        #endregion

        #region

        public String NewDiaryDate = "";
        /// <summary>
        /// True means create mode; to edit, call Init and then set this to false.
        /// </summary>
        public bool OnlyCreate = true;

        private String id = "";
        private String diaryDate = "";
        private String topic = "";

        /// <summary>
        /// Arguments come in the order id, topic, date, unlike the field order. The values are
        /// applied to the controls only when the form loads.
        /// </summary>
        public void Init(String id,String topic,String diaryDate)
        {
            this.id = id;
            this.diaryDate = diaryDate;
            this.topic = topic;
        }
        #endregion

        #region 
        public NewDiaryForm()
        {
            InitializeComponent();

            // UI String
            lblDiaryDate.Text = Shell.UI_String.LBL_NEWDIARY_FORM_DIARYDATE_TEXT;
            lblTopic.Text = Shell.UI_String.LBL_NEWDIARY_FORM_TOPIC_TEXT;
            btnClose.Text = Shell.UI_String.BTN_CANCEL_TEXT;
        }

        #region
        private void btnClose_Click(object sender, EventArgs e)
        {
            InitDiaryDate = "";
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DiaryDao daoDiary = new DiaryDao();
            if (OnlyCreate)
            {
                String str_DiaryDate = StrUtil.ParseStdDate(dtpDiaryDate.Value);
                // A null result is taken to mean a diary already exists for that date: the user is
                // warned and the form closes as Cancel.
                if (daoDiary.AddDiary(str_DiaryDate, txtTopic.Text.Trim()) == null)
                {
                    // Message
                    MessageBox.Show(
                        String.Format(Shell.UI_String.MSG_WARN_NEWDIARY_DIARY_EXISTS,str_DiaryDate),
                        AppInfo.AssemblyTitle, MessageBoxButtons.OK);
                    this.DialogResult = DialogResult.Cancel;
                }
                else
                {
                    this.DialogResult = DialogResult.Yes;

                    NewDiaryDate = str_DiaryDate;
                }
            }
            else
            {
                // Editing keeps the stored date, because the picker is disabled in this mode.
                daoDiary.UpdateDiary(id, txtTopic.Text.Trim());
                this.DialogResult = DialogResult.Yes;
            }

            this.Close();
        }

        private void NewDiaryForm_Load(object sender, EventArgs e)
        {
            // set form style            
            Utils.CommonUtil.SetFormStyle(this, AppConfig.UI.GetFontName(),AppConfig.UI.GetFontSize());

            System.Globalization.DateTimeFormatInfo dateFormat = new System.Globalization.DateTimeFormatInfo();

            // Stored dates are parsed in year-month-day form through this provider, which
            // Convert.ToDateTime uses below.
            dateFormat.ShortDatePattern = "yyyy-MM-dd";
            if (!OnlyCreate)
            {
                this.Text = Shell.UI_String.DLG_TITLE_MODIFYDIARY;
                txtTopic.Text = topic;
                // An empty date leaves the picker at its default value.
                if (diaryDate != "")
                {
                    dtpDiaryDate.Value = Convert.ToDateTime(diaryDate, dateFormat);
                }
                dtpDiaryDate.Enabled = false;
            }
            else
            {
                this.Text = Shell.UI_String.DLG_TITLE_NEWDIARY;
                dtpDiaryDate.Enabled = true;
                if (InitDiaryDate != "")
                    dtpDiaryDate.Value = Convert.ToDateTime(InitDiaryDate, dateFormat);
            }
        }
        #endregion

        #endregion
    }
}
