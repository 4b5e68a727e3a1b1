/*
 * Holds one record as flat auto-properties (int keys, decimal amounts, nullable dates, flags and
 * text), each stored as set with no checks and no derived totals. Its only logic is inkooporders,
 * a read-only view that joins the ikwh_nums list into one comma-separated string. Callers fill
 * ikwh_nums and then read inkooporders. Unset int, decimal and bool members read as 0 or false, so
 * a missing key looks the same as key 0. The DateTime? members stay null until set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FledgeApiModels.Financieel
{
    public class Popc
    {
        public int admi_num { get; set; }
        /// <summary>
        /// Int members here read 0 when never assigned. Code that needs to know whether a key was
        /// set must track that elsewhere, because 0 is a valid int value.
        /// </summary>
        public int pbnk_num { get; set; }
        public int pbwb_num { get; set; }
        public int pcrd_crd_num { get; set; }
        public int pcrg_num { get; set; }
        public int pdbo_num { get; set; }
        public int pmut_jp_num { get; set; }
        public int pmut_jp_vgnum { get; set; }
        public int popc_aantal_bet { get; set; }
        public int popc_aantal_man { get; set; }
        public bool popc_auto_incasso { get; set; }
        /// <summary>
        /// The amounts are independent. The class never computes popc_bedrag_open or any other
        /// amount from the rest, so updating one amount leaves every other amount unchanged.
        /// </summary>
        public decimal popc_bedrag_bet { get; set; }
        public decimal popc_bedrag_bet_onw { get; set; }
        public decimal popc_bedrag_bet_onw_vv { get; set; }
        public decimal popc_bedrag_bet_vv { get; set; }
        public decimal popc_bedrag_btw { get; set; }
        public decimal popc_bedrag_fac { get; set; }
        public decimal popc_bedrag_fac_vv { get; set; }
        public decimal popc_bedrag_herw { get; set; }
        public decimal popc_bedrag_kspw { get; set; }
        public decimal popc_bedrag_niet_bet { get; set; }
        public decimal popc_bedrag_niet_bet_onw { get; set; }
        public decimal popc_bedrag_open { get; set; }
        public decimal popc_bedrag_plan { get; set; }
        public int popc_bet_con_b { get; set; }
        public int popc_bet_con_f { get; set; }
        public decimal popc_bet_korting { get; set; }
        public decimal popc_bet_tb_ondw { get; set; }
        public decimal popc_bet_tb_onw_vv { get; set; }
        public decimal popc_betaaldagen { get; set; }
        public int popc_boekj { get; set; }
        public string popc_boekstuk { get; set; }
        public int popc_boekstuk_vnr { get; set; }
        /// <summary>
        /// The dates are nullable, so null means no date. Week numbers such as popc_fac_wk and
        /// popc_plan_wk are separate ints and are not derived from these dates.
        /// </summary>
        public DateTime? popc_dat_afg { get; set; }
        public DateTime? popc_dat_bet { get; set; }
        public DateTime? popc_dat_fac { get; set; }
        public DateTime? popc_dat_plan { get; set; }
        public DateTime? popc_dat_rente { get; set; }
        public DateTime? popc_dat_verval { get; set; }
        public bool popc_DC { get; set; }
        public int popc_dispuut { get; set; }
        public int popc_fac_wk { get; set; }
        public string popc_fact_num { get; set; }
        public bool popc_kb_betalen { get; set; }
        public decimal popc_koers { get; set; }
        public decimal popc_kred_bep { get; set; }
        public string popc_oms { get; set; }
        public int popc_opmerking { get; set; }
        public string popc_plaats_bank { get; set; }
        public int popc_plan_wk { get; set; }
        public string popc_rek_num { get; set; }
        public bool popc_status_afw { get; set; }
        public int popc_status_fact { get; set; }
        public int popc_verval_wk { get; set; }
        public DateTime? popc_vervaldatum_betkorting { get; set; }
        public DateTime? popc_vervaldatum_kredbep { get; set; }
        public int pvlk_num { get; set; }

        /// <summary>
        /// Can be null or empty, and either case makes inkooporders return an empty string. Strings
        /// keep their list order, and duplicates are included.
        /// </summary>
        public List<string> ikwh_nums { get; set; }
        /// <summary>
        /// Has no setter and is recomputed on every read, so it cannot be assigned. To change the
        /// text, change ikwh_nums.
        /// </summary>
        public string inkooporders
        {
            get
            {
                // Null and empty are handled first because string.Join throws on a null list. An
                // empty list would give the same empty string anyway.
                if (ikwh_nums == null || ikwh_nums.Count == 0) return "";
                // Example: ["A", "B", "C"] gives "A, B, C", and a single item gives that item
                // alone. A null item becomes an empty entry, so ["A", null] gives "A, ".
                return string.Join(", ", ikwh_nums);
            }
        }

    }
}
