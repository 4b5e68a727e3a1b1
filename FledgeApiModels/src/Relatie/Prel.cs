/*
 * Mutable record whose prel_num has the same name and type as the prel_num members in Mdwa, Phda,
 * Pknp, Pmem and Vofh.
 */
using System;

namespace FledgeApiModels.Relatie
{
    public class Prel
    {
        public int prel_num { get; set; }
        public string prel_bnaam_1 { get; set; }
        public string prel_bnaam_2 { get; set; }
        public string prel_bnaam_3 { get; set; }
        public string prel_zoeknaam { get; set; }
        public string prel_postkode { get; set; }
        public string prel_plaats { get; set; }
        public string prel_telefoon { get; set; }
        public string prel_email { get; set; }
        public string prel_website { get; set; }
        /// <summary>
        /// The three prel_is_* flags are independent, so any combination of them may be true.
        /// </summary>
        public Boolean prel_is_crd { get; set; }
        public Boolean prel_is_deb { get; set; }
        public Boolean prel_is_mdw { get; set; }
        public int prel_ad { get; set; }
        /// <summary>
        /// The only member without the prel_ prefix; it is an int and reads 0 unless set.
        /// </summary>
        public int searchpriority { get; set; }
    }
}
