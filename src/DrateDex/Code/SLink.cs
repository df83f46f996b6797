using System;
using System.IO;
using System.Text;

namespace DrateDex.Code
{
    class SLink
    {
        private const int HasLinkTargetIDList = 0x1;
        private const int HasLinkInfo = 0x2;
        private const int VolumeIDAndLocalBasePath = 0x1;

        /// <summary>
        /// Returns the target path that a shortcut file holds, read from the file itself (the Shell
        /// Link format's LinkInfo: the local base path followed by the common path suffix). Returns
        /// "" when the file holds no local target or can't be read.
        /// </summary>
        public static string ResolveShortcut(string aFileName)
        {
            try
            {
                byte[] data = File.ReadAllBytes(aFileName);
                // The header is 76 bytes long, and its flags follow the header size and the CLSID.
                int flags = BitConverter.ToInt32(data, 20);
                int pos = 76;
                if ((flags & HasLinkTargetIDList) != 0)
                    pos += 2 + BitConverter.ToUInt16(data, pos);
                if ((flags & HasLinkInfo) == 0)
                    return "";
                // LinkInfo: size, header size, flags, then the offsets from its start.
                if ((BitConverter.ToInt32(data, pos + 8) & VolumeIDAndLocalBasePath) == 0)
                    return "";
                return ReadString(data, pos + BitConverter.ToInt32(data, pos + 16))
                    + ReadString(data, pos + BitConverter.ToInt32(data, pos + 24));
            }
            catch (Exception)
            {
                return "";
            }
        }

        // A null-terminated string in the system code page; one with no end throws.
        private static string ReadString(byte[] data, int start)
        {
            int end = Array.IndexOf(data, (byte)0, start);
            return Encoding.Default.GetString(data, start, end - start);
        }
    }
}
