/*
 * Parses the command line for a target folder and a removal switch, then runs the runtime's
 * ngen.exe once for each .dll and .exe in that folder, either creating a native image or, with the
 * switch, deleting it. Main collects these settings and passes them to runNGen. runNGen reuses a
 * single Process object, changing only its arguments between runs and waiting for each run to exit
 * before starting the next. Every step and every caught error is written to the console.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Policy;

namespace NGenner
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                // By default native images are created, and the target is the working directory.
                bool delete = false;
                string path = Environment.CurrentDirectory;
                foreach (string arg in args)
                {
                    string argument = arg.ToLower();
                    // Any argument beginning with -r, in any case, selects deletion. Every other
                    // argument replaces the path, so the last non-flag argument wins.
                    if (argument.StartsWith("-r"))
                    {
                        delete = true;
                    }
                    else
                    {
                        path = arg.Trim('\"');
                    }
                }
                logStatus(string.Format("Running ngen. (delete={0})", delete.ToString().ToLower()));
                logStatus(string.Format("Path = {0}", path));
                runNGen(path, delete);
                logStatus("Done");

            }
            catch (Exception err)
            {
                logStatus(err.Message);
                logStatus(err.StackTrace);
            }
        }

        private static void logStatus(string message)
        {
            Console.WriteLine(message);
        }

        private static void runNGen(string path, bool delete)
        {

            DirectoryInfo dir = new DirectoryInfo(path);
            // A missing folder does nothing, and only the surrounding log lines appear.
            if (dir.Exists)
            {
                List<FileInfo> files = new List<FileInfo>();
                files.AddRange(dir.GetFiles("*.dll"));
                files.AddRange(dir.GetFiles("*.exe"));

                // This is the ngen.exe that ships with the runtime this process is running on.
                string ngenPath = Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), "ngen.exe");

                if (files.Count > 0)
                {
                    logStatus("Running NGen");

                    Process proc = new Process();
                    proc.StartInfo.FileName = ngenPath;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.StartInfo.UseShellExecute = false;

                    foreach (FileInfo file in files)
                    {
                        // Skips the tool's own executable by name, compared case-insensitively.
                        if (!file.Name.ToLower().Equals("ngenner.exe"))
                        {
                            logStatus(string.Format("NGen: {0}", file.Name));

                            if (delete)
                            {
                                proc.StartInfo.Arguments = string.Format(" /delete \"{0}\"", file.FullName);
                            }
                            else
                            {
                                proc.StartInfo.Arguments = string.Format("\"{0}\"", file.FullName);
                            }

                            try
                            {
                                proc.Start();
                                // Output is drained and discarded before WaitForExit, so a full
                                // redirect buffer cannot stall ngen while this process waits.
                                proc.StandardOutput.ReadToEnd();
                                proc.WaitForExit();
                            }
                            catch (Exception ngenErr)
                            {
                                // A failure on one file is logged, and the loop continues with the
                                // next file.
                                logStatus(string.Format("Ngen error: {0}", ngenErr.Message));
                            }
                        }
                    }
                    logStatus("NGen Completed");
                }
            }
        }
    }
}
