// Stand-in for the maker's Zalviria.Win.Core library: Windows service control. There is no Windows
// service manager here, so a "service" is the process of the project's services host, which
// registers each service it runs in a file <temp>/ZalviriaRDP/<name>.pid holding its process id,
// program and arguments. A service never registered is not installed.
using System;
using System.Diagnostics;
using System.IO;
using Zalviria.Win.Core.Exceptions;

namespace Zalviria.Win.Core.Utilities
{
    public static partial class WinUtility
    {
        private static string ServiceFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), "ZalviriaRDP", name + ".pid");
        }

        /// <summary>Called by the hosting process for each service it runs.</summary>
        public static void RegisterServiceProcess(string name)
        {
            Process current = Process.GetCurrentProcess();
            string[] args = Environment.GetCommandLineArgs();
            string program = current.MainModule.FileName;
            // Under mono the program is the runtime, and the first argument is the host's own file.
            int first = Path.GetFileName(program).StartsWith("mono", StringComparison.OrdinalIgnoreCase) ? 0 : 1;
            string arguments = args.Length > first ? "\"" + string.Join("\" \"", args, first, args.Length - first) + "\"" : "";
            Directory.CreateDirectory(Path.GetDirectoryName(ServiceFile(name)));
            // The file is put in place in one rename, so that a reader never finds it empty or missing.
            string temp = ServiceFile(name) + ".tmp";
            File.WriteAllLines(temp, new[] { current.Id.ToString(), program, arguments });
            if (File.Exists(ServiceFile(name))) File.Replace(temp, ServiceFile(name), null); else File.Move(temp, ServiceFile(name));
        }

        private static Process ServiceProcess(string name, out string[] lines)
        {
            if (!File.Exists(ServiceFile(name)))
                throw new BusinessException(300, string.Format("Service \"{0}\" is not installed.", name));
            lines = File.ReadAllLines(ServiceFile(name));
            try
            {
                Process process = Process.GetProcessById(int.Parse(lines[0]));
                return process.HasExited ? null : process;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public static string ServiceStatus(string name)
        {
            string[] lines;
            return ServiceProcess(name, out lines) != null ? "Started" : "Stopped";
        }

        public static void StartService(string name, int timeoutSeconds)
        {
            string[] lines;
            if (ServiceProcess(name, out lines) != null) return;
            Process.Start(new ProcessStartInfo(lines[1], lines[2]) { UseShellExecute = false });
            WaitFor(name, true, timeoutSeconds, 301, "start");
        }

        public static void StopService(string name, int timeoutSeconds)
        {
            string[] lines;
            Process process = ServiceProcess(name, out lines);
            if (process == null) return;
            process.Kill();
            WaitFor(name, false, timeoutSeconds, 302, "stop");
        }

        /// <summary>
        /// Polls the process table, since Mono cannot wait for a process it did not start.
        /// </summary>
        private static void WaitFor(string name, bool started, int timeoutSeconds, int code, string verb)
        {
            string[] lines;
            DateTime until = DateTime.Now.AddSeconds(timeoutSeconds);
            while ((ServiceProcess(name, out lines) != null) != started)
            {
                if (DateTime.Now > until)
                    throw new BusinessException(code, string.Format("Service \"{0}\" did not {1} in time.", name, verb));
                System.Threading.Thread.Sleep(200);
            }
        }

        public static void RestartService(string name, int timeoutSeconds)
        {
            StopService(name, timeoutSeconds);
            StartService(name, timeoutSeconds);
        }
    }
}
