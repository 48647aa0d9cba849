/*
 * Keeps process-wide settings in static fields, so every instance and caller shares them; until
 * setConfigValue runs, they hold type defaults.
 */
namespace HoroCommon
{
    internal class ConfigValue
    {
        internal static string dashaStartType;
        internal static double yearValue;
        internal static int dasStValue;
        internal static int dasEndValue;
        internal static string ayanaType;
        internal static double uDAyanaValue;
        internal static string avType;
        internal static string langCode;
        internal static string products;        

        /// <summary>
        /// Although this is an instance method, it writes statics; uDAyanaValue, langCode and
        /// products are left unchanged.
        /// </summary>
        internal void setConfigValue()
        {
            dashaStartType = "UD";
            yearValue = 365.25;
            dasStValue = 0;
            dasEndValue = 100;
            ayanaType = "LH";
            avType = "BP";
        }
    }
}
