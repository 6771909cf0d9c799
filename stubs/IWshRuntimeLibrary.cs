// Stand-in for the Windows Script Host object model (the COM library IWshRuntimeLibrary), which
// no package registry serves. It has only the members that Tool calls: WshShell.CreateShortcut
// reads a .lnk file by the Shell Link binary format into TargetPath, Arguments and
// WorkingDirectory. A link with no local path (such as a Store-app link) gives an empty TargetPath.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; }
        string Arguments { get; }
        string WorkingDirectory { get; }
    }

    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new ShellLink(File.ReadAllBytes(pathLink));
        }
    }

    internal class ShellLink : IWshShortcut
    {
        const int HasLinkTargetIDList = 0x1, HasLinkInfo = 0x2, HasName = 0x4, HasRelativePath = 0x8,
            HasWorkingDir = 0x10, HasArguments = 0x20, IsUnicode = 0x80;

        public string TargetPath { get; } = "";
        public string Arguments { get; } = "";
        public string WorkingDirectory { get; } = "";

        public ShellLink(byte[] data)
        {
            if (data.Length < 0x4C || BitConverter.ToInt32(data, 0) != 0x4C)
                throw new InvalidDataException("Not a shell link file.");
            int flags = BitConverter.ToInt32(data, 0x14);
            int pos = 0x4C;
            if ((flags & HasLinkTargetIDList) != 0)
                pos += 2 + BitConverter.ToUInt16(data, pos);
            if ((flags & HasLinkInfo) != 0)
            {
                // LinkInfoFlags bit 1: VolumeIDAndLocalBasePath.
                if ((BitConverter.ToInt32(data, pos + 8) & 1) != 0)
                    TargetPath = AnsiZ(data, pos + BitConverter.ToInt32(data, pos + 16))
                        + AnsiZ(data, pos + BitConverter.ToInt32(data, pos + 24));
                pos += BitConverter.ToInt32(data, pos);
            }
            bool unicode = (flags & IsUnicode) != 0;
            // StringData comes in this order, each string only when its flag is set.
            foreach (int flag in new[] { HasName, HasRelativePath, HasWorkingDir, HasArguments })
            {
                if ((flags & flag) == 0)
                    continue;
                int count = BitConverter.ToUInt16(data, pos);
                int bytes = unicode ? count * 2 : count;
                string s = (unicode ? Encoding.Unicode : Encoding.Default).GetString(data, pos + 2, bytes);
                pos += 2 + bytes;
                if (flag == HasWorkingDir) WorkingDirectory = s;
                if (flag == HasArguments) Arguments = s;
            }
        }

        static string AnsiZ(byte[] data, int start)
        {
            int end = Array.IndexOf(data, (byte)0, start);
            return Encoding.Default.GetString(data, start, end - start);
        }
    }
}
