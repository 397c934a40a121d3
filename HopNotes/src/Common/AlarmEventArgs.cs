using System;
using HopNotes.Model;

namespace HopNotes.Common
{
    /// <summary>
    /// The reminders that fell due, raised by AlarmClock.OnAlarm.
    /// </summary>
    public class AlarmEventArgs : EventArgs
    {
        public PopupReminderVO[] PopupReminderVOs { get; set; }
    }
}
