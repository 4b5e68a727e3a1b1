/*
 * Inis is four plain string members, all null until set, and InisCacheEntry inherits them and adds
 * a timestamp.
 */
using System;

namespace FledgeApiModels.Sys
{
    public class Inis
    {
        public string gebr_code { get; set; }
        public string inis_sectie { get; set; }
        public string inis_entry { get; set; }
        public string inis_waarde { get; set; }
    }
    public class InisCacheEntry : Inis
    {
        /// <summary>
        /// Non-nullable, so an unset timestamp reads DateTime.MinValue rather than null.
        /// </summary>
        public DateTime timestamp { get; set; }
    }
}
