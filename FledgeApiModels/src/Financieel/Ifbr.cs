/*
 * Holds one line record that shares the string ifbh_num field name with Ifbh. It also has its own
 * int ifbr_num and a mix of ifbr_* and ifcr_* fields. Both prices have _vv twins stored
 * independently, and all numeric fields default to 0 with no validation.
 */
using System;

namespace FledgeApiModels.Financieel
{
    public class Ifbr
    {
        public int admi_num { get; set; }
        public string handm_pgbo_rek_num { get; set; }
        /// <summary>
        /// A plain bool that defaults to false, so an unset record can't be told apart from one
        /// explicitly set to false.
        /// </summary>
        public bool handm_pmut_DC { get; set; }
        public string ifbh_num { get; set; }
        public DateTime? ifbr_dt_aanmaak { get; set; }
        public DateTime? ifbr_dt_wijzig { get; set; }
        public int ifbr_num { get; set; }
        public string ifbr_oms_lev { get; set; }
        public int ifbr_regel_lev { get; set; }
        public int ifbr_status { get; set; }
        public int ifbr_user_aanmaak { get; set; }
        public int ifbr_user_wijzig { get; set; }
        public decimal ifcr_aantal { get; set; }
        public decimal ifcr_aantal_special { get; set; }
        public string ifcr_artikel { get; set; }
        public int ifcr_crd_num { get; set; }
        public string ifcr_order_num { get; set; }
        public int ifcr_order_regel { get; set; }
        public string ifcr_pakbon { get; set; }
        /// <summary>
        /// ifcr_prijs and ifcr_prijs_ink_fact each have a _vv twin declared further down. Nothing
        /// here keeps either pair consistent.
        /// </summary>
        public decimal ifcr_prijs { get; set; }
        public decimal ifcr_prijs_ink_fact { get; set; }
        public decimal ifcr_prijs_ink_fact_vv { get; set; }
        public decimal ifcr_prijs_vv { get; set; }
        public string ifcr_rubriek { get; set; }
        public bool ifcr_special { get; set; }
    }
}
