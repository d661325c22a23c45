// Stand-ins for the two small helpers that the program calls from other libraries.
using System.Globalization;
using System.Text.RegularExpressions;

namespace odxLib.CEDA_ODXTYPES
{
    public static class DataUtils
    {
        /// <summary>
        /// The text as a number, read with the invariant culture.
        /// </summary>
        public static float StringToFloat(string AText)
        {
            return float.Parse(AText, NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }
}

namespace TSCommonObjs220
{
    public static class AppPT
    {
        /// <summary>
        /// The text as plain single-line text: each run of white space becomes one space, and the
        /// ends are trimmed.
        /// </summary>
        public static string qPTF(string AText)
        {
            return Regex.Replace(AText, @"\s+", " ").Trim();
        }
    }
}
