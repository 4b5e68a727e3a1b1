using System.Text.RegularExpressions;

namespace OutlookConnect.Common
{
    public static class StringExtensions
    {
        /// <summary>
        /// Terminalserver: \\tsclient\C\map wordt C:\map. Andere paden blijven ongewijzigd.
        /// </summary>
        public static string ConvertTsClientUNCToLocal(this string path)
        {
            return Regex.Replace(path, @"^\\\\tsclient\\([a-z])(?=\\|$)", "$1:", RegexOptions.IgnoreCase);
        }
    }
}
