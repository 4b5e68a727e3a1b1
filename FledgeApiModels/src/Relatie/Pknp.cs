/*
 * Contact record whose only logic is the read-only Naam property, which builds a display string
 * from the name parts each time it is read; every other member is a plain auto-property.
 */
using System;

namespace FledgeApiModels.Relatie
{
    public class Pknp
    {
        public int prel_num { get; set; }
        public int pknp_num { get; set; }
        public string pknp_voornaam { get; set; }
        public string pknp_voorltrs { get; set; }
        public string pknp_voorvoegsel { get; set; }
        public string pknp_naampers_1 { get; set; }
        public string pknp_naampers_2 { get; set; }
        public string pknp_email { get; set; }
        public string pknp_telefoon { get; set; }
        public string pknp_tel_mobiel { get; set; }
        public Boolean pknp_uit_dienst { get; set; }
        public string pknp_sexe { get; set; }
        public Boolean pknp_tel_chk { get; set; }
        public Boolean pknp_email_chk { get; set; }

        /// <summary>
        /// Builds the surname part first, then puts the prefix and the first name or initials in
        /// front. For example, naampers_1 "C", naampers_2 " D ", voorvoegsel "B", a blank voornaam
        /// and voorltrs "A." give "A. B C D", and all parts blank give an empty string.
        /// </summary>
        public string Naam
        {
            get
            {
                string ret = "";
                if (!string.IsNullOrWhiteSpace(pknp_naampers_1))
                {
                    // pknp_naampers_1 is used untrimmed, so its own spaces stay in the result
                    // unless a later trim removes them.
                    ret = pknp_naampers_1;
                }
                if (!string.IsNullOrWhiteSpace(pknp_naampers_2))
                {
                    // TrimStart drops the leading space left when pknp_naampers_1 was blank, so
                    // naampers_2 "D" alone gives "D".
                    ret = (ret + " " + pknp_naampers_2.Trim()).TrimStart();
                }
                if (!string.IsNullOrWhiteSpace(pknp_voorvoegsel))
                {
                    ret = pknp_voorvoegsel.Trim() + " " + ret;
                }
                // pknp_voornaam wins, and pknp_voorltrs is used only when voornaam is null or
                // whitespace.
                if (!string.IsNullOrWhiteSpace(pknp_voornaam))
                {
                    ret = pknp_voornaam.Trim() + " " + ret;
                }
                else if (!string.IsNullOrWhiteSpace(pknp_voorltrs))
                {
                    ret = pknp_voorltrs.Trim() + " " + ret;
                }
                // TrimEnd removes the trailing space left by a prepend onto an empty surname part,
                // so only voornaam "A" gives "A", not "A ".
                return ret.TrimEnd();
            }
        }
    }
}
