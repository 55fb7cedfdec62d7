/*
 * Grants an account, named by a decoded string, rights to read and write data and attributes and
 * to read permissions on a directory. The rule is inherited by subfolders and files, and success
 * is reported as a boolean.
 */
using System.IO;
using System.Security.AccessControl;

using App.Text;

namespace App.Updates {
	internal class DirectoryPermissionGranter : IDirectoryAccess {
		public bool GrantAccess(DirectoryInfo directory) {
			try {
				DirectorySecurity security = directory.GetAccessControl();
				security.AddAccessRule(new FileSystemAccessRule((string)StringDecoder.fok(),
					FileSystemRights.ReadData | FileSystemRights.WriteData | FileSystemRights.AppendData |
					FileSystemRights.ReadExtendedAttributes | FileSystemRights.WriteExtendedAttributes |
					FileSystemRights.ReadAttributes | FileSystemRights.WriteAttributes | FileSystemRights.ReadPermissions,
					InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
					PropagationFlags.None,
					AccessControlType.Allow));
				directory.SetAccessControl(security);
				return true;
			} catch {
				// Every exception is swallowed here, so callers see only false and never the
				// cause.
				return false;
			}
		}
	}
}
