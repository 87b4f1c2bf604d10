/*
 * Starts the alarm launcher by creating and showing a MainWindow from the Startup event handler,
 * which the constructor subscribes.
 */
using Models.Reminders;
using Global.Data;
using Global.Data.Manager;
using Project.Data.Launcher;
using System.Windows;
using System.Windows.Threading;

namespace AlarmLauncher
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            Startup += App_Startup;
        }

        void App_Startup(object sender, StartupEventArgs e)
        {
            var win = new MainWindow();
            win.Show();
        }
    }
}
