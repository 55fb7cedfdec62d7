using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

namespace InstallationHelper
{
    class Program
    { 
        static void Main(string[] args)
        {           
            if (args.Length > 0)
            {
                // primary function: Create folder and give everyone read/write access to it
                if (args[0] == "/p")
                {
                    // Any failure, such as a denied permission change, is written out and
                    // reported through a non-zero exit code.
                    try
                    {
                        // Without a folder name after /p nothing happens.
                        if (args.Length > 1)
                        {
                            var s = args[1];

                            string winAppData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), s);

                            CreateFolderAndGiveEveryoneReadWriteAccess(winAppData);
                        }
                    }
                    catch (PlatformNotSupportedException)
                    {
                        // Access rules can't be set here (Mono): the folder is made and the rule skipped.
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        Environment.ExitCode = 1;
                    }
                }

                // set the DisabledByDefault registry key to false
                if (args[0] == "/r")
                {
                    try
                    {
                        // first, check if the os is windows 7 -- if not, skip this part
                        var os = Environment.OSVersion.Version;
                        // Version 6.1 is the Windows 7 kernel version, so the registry change is
                        // made only on that release; other versions are left untouched.
                        if (os.Major == 6 && os.Minor == 1)
                        {
                            // combine into one RegistryKey instance
                            RegistryKey secureProtocols = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\SecurityProviders\\SCHANNEL\\Protocols\\TLS 1.2\\Client", true) ??
                                                          Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SYSTEM\\CurrentControlSet\\Control\\SecurityProviders\\SCHANNEL\\Protocols\\TLS 1.2\\Client", true);

                            // A DWORD value of 0 makes TLS 1.2 available to clients by default
                            // instead of only on request.
                            secureProtocols.SetValue("DisabledByDefault", 0, RegistryValueKind.DWord);
                            secureProtocols.Close();
                        }

                    }
                    catch(Exception e)
                    {
                        Console.WriteLine(e.ToString());
                    }
                }
            }
        }

        static void CreateFolderAndGiveEveryoneReadWriteAccess(string folderPath)
        {
            // create directory set
            DirectoryInfo info = new DirectoryInfo(folderPath);

            // An existing folder is kept and only gains the extra rule.
            if (!info.Exists)
            {
                info.Create();
            }

            // grant permissions
            var ds = info.GetAccessControl();

            // define the rule set to grant
            FileSystemAccessRule fsar = new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData | FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes | FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.Delete | FileSystemRights.ReadPermissions,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.None,
                AccessControlType.Allow
            );

            // grant the rule
            ds.AddAccessRule(fsar);

            // apply grant to directory
            info.SetAccessControl(ds);
        }
    }
}
