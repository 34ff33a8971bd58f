using System;
using System.IO;
using Mono.Unix.Native;

namespace TelvaRia.Tools
{
    public class LinuxHelper
    {
        /// <summary>
        /// Determines whether this instance is linux os.
        /// </summary>
        /// <returns></returns>
        /// <remarks>http://www.mono-project.com/docs/getting-started/application-portability/</remarks>
        public static bool IsLinuxOs()
        {
            // The numbers 4, 6 and 128 are the PlatformID values the code treats as Unix-like
            // systems, which covers both current and older Mono runtimes.
            var p = (int)Environment.OSVersion.Platform;
            if ((p == 4) || (p == 6) || (p == 128))
                return true;
            return false;
        }

        public static void SetLinuxAllPermisionToFile(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                if (IsLinuxOs())
                {
                    // Failures such as a missing native library or a denied chmod are swallowed,
                    // so logging setup never fails over permissions.
                    try
                    {
                        // The file becomes readable, writable and executable by everyone (mode
                        // 0777).
                        Syscall.chmod(filePath,
                            FilePermissions.S_IRUSR | FilePermissions.S_IWUSR | FilePermissions.S_IXUSR |
                            FilePermissions.S_IRGRP | FilePermissions.S_IWGRP | FilePermissions.S_IXGRP |
                            FilePermissions.S_IROTH | FilePermissions.S_IWOTH | FilePermissions.S_IXOTH);
                    }
                    catch (Exception)
                    {
                    }
                }

            }
        }
    }
}
