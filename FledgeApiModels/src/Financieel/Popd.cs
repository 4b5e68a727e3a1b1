/*
 * Mirrors Popc under the popd_ prefix: a flat set of int keys, decimal amounts, nullable dates,
 * flags and text with no validation, plus the read-only verkooporders string built from vorh_nums.
 * Compared with Popc, it adds opst_num, pagt_num, pdbg_num, pdeb_deb_num, pgbo_rek_tussen,
 * pver_num, popd_bedrag_vkpw and popd_kwaliteit. It lacks pbnk_num, pcrd_crd_num, pcrg_num,
 * popc_fact_num, popc_plaats_bank, popc_rek_num and popc_auto_incasso, so code that maps between
 * the two cannot copy member for member.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FledgeApiModels.Financieel
{
    /// <summary>
    /// Open receivable item with its financial amounts, dates and status, plus the sales order
    /// numbers linked to it.
    /// </summary>
    public class Popd
    {
        public int admi_num { get; set; }
        public int opst_num { get; set; }
        public int pagt_num { get; set; }
        public int pbwb_num { get; set; }
        public int pdbg_num { get; set; }
        public int pdbo_num { get; set; }
        public int pdeb_deb_num { get; set; }
        /// <summary>
        /// Unlike the int members around it, this is a string, so it stays null rather than 0 when
        /// not set.
        /// </summary>
        public string pgbo_rek_tussen { get; set; }
        public int pmut_jp_num { get; set; }
        public int pmut_jp_vgnum { get; set; }
        public int popd_aantal_bet { get; set; }
        public int popd_aantal_man { get; set; }
        public decimal popd_bedrag_bet { get; set; }
        public decimal popd_bedrag_bet_onw { get; set; }
        public decimal popd_bedrag_bet_onw_vv { get; set; }
        public decimal popd_bedrag_bet_vv { get; set; }
        public decimal popd_bedrag_btw { get; set; }
        public decimal popd_bedrag_fac { get; set; }
        public decimal popd_bedrag_fac_vv { get; set; }
        public decimal popd_bedrag_herw { get; set; }
        public decimal popd_bedrag_kspw { get; set; }
        public decimal popd_bedrag_niet_bet { get; set; }
        public decimal popd_bedrag_niet_bet_onw { get; set; }
        /// <summary>
        /// Stored as given. Nothing in the class recomputes it from popd_bedrag_fac,
        /// popd_bedrag_bet or the other amounts.
        /// </summary>
        public decimal popd_bedrag_open { get; set; }
        public decimal popd_bedrag_plan { get; set; }
        public decimal popd_bedrag_vkpw { get; set; }
        public int popd_bet_con_b { get; set; }
        public int popd_bet_con_f { get; set; }
        public decimal popd_bet_korting { get; set; }
        public decimal popd_bet_tb_ondw { get; set; }
        public decimal popd_bet_tb_onw_vv { get; set; }
        public decimal popd_betaaldagen { get; set; }
        public int popd_boekj { get; set; }
        public string popd_boekstuk { get; set; }
        public int popd_boekstuk_vnr { get; set; }
        /// <summary>
        /// Each date is nullable and independent of the int week fields such as popd_fac_wk and
        /// popd_verval_wk.
        /// </summary>
        public DateTime? popd_dat_afg { get; set; }
        public DateTime? popd_dat_bet { get; set; }
        public DateTime? popd_dat_fac { get; set; }
        public DateTime? popd_dat_plan { get; set; }
        public DateTime? popd_dat_rente { get; set; }
        public DateTime? popd_dat_verval { get; set; }
        public bool popd_DC { get; set; }
        public int popd_dispuut { get; set; }
        public int popd_fac_wk { get; set; }
        public bool popd_kb_betalen { get; set; }
        public decimal popd_koers { get; set; }
        public decimal popd_kred_bep { get; set; }
        public int popd_kwaliteit { get; set; }
        public string popd_oms { get; set; }
        public int popd_opmerking { get; set; }
        public int popd_plan_wk { get; set; }
        public bool popd_status_afw { get; set; }
        public int popd_status_fact { get; set; }
        public int popd_verval_wk { get; set; }
        public int pver_num { get; set; }
        public int pvlk_num { get; set; }

        /// <summary>
        /// May be null or empty, in which case verkooporders is an empty string. The joined text
        /// keeps list order and duplicates.
        /// </summary>
        public List<string> vorh_nums { get; set; }
        /// <summary>
        /// Has no setter and is computed on each read, so to change it, change vorh_nums.
        /// </summary>
        public string verkooporders
        {
            get
            {
                // The null check comes first because string.Join throws on a null list.
                if (vorh_nums == null || vorh_nums.Count == 0) return "";
                // Example: ["V1", "V2"] gives "V1, V2". A null item becomes an empty entry between
                // separators.
                return string.Join(", ", vorh_nums);
            }
        }



    }
}
