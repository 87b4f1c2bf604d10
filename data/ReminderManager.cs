/*
 * Holds the reminder list; it is the root object written to and read from XML.
 */
using System.Collections.Generic;
using Models.Reminders;

namespace Global.Data.Manager
{
    public class ReminderManager
    {
        public List<x_Reminder> Reminderlist = new List<x_Reminder>();
    }
}
