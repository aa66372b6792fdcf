/*
 * Checks that the current user and all /dev/bpf* device files belong to the access_bpf group. It
 * can also launch the ChmodBPF.pkg installer with the open command and return a task that
 * completes when that process exits.
 */
using System;
using System.IO;
using System.Linq;

namespace ControllerService
{
    public static class BpfChecker
    {
        public static Boolean IsInstalled()
        {
            // A user outside access_bpf is reported as not installed without the device files
            // being examined.
            Boolean accessBpfGroup = UnixFileInfo.GetCurrentUserGroups().Contains("access_bpf");
            if (!accessBpfGroup)
            {
                return false;
            }

            var directoryInfo = new DirectoryInfo("/dev");
            var bpfFiles = directoryInfo.GetFiles("bpf*");
            // Starting from Length > 0 makes an empty bpf* listing count as not installed; the &=
            // in the loop then stays false once any device has a group other than access_bpf.
            bool allBpfAccessible = bpfFiles.Length > 0;
            foreach (var f in bpfFiles)
            {
                var groupId = UnixFileInfo.GetFileGroup(f.FullName);

                allBpfAccessible &= "access_bpf".Equals(UnixFileInfo.GetGroupName(groupId));
            }

            return allBpfAccessible;
        }

        public static System.Threading.Tasks.Task InstallBPF()
        {
            var packageInstaller = "ChmodBPF.pkg";
            var devSetupDir = AppContext.BaseDirectory;

            var installerDir = devSetupDir;
            // The package is looked for next to the executable first and otherwise in ../Resources
            // relative to it; that second directory is used without checking that the file exists
            // there.
            if (!File.Exists(Path.Join(devSetupDir, packageInstaller)))
            {
                installerDir = Path.Combine(devSetupDir, Path.Join("..", "Resources"));
            }

            var startInfo = new System.Diagnostics.ProcessStartInfo("open")
            {
                Arguments = $"-W {packageInstaller}",
                WorkingDirectory = installerDir,
                UseShellExecute = false
            };

            // When Process.Start returns null, a completed task is returned, so callers can always
            // await the result.
            return System.Diagnostics.Process.Start(startInfo)?.WaitForExitAsync() ?? System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
