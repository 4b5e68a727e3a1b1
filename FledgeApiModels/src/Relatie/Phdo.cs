/*
 * Mutable record carrying phda_callnr, an int with the same name and type as in Phda, together
 * with its own phdo_num, texts, a nullable date and int members; it has no logic.
 */
using System;

namespace FledgeApiModels.Relatie
{
    public class Phdo
    {
        public int gebr_num { get; set; }
        public int phda_callnr { get; set; }
        public int phdo_bron { get; set; }
        public DateTime? phdo_dat_uit { get; set; }
        public string phdo_memo { get; set; }
        public string phdo_memo_extern { get; set; }
        public int phdo_num { get; set; }
        public int phdo_tijd_best { get; set; }
        public int phdo_tijd_uit { get; set; }
        public bool phdo_zichtbaar { get; set; }
    }
}
