/*
 * Reports the machine details sent to the server: an adapter hardware address read through the
 * Windows IP Helper API, the OS platform and version, and whether the device is a desktop rather
 * than Windows CE. Device type and release always return null.
 */
using System.Runtime.InteropServices;
using System;

namespace FENDANIA.Communication
{
    public static class SystemInfo
    {
        [DllImport("iphlpapi.dll", EntryPoint = "GetAdaptersInfo", SetLastError = true)]
        private static extern int GetAdaptersInfo(byte[] info, ref uint size);

        public static String MACAdress
        {
            get
            {
                try
                {
                    uint nSize = 0;
                    // The first call, with a null buffer, only reports the size needed in nSize;
                    // the second fills a buffer of that size.
                    GetAdaptersInfo(null, ref nSize);

                    byte[] byInfo = new byte[nSize];
                    int nReturn = GetAdaptersInfo(byInfo, ref nSize);
                    // A nonzero status or any exception yields an empty string rather than failing
                    // the caller.
                    if (nReturn == 0)
                    {
                        string sUID = "";

                        Int32 intLenMAC = BitConverter.ToInt32(byInfo, 400);  // 400 - adress of first adapter's variable with MAC adress length
                        // BitConverter.ToString formats the bytes as hyphen-separated hex pairs,
                        // e.g. 00-1A-2B-3C-4D-5E.
                        sUID = BitConverter.ToString(byInfo, 404, intLenMAC); // 404 - adress of first adapter's variable with MAC adress
                        return (sUID);
                    }
                    else
                    {
                        return ("");
                    }
                }
                catch
                {
                    return ("");
                }
            }
        }
        public static String OSType
        {
            // The platform enum name, such as Win32NT.
            get { return (Environment.OSVersion.Platform.ToString()); }
        }
        public static String OSRelease
        {
            get { return (Environment.OSVersion.Version.ToString()); }
        }
        public static String DeviceType
        {
            get { return (null); }
        }
        public static String DeviceRelease
        {
            get { return (null); }
        }
        /// <summary>
        /// A desktop PC rather than a handheld terminal (Windows CE).
        /// </summary>
        public static Boolean DesktopPC
        {
            get { return (Environment.OSVersion.Platform != PlatformID.WinCE); }
        }
    }
}
