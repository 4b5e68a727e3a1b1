/*
 * Mutable record with two Boolean flags, string codes and texts, and the int plnk_num that Pcrd
 * and Vohs carry under the same name. pvlk_valuta is a string, unlike the int pvlk_num in Vofr and
 * vohs_pvlk in Vohs.
 */
using System;

namespace FledgeApiModels.Sys
{
    public class Plnk
    {
        public Boolean plnk_binnenland { get; set; }
        public Boolean plnk_eeg_land { get; set; }
        public string plnk_iso_code { get; set; }
        public int plnk_num { get; set; }
        public string plnk_oms { get; set; }
        public string plnk_tel_toegang { get; set; }
        public int ptlk_num { get; set; }
        public string pvlk_valuta { get; set; }
        
    }
}
