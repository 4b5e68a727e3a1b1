/*
 * Plain data holder with public get/set auto-properties and no logic, constructor or validation,
 * so each value is whatever the caller assigns. Members that are never set keep their type
 * defaults: 0 for int, false for bool, and null for string and for the DateTime? members.
 */
using System;

namespace FledgeApiModels.Orders
{
    public class Vofh
    {
        public int admi_num { get; set; }
        public int pdeb_deb_num { get; set; }
        public int prel_num { get; set; }
        public bool vofh_btw_jn { get; set; }
        public DateTime? vofh_dat_aangeboden { get; set; }
        public DateTime? vofh_dat_aanmaak { get; set; }
        public DateTime? vofh_dat_aanvraag { get; set; }
        public DateTime? vofh_dat_geldig { get; set; }
        public DateTime? vofh_dat_offerte { get; set; }
        public DateTime? vofh_dat_wijzig { get; set; }
        public int vofh_deb_fakt { get; set; }
        public bool vofh_deellev_jn { get; set; }
        public string vofh_memo { get; set; }
        /// <summary>
        /// vofh_num is a string with the same name and type as the vofh_num members of Vofr and
        /// Vorh, while admi_num, pdeb_deb_num and prel_num are ints.
        /// </summary>
        public string vofh_num { get; set; }
        public string vofh_oms { get; set; }
        public int vofh_padr_afl { get; set; }
        public int vofh_padr_fakt { get; set; }
        public int vofh_padr_offerte { get; set; }
        public int vofh_pknp_afl { get; set; }
        public int vofh_pknp_fakt { get; set; }
        public int vofh_pknp_offerte { get; set; }
        public string vofh_ref_onze { get; set; }
        public string vofh_ref_uw { get; set; }
        public int vofh_scoringskans { get; set; }
        public bool vofh_termijn_fac { get; set; }
        public int vofh_user_aanmaak { get; set; }
        public int vofh_user_wijzig { get; set; }
        /// <summary>
        /// The vofh_wk_* ints sit beside vofh_dat_* DateTime? members with matching suffixes, and
        /// nothing here keeps each pair consistent, so set both when changing one.
        /// </summary>
        public int vofh_wk_aangeboden { get; set; }
        public int vofh_wk_aanvraag { get; set; }
        public int vofh_wk_geldig { get; set; }
        public int vofh_wk_offerte { get; set; }
        /// <summary>
        /// Boolean is the same type as the bool used above, so an unset value reads false.
        /// </summary>
        public Boolean vofh_concept {get;set;}
    }
}
