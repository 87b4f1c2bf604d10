/*
 * Checks loading, a save-and-load round trip and program launching; the reminder tests share the
 * file path and the static ActiveData holder with Reminders, so each sets up or deletes them
 * itself.
 */
using System;
using System.IO;
using System.Threading;
using Global.Data;
using Global.Data.Manager;
using Models.Reminders;
using Project.Data.Launcher;
using Xunit;

namespace Tests
{
    public class ReminderTests
    {
        static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "reminders.xml");

        [Fact]
        public void LoadReminders_ReadsTheFileAsTheReadmeShowsIt()
        {
            // Walks up from the test output directory to the repository README and cuts out the
            // sample XML, adding the closing tag's length to the end index so that tag is
            // included.
            string readme = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../README.md"));
            int start = readme.IndexOf("<ReminderManager>");
            int end = readme.IndexOf("</ReminderManager>") + "</ReminderManager>".Length;
            File.WriteAllText(file, readme.Substring(start, end - start));

            new Reminders().LoadReminders();

            var list = ActiveData.ReminderManager.Reminderlist;
            Assert.Equal(2, list.Count);
            Assert.Equal(1, list[0].id);
            Assert.Equal("Backup", list[0].title);
            Assert.Equal(new DateTime(2026, 12, 11, 10, 30, 0), list[0].date);
            Assert.Equal("nightly copy", list[0].note);
            Assert.Equal(reminderstate.Pending, list[0].state);
            Assert.Equal(@"notepad C:\backup\log.txt", list[0].action);
            Assert.Equal(reminderstate.Pending, list[1].state);
            // An empty action here shows the default survives loading.
            Assert.Equal("", list[1].action);

            // With the file gone, loading must fall back to an empty list.
            File.Delete(file);
            new Reminders().LoadReminders();
            Assert.Empty(ActiveData.ReminderManager.Reminderlist);
        }

        [Fact]
        public void DoneReminder_IsDoneAfterSaveAndLoad()
        {
            // A fresh manager keeps reminders left by other tests out of the saved file.
            ActiveData.ReminderManager = new ReminderManager();
            var reminder = new x_Reminder { id = 3, title = "Call", date = DateTime.Now };
            ActiveData.ReminderManager.Reminderlist.Add(reminder);
            // Setting state after adding still counts, because the list holds the same object that
            // gets saved.
            reminder.state = reminderstate.Done;
            new Reminders().SaveReminders();

            new Reminders().LoadReminders();

            Assert.Equal(reminderstate.Done, ActiveData.ReminderManager.Reminderlist[0].state);
            File.Delete(file);
        }

        [Fact]
        public void CommandLauncher_RunsTheProgramWithItsArguments()
        {
            // A new GUID under the temp folder means the file should not exist before the launch.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            // The launched program creates the file named by its argument, while Run returns at
            // once.
            new CommandLauncher().Run("touch", path);

            // Polls up to 50 times at 100 ms, about five seconds, for the process to create the
            // file.
            for (int i = 0; i < 50 && !File.Exists(path); i++)
                Thread.Sleep(100);
            Assert.True(File.Exists(path));
            File.Delete(path);
        }
    }
}
