using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Com.HP.App.HPTools
{
    /// <summary>
    /// Operating-system helpers.
    /// </summary>
    public static class OSUtils
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int chmod(string path, uint mode);

        /// <summary>
        /// Creates the directory (with any missing parents) and gives every user full access to
        /// it: an access rule for Everyone on Windows, mode 0777 elsewhere.
        /// </summary>
        public static void SetEveryoneFullAccessDirectorySecurity(string path)
        {
            DirectoryInfo directory = Directory.CreateDirectory(path);
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                chmod(directory.FullName, Convert.ToUInt32("777", 8));
                return;
            }
            DirectorySecurity security = directory.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None, AccessControlType.Allow));
            directory.SetAccessControl(security);
        }

        /// <summary>
        /// Creates the file if it does not exist and gives every user full access to it: an
        /// access rule for Everyone on Windows, mode 0666 elsewhere.
        /// </summary>
        public static void SetEveryoneFullAccessFileSecurity(string path)
        {
            if (!File.Exists(path))
            {
                File.Create(path).Close();
            }
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                chmod(Path.GetFullPath(path), Convert.ToUInt32("666", 8));
                return;
            }
            FileSecurity security = File.GetAccessControl(path);
            security.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, AccessControlType.Allow));
            File.SetAccessControl(path, security);
        }
    }
}
