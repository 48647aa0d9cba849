/*
 * Holds three static path strings; since they are neither const nor readonly, any code in the
 * assembly can reassign them.
 */
using System;

namespace HoroCommon
{
    internal class HoroConfig
    {
        internal static String UserDataPath = "Userdata";      
        internal static String sysDataPath = "sysData";
        internal static string DLLDataPath = "DLL";       
    }
}
