/*
 * Mutable record with no admi_num. It carries an int phda_callnr with the same name and type as
 * Phdo's, plus links, flags and texts. phda_tijd_in and phda_tijd_uit are ints kept apart from the
 * nullable phda_dat_in and phda_dat_uit, so each date and its int are set and read separately.
 */
using System;

namespace FledgeApiModels.Relatie
{
    public class Phda
    {
        public int gebr_num { get; set; }
        public string hdpr_code { get; set; }
        public int hdst_num { get; set; }
        public int hdty_num { get; set; }
        public string klac_code { get; set; }
        public int krol_num { get; set; }
        /// <summary>
        /// An int of the same type as Mdwa.mdwa_num, 0 when unset.
        /// </summary>
        public int mdwa_qam { get; set; }
        public string pafd_code { get; set; }
        /// <summary>
        /// The bool flags read false when unset, so an unset flag matches an explicit false.
        /// </summary>
        public bool phda_actie { get; set; }
        public bool phda_afgewerkt { get; set; }
        public int phda_callnr { get; set; }
        public DateTime? phda_dat_in { get; set; }
        public DateTime? phda_dat_planning { get; set; }
        public DateTime? phda_dat_uit { get; set; }
        public bool phda_mail { get; set; }
        public string phda_memo { get; set; }
        public string phda_memo_extern { get; set; }
        public string phda_memo_preventie { get; set; }
        /// <summary>
        /// A plain int, so any value can be stored and nothing restricts it.
        /// </summary>
        public int phda_mutatiestatus { get; set; }
        public string phda_oms { get; set; }
        public int phda_tijd_in { get; set; }
        public int phda_tijd_uit { get; set; }
        public int phda_user_aanmaak { get; set; }
        public bool phda_zichtbaar { get; set; }
        public int phdc_num { get; set; }
        public int phdm_num { get; set; }
        public int phdp_num { get; set; }
        public int pknp_num { get; set; }
        public int pkon_num { get; set; }
        public int prel_num { get; set; }
    }
}
