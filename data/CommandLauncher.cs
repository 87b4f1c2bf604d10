/*
 * Starts an external program with an argument string and returns without waiting for it to exit.
 */
using System.Diagnostics;

namespace Project.Data.Launcher
{
    public class CommandLauncher
    {
        public void Run(string program, string arguments)
        {
            Process.Start(program, arguments);
        }
    }
}
