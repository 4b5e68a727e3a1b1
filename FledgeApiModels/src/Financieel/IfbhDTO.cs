/*
 * Carries a subset of the Ifbh fields under the same names, with amounts and percentages made
 * nullable. A value the sender leaves out therefore stays null instead of becoming 0. Copying into
 * Ifbh needs an explicit choice for each null, because the matching Ifbh decimals cannot hold
 * null.
 */
using System;

namespace FledgeApiModels.Financieel
{
    public class IfbhDTO
    {
        public int admi_num { get; set; }
        public string ifbh_num { get; set; }
        public int ifbh_crd_num { get; set; }
        public decimal? ifch_bdr_betaal { get; set; }
        public string ifch_pvlk_kode { get; set; }
        public DateTime? ifbh_dat_betaal { get; set; }
        public DateTime? ifbh_dat_factuur { get; set; }
        public string ifbh_email { get; set; }
        public string ifbh_fac_lev { get; set; }
        /// <summary>
        /// The five gdr/perc/btw triples are grouped here by slot number. Ifbh declares the same
        /// fields grouped by kind instead, but the names match one to one.
        /// </summary>
        public decimal? ifch_bdr_gdr_1 { get; set; }
        public decimal? ifch_perc_btw_1 { get; set; }
        public decimal? ifch_bdr_btw_1 { get; set; }
        public decimal? ifch_bdr_gdr_2 { get; set; }
        public decimal? ifch_perc_btw_2 { get; set; }
        public decimal? ifch_bdr_btw_2 { get; set; }
        public decimal? ifch_bdr_gdr_3 { get; set; }
        public decimal? ifch_perc_btw_3 { get; set; }
        public decimal? ifch_bdr_btw_3 { get; set; }
        public decimal? ifch_bdr_gdr_4 { get; set; }
        public decimal? ifch_perc_btw_4 { get; set; }
        public decimal? ifch_bdr_btw_4 { get; set; }
        public decimal? ifch_bdr_gdr_5 { get; set; }
        public decimal? ifch_perc_btw_5 { get; set; }
        public decimal? ifch_bdr_btw_5 { get; set; }
    }
}
