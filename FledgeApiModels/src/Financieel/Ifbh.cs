/*
 * Holds one header record whose amounts mostly come in pairs: each ifch_bdr_* field has a _vv twin
 * with the same base name, and both are stored independently. Five btw amount slots line up by
 * number with five ifch_perc_btw_* fields and five gdr amounts. Nothing here checks that the slots
 * add up to the total fields or that a pair agrees with ifch_koers. Dates are nullable; amounts
 * and ints default to 0.
 */
using System;

namespace FledgeApiModels.Financieel
{
    public class Ifbh
    {
        public int admi_num { get; set; }
        /// <summary>
        /// betaling_pbtk_num and pbtk_num are two separate int fields. Setting one does not change
        /// the other.
        /// </summary>
        public int betaling_pbtk_num { get; set; }
        public bool ifbh_auto_incasso { get; set; }
        public int ifbh_crd_num { get; set; }
        public DateTime? ifbh_dat_betaal { get; set; }
        public DateTime? ifbh_dat_factuur { get; set; }
        public DateTime? ifbh_dt_aanmaak { get; set; }
        public DateTime? ifbh_dt_wijzig { get; set; }
        public string ifbh_email { get; set; }
        public string ifbh_fac_lev { get; set; }
        public string ifbh_num { get; set; }
        /// <summary>
        /// ifbh_status and ifbh_type are plain ints. An unset record reads as 0 for both, and no
        /// range is enforced here.
        /// </summary>
        public int ifbh_status { get; set; }
        public int ifbh_type { get; set; }
        public int ifbh_user_aanmaak { get; set; }
        public int ifbh_user_gefiatteerd { get; set; }
        public int ifbh_user_wijzig { get; set; }
        /// <summary>
        /// From here, each amount is followed directly by its _vv twin. Copying one without the
        /// other leaves the pair out of step, because nothing recomputes either side.
        /// </summary>
        public decimal ifch_bdr_betaal { get; set; }
        public decimal ifch_bdr_betaal_vv { get; set; }
        public decimal ifch_bdr_betk { get; set; }
        public decimal ifch_bdr_betk_vv { get; set; }
        /// <summary>
        /// Slot n of the btw amounts pairs by suffix with ifch_perc_btw_n and ifch_bdr_gdr_n. For
        /// example, slot 2 is ifch_bdr_btw_2, ifch_perc_btw_2 and ifch_bdr_gdr_2.
        /// </summary>
        public decimal ifch_bdr_btw_1 { get; set; }
        public decimal ifch_bdr_btw_1_vv { get; set; }
        public decimal ifch_bdr_btw_2 { get; set; }
        public decimal ifch_bdr_btw_2_vv { get; set; }
        public decimal ifch_bdr_btw_3 { get; set; }
        public decimal ifch_bdr_btw_3_vv { get; set; }
        public decimal ifch_bdr_btw_4 { get; set; }
        public decimal ifch_bdr_btw_4_vv { get; set; }
        public decimal ifch_bdr_btw_5 { get; set; }
        public decimal ifch_bdr_btw_5_vv { get; set; }
        public decimal ifch_bdr_fact_excl { get; set; }
        public decimal ifch_bdr_fact_excl_vv { get; set; }
        public decimal ifch_bdr_fact_tot { get; set; }
        public decimal ifch_bdr_fact_tot_vv { get; set; }
        public decimal ifch_bdr_gdr_1 { get; set; }
        public decimal ifch_bdr_gdr_1_vv { get; set; }
        public decimal ifch_bdr_gdr_2 { get; set; }
        public decimal ifch_bdr_gdr_2_vv { get; set; }
        public decimal ifch_bdr_gdr_3 { get; set; }
        public decimal ifch_bdr_gdr_3_vv { get; set; }
        public decimal ifch_bdr_gdr_4 { get; set; }
        public decimal ifch_bdr_gdr_4_vv { get; set; }
        public decimal ifch_bdr_gdr_5 { get; set; }
        public decimal ifch_bdr_gdr_5_vv { get; set; }
        public decimal ifch_bdr_goederen { get; set; }
        public decimal ifch_bdr_goederen_vv { get; set; }
        public decimal ifch_bdr_kbep { get; set; }
        public decimal ifch_bdr_kbep_vv { get; set; }
        public decimal ifch_bdr_verschil { get; set; }
        public decimal ifch_bdr_verschil_vv { get; set; }
        public bool ifch_dispuut { get; set; }
        public string ifch_dispuut_tekst { get; set; }
        public int ifch_eenh_val { get; set; }
        public bool ifch_kb_betalen { get; set; }
        /// <summary>
        /// Rate used between an amount and its _vv twin, with no conversion done here.
        /// </summary>
        public decimal ifch_koers { get; set; }
        /// <summary>
        /// The percentages are plain decimals, so an unset slot reads as 0. Nothing ties a
        /// percentage to its btw amount.
        /// </summary>
        public decimal ifch_perc_btw_1 { get; set; }
        public decimal ifch_perc_btw_2 { get; set; }
        public decimal ifch_perc_btw_3 { get; set; }
        public decimal ifch_perc_btw_4 { get; set; }
        public decimal ifch_perc_btw_5 { get; set; }
        public string ifch_pvlk_kode { get; set; }
        public string ifch_rubriek_kbep { get; set; }
        public int pbtk_num { get; set; }
    }
}
