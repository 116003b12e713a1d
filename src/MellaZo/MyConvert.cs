/*
 * Parses text into numbers using the invariant culture, so a dot is always the decimal separator.
 */
using System.Globalization;

namespace MellaZo
{
    /// <summary>
    /// 字符串转换
    /// </summary>
    public static class MyConvert
    {
        public static int StringToInt(this string str)
        {
            int res;
            // Text that does not parse, including null or "12.5", leaves res at 0, so the method
            // returns 0 instead of throwing.
            int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out res);
            return res;
        }

        public static float StringToFloat(this string str)
        {
            float res;
            float.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out res);
            return res;
        }
    }
}
