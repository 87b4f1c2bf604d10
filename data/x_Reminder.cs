/*
 * A reminder record and its two states, stored as XML through their public fields, the enum by
 * name.
 */
using System;

namespace Models.Reminders
{
    public enum reminderstate
    {
        Pending,
        Done
    }

    public class x_Reminder
    {
        public int id;
        public string title;
        public DateTime date;
        public string note;
        public reminderstate state;
        /// <summary>
        /// Starts empty, so a reminder whose XML has no action element loads with an empty string,
        /// not null.
        /// </summary>
        public string action = string.Empty;
    }
}
