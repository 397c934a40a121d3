using System;
using System.Globalization;

namespace HopNotes.Model
{
    /// <summary>
    /// One due reminder. Type 0 is a to-do, any other value a task reminder with its TaskID.
    /// </summary>
    public class PopupReminderVO
    {

        public string RID { get; set; }
        public string Title { get; set; }
        public int Type { get; set; }
        public string ALCL { get; set; }
        public string TaskID { get; set; }

        /// <summary>
        /// The alarm time read from ALCL ("yyyy-MM-dd HH:mm:ss").
        /// </summary>
        public DateTime ALCL_DT
        {
            get { return DateTime.ParseExact(ALCL, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }
        }

    }
}
