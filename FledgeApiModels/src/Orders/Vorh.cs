/*
 * Mutable record in the same style as Vofh: admi_num and pdeb_deb_num ints, a string vofh_num with
 * the same name and type as Vofh's, and vorh_* dates, address and contact numbers, references and
 * users. It holds no logic, so each member reads its type default until it is assigned.
 */
using System;

namespace FledgeApiModels.Orders
{
    public class Vorh
    {
        public int admi_num { get; set; }
        public int pdeb_deb_num { get; set; }
        public string vofh_num { get; set; }
        /// <summary>
        /// vorh_afgesloten and the other bools read false when unset, so unset and an explicit
        /// false look the same.
        /// </summary>
        public bool vorh_afgesloten { get; set; }
        public bool vorh_btw_jn { get; set; }
        public DateTime? vorh_dat_aanmaak { get; set; }
        public DateTime? vorh_dat_ltst_fakt { get; set; }
        public DateTime? vorh_dat_ltst_lev { get; set; }
        public DateTime? vorh_dat_order { get; set; }
        public DateTime? vorh_dat_plan { get; set; }
        public DateTime? vorh_dat_wijzig { get; set; }
        public int vorh_deb_fakt { get; set; }
        public string vorh_memo { get; set; }
        public string vorh_memo_productie { get; set; }
        public string vorh_num { get; set; }
        public string vorh_oms { get; set; }
        public int vorh_padr_afl { get; set; }
        public int vorh_padr_fakt { get; set; }
        public int vorh_padr_opdr { get; set; }
        public int vorh_pknp_afl { get; set; }
        public int vorh_pknp_fakt { get; set; }
        public int vorh_pknp_opdr { get; set; }
        public string vorh_ref_onze { get; set; }
        public string vorh_ref_uw { get; set; }
        public bool vorh_termijn_fac { get; set; }
        public int vorh_user_aanmaak { get; set; }
        public int vorh_user_wijzig { get; set; }
        /// <summary>
        /// Unlike Vofh, this record has a decimal vorh_winstmarge, which reads 0 when unset.
        /// </summary>
        public decimal vorh_winstmarge { get; set; }
        public int vorh_wk_order { get; set; }
        public int vorh_wk_plan { get; set; }
    }
}
