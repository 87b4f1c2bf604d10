/*
 * Shows today's pending reminders and fires each one when its minute arrives. The constructor
 * calls LoadReminders before the first read of the shared reminder list, fills the text box, then
 * starts a five-second timer whose tick fires matching alarms and redraws the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace AlarmLauncher
{
    using Models.Reminders;
    using Global.Data;
    using Global.Data.Manager;
    using Project.Data.Launcher;
    using System.Windows.Threading;

    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DispatcherTimer t = new DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(5)
            };
            t.Tick += T_Tick;
            new Reminders().LoadReminders();
            txtMain.Text = string.Join("\n", getContent());
            t.Start();
        }
        public IEnumerable<x_Reminder> ActiveAlarms
        {
            get
            {
                // Only pending reminders dated today count. A fired alarm is set to Done, so it
                // drops out here and fires once even though several five-second ticks fall within
                // its minute.
                return ActiveData.ReminderManager.Reminderlist.Where(item => item.state == reminderstate.Pending && item.date.Date == DateTime.Now.Date);
            }
        }
        private void T_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            foreach (var item in ActiveAlarms)
            {
                if (item.date.Hour == now.Hour && item.date.Minute == now.Minute)
                {
                    var window = new Window
                    {
                        Content = item.title + " Alarm is Launched."
                    };
                    window.Show();
                    item.state = reminderstate.Done;
                    new Reminders().SaveReminders();
                    if (item.action.Length > 0)
                    {
                        int space = item.action.IndexOf(" ");
                        // The first space-separated word is the command and the rest is its
                        // argument string, so "notepad a.txt" gives "notepad" and "a.txt"; with no
                        // space the arguments are empty.
                        new CommandLauncher().Run(item.action.Split(' ').First(), space >= 0 ? item.action.Substring(space).Trim() : string.Empty);
                    }
                }
            }
            txtMain.Text = string.Join("\n", getContent());
        }

        private IEnumerable<string> getContent()
        {
            yield return $"{ActiveAlarms.Count()} Alarm is Availible.";
            foreach (var item in ActiveAlarms)
            {
                yield return $"Alarm {item.id} - {item.title} : {item.date} [{item.note}]";
                if (item.date > DateTime.Now)
                {
                    var reachTime = item.date.ToString("HH 'hrs' mm 'mins' ss 'secs'");
                    var timeLeft = item.date - DateTime.Now;
                    // Hours come from TotalHours, and minutes and seconds are not zero-padded, so
                    // 2 hours 5 minutes 3 seconds left shows 2:5:3.
                    yield return $"Reach : {reachTime} is {(int)timeLeft.TotalHours}:{timeLeft.Minutes}:{timeLeft.Seconds}";
                }
                else
                {
                    yield return "Reach : " + item.date.ToString("HH 'hrs' mm 'mins' ss 'secs'") + " is Passed";
                }
            }
        }
    }
}
