using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace WelmeBex.Tests
{
    public class ConsoleProgramsTests
    {
        static string RunMain(string assembly, params string[] args)
        {
            var output = new StringWriter();
            var previous = Console.Out;
            Console.SetOut(output);
            try
            {
                Assembly.Load(assembly).GetType(assembly + ".Program")
                    .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                    .Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(previous);
            }
            return output.ToString();
        }

        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "wbx-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ProcessLauncherWithoutArgumentsPrintsUsage()
        {
            Assert.Contains("ProcessLauncher ProcessToLaunch [ProcessToWaitFor]", RunMain("ProcessLauncher"));
        }

        [Fact]
        public void ProcessLauncherWaitsForTheNamedProcessesThenStartsTheTarget()
        {
            string folder = NewFolder();
            string waiter = Path.Combine(folder, "wbxwait");
            File.Copy("/bin/sleep", waiter);
            string marker = Path.Combine(folder, "started");
            string target = Path.Combine(folder, "target.sh");
            File.WriteAllText(target, "#!/bin/sh\ntouch '" + marker + "'\n");
            Process.Start("chmod", "+x '" + target + "'").WaitForExit();
            // Started through a shell, so the process to wait for is not one this runtime started.
            var clock = Stopwatch.StartNew();
            Process.Start("/bin/sh", "-c \"'" + waiter + "' 3 &\"").WaitForExit();
            while (Process.GetProcessesByName("wbxwait").Length == 0) System.Threading.Thread.Sleep(20);

            RunMain("ProcessLauncher", target, "wbxwait");

            Assert.True(clock.Elapsed.TotalSeconds > 2.5, "returned after " + clock.Elapsed);
            for (int i = 0; i < 50 && !File.Exists(marker); i++) System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void NGennerRunsNgenForEachAssemblyOfTheFolder()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "a.dll"), "");
            File.WriteAllText(Path.Combine(folder, "NGenner.exe"), "");

            string text = RunMain("NGenner", folder, "-r");

            Assert.Contains("Running ngen. (delete=true)", text);
            Assert.Contains("NGen: a.dll", text);
            Assert.DoesNotContain("NGen: NGenner.exe", text);
            Assert.DoesNotContain("Ngen error", text);
            Assert.Contains("NGen Completed", text);
        }

        [Fact]
        public void InstallationHelperCreatesTheSharedFolderAndSetsTlsOnlyOnWindows7()
        {
            string name = "wbx-" + Guid.NewGuid().ToString("N");
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), name);
            RunMain("InstallationHelper", "/p", name);
            Assert.True(Directory.Exists(folder));
            Directory.Delete(folder);

            const string client = "SYSTEM\\CurrentControlSet\\Control\\SecurityProviders\\SCHANNEL\\Protocols\\TLS 1.2\\Client";
            Version os = Environment.OSVersion.Version;
            RunMain("InstallationHelper", "/r");
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(client))
            {
                Assert.Equal(os.Major == 6 && os.Minor == 1, key != null && Equals(key.GetValue("DisabledByDefault"), 0));
            }
        }
    }
}
