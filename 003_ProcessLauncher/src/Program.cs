/*
 * Takes a launch target from the first argument and, when a second argument names a process,
 * blocks until each instance found at that moment has exited before starting the target. No
 * arguments prints usage and returns; any exception is caught and only its message printed.
 */
using System;
using System.Diagnostics;

namespace ProcessLauncher
{
    public class Program
    {
        static void Main(string[] args)
        {
            try
            {
                string processToLaunch = null;
                string processToWaitFor = null;
                
                if (args == null || args.Length < 1)
                {
                    Console.WriteLine("Usage");
                    Console.WriteLine("ProcessLauncher ProcessToLaunch [ProcessToWaitFor]");
                    return;
                }

                processToLaunch = args[0];

                if (args.Length > 1)
                {
                    processToWaitFor = args[1];

                    // The name is matched without a ".exe" extension, and this list is a one-time
                    // snapshot, so later-started instances aren't awaited.
                    Process[] processes = Process.GetProcessesByName(processToWaitFor);
                    if (processes != null)
                    {
                        foreach (Process p in processes)
                        {
                            // Waits one process at a time with no timeout; the loop ends once the
                            // last one exits. HasExited is polled, as Mono's WaitForExit returns at
                            // once for a process it did not start.
                            while (!p.HasExited) System.Threading.Thread.Sleep(100);
                        }
                    }
                }

                Process.Start(processToLaunch);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
