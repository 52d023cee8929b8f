/*
 * Starts app\chromay.exe from the launcher's folder with the launcher's own arguments and two path
 * variables, then returns the child's exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

internal static class PortableLauncher
{
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int MessageBox(IntPtr window, string text, string title, uint type);

    [STAThread]
    private static int Main()
    {
        try
        {
            string exe = System.Reflection.Assembly.GetExecutingAssembly().Location;
            string root = Path.GetDirectoryName(exe);
            string commandLine = Environment.CommandLine;
            // A quoted program path ends at its closing quote and an unquoted one at the first
            // space, so with no space this is -1 and nothing is forwarded.
            int argumentsStart = commandLine.StartsWith("\"") ? commandLine.IndexOf('"', 1) + 1 : commandLine.IndexOf(' ');
            string forwarded = argumentsStart < 0 ? "" : commandLine.Substring(argumentsStart).TrimStart();
            var start = new ProcessStartInfo(Path.Combine(root, "app", "chromay.exe"), forwarded);
            // Environment variables only reach the child when shell execute is off.
            start.UseShellExecute = false;
            start.EnvironmentVariables["PORTABLE_EXECUTABLE_DIR"] = root;
            start.EnvironmentVariables["PORTABLE_EXECUTABLE_FILE"] = exe;
            using (Process process = Process.Start(start))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }
        catch (Exception e)
        {
            // 0x10 shows an error icon, and any exception, such as a missing app folder, returns
            // exit code 1.
            MessageBox(IntPtr.Zero, "Unable to start chromay. Keep the app folder beside chromay.exe.\n\n" + e.Message, "chromay", 0x10);
            return 1;
        }
    }
}
