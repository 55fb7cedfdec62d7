using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// Keeps the user-defined PIDs: one XML file each (extension PidFileExtension) in the folder
    /// given to Initialize. Until Initialize runs the PIDs live in memory only.
    /// </summary>
    public static class UserPIDManager
    {
        public const string PidFileExtension = "upid";

        private const string RootElementName = "UserPID";

        private static readonly object pidsLock = new object();
        private static readonly List<UserPID> pids = new List<UserPID>();
        private static string directory;

        /// <summary>
        /// Reads every user PID file of the folder (created when missing).
        /// </summary>
        public static void Initialize(string userPIDDirectory)
        {
            lock (pidsLock)
            {
                directory = userPIDDirectory;
                pids.Clear();
                if (string.IsNullOrEmpty(directory))
                {
                    return;
                }
                Directory.CreateDirectory(directory);
                foreach (string file in Directory.GetFiles(directory, "*." + PidFileExtension))
                {
                    UserPID pid = Load(file);
                    if (pid != null)
                    {
                        pids.Add(pid);
                    }
                }
            }
        }

        public static UserPID[] GetPIDs()
        {
            lock (pidsLock)
            {
                return pids.ToArray();
            }
        }

        /// <summary>
        /// One more than the highest number in use (user PIDs count from 1).
        /// </summary>
        public static int GetNextAvailableUserPIDNumber()
        {
            lock (pidsLock)
            {
                return pids.Count == 0 ? 1 : pids.Max(pid => GetUserNumber(pid)) + 1;
            }
        }

        public static bool DoesNameExist(string name)
        {
            return GetPIDByName(name) != null;
        }

        public static bool DoesNameManufacturerExist(string name, string manufacturer)
        {
            lock (pidsLock)
            {
                return pids.OfType<AdvancedUserPID>().Any(pid =>
                    string.Equals(pid.Name, name, StringComparison.CurrentCultureIgnoreCase) &&
                    string.Equals(pid.Manufacturer, manufacturer ?? string.Empty, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        public static UserPID GetPIDByName(string name)
        {
            lock (pidsLock)
            {
                return pids.FirstOrDefault(pid => string.Equals(pid.Name, name, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        /// <summary>
        /// The kept PID that stands for the same one: the same UniqueId, or else the same kind,
        /// name and (for advanced PIDs) manufacturer. Null when there is none.
        /// </summary>
        public static UserPID GetMatchingPID(UserPID other)
        {
            if (other == null)
            {
                return null;
            }
            lock (pidsLock)
            {
                UserPID match = pids.FirstOrDefault(pid => pid.UniqueId.Equals(other.UniqueId));
                if (match != null)
                {
                    return match;
                }
                return pids.FirstOrDefault(pid => pid.GetType() == other.GetType()
                    && string.Equals(pid.Name, other.Name, StringComparison.CurrentCultureIgnoreCase)
                    && (!(pid is AdvancedUserPID) || string.Equals(((AdvancedUserPID)pid).Manufacturer, ((AdvancedUserPID)other).Manufacturer, StringComparison.CurrentCultureIgnoreCase)));
            }
        }

        public static bool IsUserPIDUnique(UserPID pid)
        {
            return GetMatchingPID(pid) == null;
        }

        /// <summary>
        /// Keeps the PID and saves its file.
        /// </summary>
        public static void AddUserDefinedPID(UserPID pid)
        {
            if (pid == null)
            {
                throw new ArgumentNullException("pid");
            }
            lock (pidsLock)
            {
                if (!pids.Contains(pid))
                {
                    pids.Add(pid);
                }
            }
            Save(pid);
        }

        /// <summary>
        /// Forgets the PID and deletes its file.
        /// </summary>
        public static void RemoveUserDefinedPID(UserPID pid)
        {
            lock (pidsLock)
            {
                pids.Remove(pid);
                string file = GetFileName(pid);
                if (file != null && File.Exists(file))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Writes the PID's file in the user PID folder (nothing before Initialize).
        /// </summary>
        public static void Save(UserPID pid)
        {
            string file = GetFileName(pid);
            if (file != null)
            {
                Write(pid, file);
            }
        }

        /// <summary>
        /// Writes the PID's file into another folder, named after the PID.
        /// </summary>
        public static void ExportUserDefinedPID(UserPID pid, string folder)
        {
            string name = new string(pid.Name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
            Write(pid, Path.Combine(folder, name + "." + PidFileExtension));
        }

        /// <summary>
        /// Reads a user PID file; null when the file holds no user PID.
        /// </summary>
        public static UserPID Load(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            XmlNode root = document[RootElementName];
            return root == null ? null : UserPID.ReadDefinition(root);
        }

        private static void Write(UserPID pid, string fileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 };
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
            {
                writer.WriteStartElement(RootElementName);
                pid.WriteDefinition(writer);
                writer.WriteEndElement();
            }
        }

        private static string GetFileName(UserPID pid)
        {
            if (string.IsNullOrEmpty(directory))
            {
                return null;
            }
            return Path.Combine(directory, pid.UniqueId + "." + PidFileExtension);
        }

        private static int GetUserNumber(UserPID pid)
        {
            AdvancedUserPID advanced = pid as AdvancedUserPID;
            return advanced != null ? advanced.UserNumber : PID.ParseHex(pid.Identifier);
        }
    }
}
