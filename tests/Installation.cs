using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Dynamic;
using System.IO;
using System.Linq;

namespace integradorcore.Tests
{
    /// <summary>
    /// An installation in temporary folders: the example host and integradorcore copied into app/,
    /// the settings file AppPaths reads beside it, the data, input and output folders. Run starts
    /// the host there in a process of the test's own, so the host's start touches nothing else.
    /// </summary>
    internal class Installation
    {
        /// <summary>
        /// Data folder of the calls the tests make in their own process.
        /// </summary>
        internal static readonly string InProcessData = Path.Combine(Path.GetTempPath(), "integradorcore-tests-" + Guid.NewGuid().ToString("N"));

        static Installation()
        {
            Environment.SetEnvironmentVariable("IntegradorDataDir", InProcessData);
        }

        internal readonly string Root = Path.Combine(Path.GetTempPath(), "integradorcore-install-" + Guid.NewGuid().ToString("N"));
        internal string App => Path.Combine(Root, "app");
        internal string Data => Path.Combine(Root, "data");
        internal string Input => Path.Combine(Root, "in");
        internal string Output => Path.Combine(Root, "out");
        internal string SettingsFile => App + "71021";

        internal Installation()
        {
            Directory.CreateDirectory(App);
            Directory.CreateDirectory(Input);
            Directory.CreateDirectory(Output);
            string bin = Path.GetDirectoryName(typeof(Installation).Assembly.Location);
            foreach (string file in Directory.GetFiles(bin).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe") || f.EndsWith(".json") || f.EndsWith(".config")))
                File.Copy(file, Path.Combine(App, Path.GetFileName(file)));
        }

        internal void WriteSettings(string cnpj)
        {
            File.WriteAllText(SettingsFile, "{\"ie\":\"111\",\"cnpj\":\"" + cnpj + "\",\"cnpjSh\":\"222\",\"LinuxKey\":\"hash\",\"nomeAc\":\"AC\",\"acFile\":\"ac\",\"inputFolder\":\"" + Input + "\",\"outputFolder\":\"" + Output + "\"}");
        }

        /// <summary>
        /// Starts the example host with the given commands; it stays up until its input is closed.
        /// </summary>
        internal Process Start(params string[] commands)
        {
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { Path.Combine(App, "host.exe") }.Concat(commands).Select(c => "\"" + c.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.EnvironmentVariables["IntegradorDataDir"] = Data;
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(start);
        }

        /// <summary>
        /// Runs the example host with the given commands and its input closed; the printed lines.
        /// </summary>
        internal List<string> Run(params string[] commands)
        {
            using (var host = Start(commands))
            {
                host.StandardInput.Close();
                string output = host.StandardOutput.ReadToEnd();
                Xunit.Assert.True(host.WaitForExit(60000), "host did not end");
                return output.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
        }

        /// <summary>
        /// Calls Startup.Invoke in this process, the way the host does.
        /// </summary>
        internal static object Invoke(string method, params object[] parameters)
        {
            IDictionary<string, object> input = new ExpandoObject();
            input["4238"] = method;
            input["Parameters"] = parameters;
            return new Startup().Invoke(input).Result;
        }

        internal static Exception ExceptionOf(object result)
        {
            return result?.GetType().GetProperty("Exception")?.GetValue(result) as Exception;
        }
    }
}
