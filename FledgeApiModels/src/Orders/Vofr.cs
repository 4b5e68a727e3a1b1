/*
 * Mutable property bag with no behaviour, laid out like Vofh but with numeric quantity and price
 * members held as decimal. Its vofh_num is a string with the same name and type as Vofh.vofh_num,
 * and vofr_num is an int; Vohs carries the same string/int pair of types in vohs_vofh and
 * vohs_vofr.
 */
using System;

namespace FledgeApiModels.Orders
{
    public class Vofr
    {
        public int admi_num { get; set; }
        public int parg_num { get; set; }
        public string part_code { get; set; }
        public int pbtw_num { get; set; }
        public int pcrd_crd_num { get; set; }
        public int pobg_num { get; set; }
        public int pvlk_num { get; set; }
        public string vofh_num { get; set; }
        /// <summary>
        /// Non-nullable decimal, so an unset value reads 0 and cannot be told apart from an
        /// explicit zero; the same holds for every decimal member here.
        /// </summary>
        public decimal vofr_aantal { get; set; }
        /// <summary>
        /// The four vofr_afd_* flags are independent, and any combination is allowed, including the
        /// default of all false.
        /// </summary>
        public Boolean vofr_afd_aantal { get; set; }
        public Boolean vofr_afd_kode { get; set; }
        public Boolean vofr_afd_memo { get; set; }
        public Boolean vofr_afd_prijs { get; set; }
        public string vofr_bestelkode { get; set; }
        public DateTime? vofr_dat_aanmaak { get; set; }
        public DateTime? vofr_dat_offerte { get; set; }
        /// <summary>
        /// The dates are nullable and read null when unset, unlike the vofr_wk_* ints, which read
        /// 0.
        /// </summary>
        public DateTime? vofr_dat_planning { get; set; }
        public DateTime? vofr_dat_wijzig { get; set; }
        public int vofr_eenh_val { get; set; }
        public int vofr_funktie { get; set; }
        public decimal vofr_koers { get; set; }
        public decimal vofr_korting_1 { get; set; }
        public decimal vofr_kostprijs { get; set; }
        public string vofr_memo { get; set; }
        public string vofr_memo_1 { get; set; }
        public string vofr_memo_2 { get; set; }
        public int vofr_num { get; set; }
        public string vofr_oms_1 { get; set; }
        public string vofr_oms_2 { get; set; }
        public string vofr_oms_3 { get; set; }
        public string vofr_referentie { get; set; }
        /// <summary>
        /// Declared as int rather than bool, so values other than 0 and 1 can be stored.
        /// </summary>
        public int vofr_optioneel { get; set; }
        public int vofr_scoringskans { get; set; }
        public string vofr_teknr { get; set; }
        public int vofr_user_aanmaak { get; set; }
        public int vofr_user_wijzig { get; set; }
        /// <summary>
        /// Four separate sale price members, one for each mix of bruto or netto with lv or vv. None
        /// is computed from another or from vofr_koers here, so keep them in step when setting one.
        /// </summary>
        public decimal vofr_verkprijs_lv_bruto { get; set; }
        public decimal vofr_verkprijs_lv_netto { get; set; }
        public decimal vofr_verkprijs_vv_bruto { get; set; }
        public decimal vofr_verkprijs_vv_netto { get; set; }
        public int vofr_volgorde { get; set; }
        public decimal vofr_winstmarge { get; set; }
        public int vofr_wk_offerte { get; set; }
        public int vofr_wk_planning { get; set; }
    }
}
