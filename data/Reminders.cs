/*
 * Loads and saves the shared reminder list as XML in a file beside the application. Both methods
 * work through the static ActiveData holder, so code reading ActiveData.ReminderManager sees
 * whichever instance the last load set.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Global.Data.Manager;

namespace Global.Data
{
    public static class ActiveData
    {
        public static ReminderManager ReminderManager = new ReminderManager();
    }

    public class Reminders
    {
        /// <summary>
        /// The tests build the same path, so they read and write this exact file.
        /// </summary>
        static readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reminders.xml");
        static readonly XmlSerializer serializer = new XmlSerializer(typeof(ReminderManager));

        public void LoadReminders()
        {
            if (!File.Exists(path))
            {
                // A missing file gives an empty list instead of an error.
                ActiveData.ReminderManager = new ReminderManager();
                return;
            }
            using (var stream = File.OpenRead(path))
            {
                // Replaces the instance rather than filling it, so references taken before loading
                // keep the old list.
                ActiveData.ReminderManager = (ReminderManager)serializer.Deserialize(stream);
            }
        }

        public void SaveReminders()
        {
            // File.Create overwrites any existing file, so the file holds only the current list.
            using (var stream = File.Create(path))
            {
                serializer.Serialize(stream, ActiveData.ReminderManager);
            }
        }
    }
}
