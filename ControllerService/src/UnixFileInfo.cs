using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ControllerService
{
    /// <summary>
    /// Thin libc wrappers for file and group lookups. Each libc failure is turned into an
    /// InvalidOperationException carrying the strerror text.
    /// </summary>
    public class UnixFileInfo
    {
        [DllImport("libc", EntryPoint = "getuid")]
        private static extern uint getuid();

        /// <summary>
        /// The field order and sizes must match the platform's libc stat layout, because stat
        /// writes straight into this struct. A mismatch shifts st_gid. This is the 64-bit inode
        /// layout, which the stat entry points below fill on both x64 and arm64.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Stat
        {
            public int st_dev;       // ID of device containing file
            public ushort st_mode;   // File type and mode
            public ushort st_nlink;  // Number of hard links
            public ulong st_ino;     // Inode number
            public uint st_uid;      // User ID of owner
            public uint st_gid;      // Group ID of owner
            public int st_rdev;      // Device ID (if special file)
            public long st_atime;    // Time of last access
            public long st_atimensec; // Time of last access (nanoseconds)
            public long st_mtime;    // Time of last modification
            public long st_mtimensec; // Time of last modification (nanoseconds)
            public long st_ctime;    // Time of last status change
            public long st_ctimensec; // Time of last status change (nanoseconds)
            public long st_birthtime; // Time of file creation
            public long st_birthtimensec; // Time of file creation
            public long st_size;     // Total size in bytes
            public long st_blocks;   // Number of 512B blocks allocated
            public int st_blksize;   // Block size for filesystem I/O
            public uint st_flags;    // User defined flags for file
            public uint st_gen;      // File generation number
            public int st_lspare;    // Reserved
            public long st_qspare0;  // Reserved
            public long st_qspare1;  // Reserved
        }

        /// <summary>
        /// Only gr_name is read. The struct lives in libc memory, so the name is copied out at
        /// once.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Group
        {
            public nint gr_name;
            public nint gr_passwd;
            public uint gr_gid;
            public nint gr_mem;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int getgroups(int size, uint[] list);

        [DllImport("libc", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int stat(string path, out Stat buf);

        // On x64 the plain stat entry point fills the older 32-bit inode layout.
        [DllImport("libc", EntryPoint = "stat$INODE64", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int stat64(string path, out Stat buf);

        [DllImport("libc", SetLastError = true)]
        private static extern nint getgrgid(uint gid);

        [DllImport("libc")]
        private static extern nint strerror(int errnum);

        public static int GetFileGroup(string path)
        {
            // stat returns 0 on success. SetLastError = true is what lets GetLastWin32Error return
            // the errno.
            var res = RuntimeInformation.ProcessArchitecture == Architecture.X64 ? stat64(path, out var statbuf) : stat(path, out statbuf);
            if (res != 0)
            {
                var errnoMsg = Marshal.PtrToStringAnsi(strerror(Marshal.GetLastWin32Error()));
                throw new InvalidOperationException($"Failed to get file info: {errnoMsg}");
            }
            return (int)statbuf.st_gid;
        }

        public static string GetGroupName(int gid)
        {
            // A zero pointer means either no such group or an error. The returned record may be
            // overwritten by the next getgrgid call.
            var groupPtr = getgrgid((uint)gid);
            if (groupPtr == nint.Zero)
            {
                var errnoMsg = Marshal.PtrToStringAnsi(strerror(Marshal.GetLastWin32Error()));
                throw new InvalidOperationException($"Failed to get group info: {errnoMsg}");
            }
            var group = Marshal.PtrToStructure<Group>(groupPtr);
            return Marshal.PtrToStringAnsi(group.gr_name)!;
        }

        public static List<string> GetCurrentUserGroups()
        {
            // With size 0, getgroups only returns the count and writes nothing to the list.
            var groupCount = getgroups(0, null!);
            if (groupCount < 0)
            {
                var errnoMsg = Marshal.PtrToStringAnsi(strerror(Marshal.GetLastWin32Error()));
                throw new InvalidOperationException($"Failed to get number of groups: {errnoMsg}");
            }

            var groups = new uint[groupCount];
            if (getgroups(groupCount, groups) < 0)
            {
                var errnoMsg = Marshal.PtrToStringAnsi(strerror(Marshal.GetLastWin32Error()));
                throw new InvalidOperationException($"Failed to get groups: {errnoMsg}");
            }

            var groupList = new List<string>();
            foreach (var gid in groups)
            {
                // Unlike GetGroupName, a gid with no group entry or an empty name is skipped
                // silently. The list can therefore be shorter than the gid count, or even empty.
                var groupPtr = getgrgid(gid);
                if (groupPtr == nint.Zero)
                {
                    continue;
                }

                var group = Marshal.PtrToStructure<Group>(groupPtr);
                if (Marshal.PtrToStringAnsi(group.gr_name) is string groupName && !string.IsNullOrEmpty(groupName))
                {
                    groupList.Add(groupName);
                }
            }

            return groupList;
        }
    }
}
