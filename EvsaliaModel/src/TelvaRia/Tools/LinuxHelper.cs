using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
            // Unix, MacOSX and 128 are the PlatformID values the code treats as Unix-like systems;
            // 128 is the one older Mono runtimes report.
            var p = (int)Environment.OSVersion.Platform;
            if ((p == (int)PlatformID.Unix) || (p == (int)PlatformID.MacOSX) || (p == 128))
                return true;
            return false;
        }

        /// <summary>
        /// Counts the processes whose command line runs the given program file. Under Mono every
        /// other managed program is named after the runtime, so its name cannot tell them apart.
        /// </summary>
        public static int CountProcessesRunning(string strFileName)
        {
            int nCount = 0;
            foreach (Process oProcess in Process.GetProcesses())
            {
                try
                {
                    if (File.ReadAllText($"/proc/{oProcess.Id}/cmdline").Split('\0').Any(a => Path.GetFileName(a) == strFileName))
                        nCount++;
                }
                catch (Exception)
                {
                }
            }
            return nCount;
        }

        public static void SetLinuxOwnerAndGroupPermissionToFile(string filePath)
        {
            if (!string.IsNullOrEmpty(filePath) && File.Exists(filePath))
            {
                if (IsLinuxOs())
                {
                    // Failures such as a missing native library or a denied chmod are swallowed,
                    // so neither logging nor database setup fails over permissions.
                    try
                    {
                        // The file becomes readable and writable by its owner and group, and by
                        // nobody else (mode 0660).
                        Syscall.chmod(filePath,
                            FilePermissions.S_IRUSR | FilePermissions.S_IWUSR |
                            FilePermissions.S_IRGRP | FilePermissions.S_IWGRP);
                    }
                    catch (Exception)
                    {
                    }
                }

            }
        }
    }
}
