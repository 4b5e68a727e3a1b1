/*
 * Describes a Kdoc record and a subclass that turns one into a short display label.
 * DisplayableKdoc.Omschrijving chooses a prefix from kdoc_gerelateerde_tabel and appends
 * kdoc_cnum_1, kdoc_inum_1, or both. The label is rebuilt on every read and never stored, so it
 * always reflects the current field values.
 */
using System;

namespace FledgeApiModels.Documents
{
    public class Kdoc
    {
        public int admi_num { get; set; }
        public string docu_memo { get; set; }
        public int docu_num { get; set; }
        public string docu_oms_1 { get; set; }
        public string docu_oms_2 { get; set; }
        public string docu_oms_3 { get; set; }
        /// <summary>
        /// This is a nullable bool, so it has three states: true, false, and null for unset.
        /// </summary>
        public bool? kdoc_auto_printen { get; set; }
        public string kdoc_cnum_1 { get; set; }
        public string kdoc_cnum_2 { get; set; }
        public DateTime? kdoc_dat_aanmaak { get; set; }
        public DateTime? kdoc_dat_wijzig { get; set; }
        public string kdoc_gebr_code_aanmaak { get; set; }
        public string kdoc_gebr_code_wijzig { get; set; }
        public string kdoc_gerelateerde_tabel { get; set; }
        /// <summary>
        /// The kdoc_inum_* ints default to 0. In the label below, 0 is treated as "no number" only
        /// in the branches that append kdoc_inum_1 conditionally.
        /// </summary>
        public int kdoc_inum_1 { get; set; }
        public int kdoc_inum_2 { get; set; }
        public int kdoc_inum_3 { get; set; }
        public int kdoc_type { get; set; }
        public int kdoc_user_aanmaak { get; set; }
        public int kdoc_user_wijzig { get; set; }
    }

    public class DisplayableKdoc : Kdoc
    {
        public string Omschrijving
        {
            get
            {
                string Omschrijving = "";
                // The string switch is case-sensitive, so "PREL" does not match "prel" and falls
                // through to default. A null kdoc_gerelateerde_tabel also matches no case, so it
                // reaches default as well: with cnum "A1" and inum 0, default gives ": A1".
                switch (kdoc_gerelateerde_tabel)
                {
                    case "prel":
                        // An int is concatenated as its digits, so an unset kdoc_inum_1 gives
                        // "Relatie: 0" rather than omitting the number.
                        Omschrijving = "Relatie: " + kdoc_inum_1;
                        break;
                    case "vofh":
                        // A null kdoc_cnum_1 concatenates as nothing, giving just "Offerte: ". The
                        // same happens in every branch that appends only cnum.
                        Omschrijving = "Offerte: " + kdoc_cnum_1;
                        break;
                    case "phda":
                        Omschrijving = "Ticket: " + kdoc_inum_1;
                        break;
                    case "vorh":
                        Omschrijving = "Verkooporder: " + kdoc_cnum_1;
                        break;
                    case "vobr":
                        Omschrijving = "Verkoopregel: " + kdoc_cnum_1;
                        // " / " is added only when cnum has visible text and inum is non-zero.
                        // With cnum "V100" and inum 3 the result is "Verkoopregel: V100 / 3". With
                        // null and 3 it is "Verkoopregel: 3", and with "V100" and 0 it is
                        // "Verkoopregel: V100". A whitespace-only cnum " " with inum 3 gives
                        // "Verkoopregel:  3", with the blank kept but no separator.
                        if (!string.IsNullOrWhiteSpace(kdoc_cnum_1) 
                            && kdoc_inum_1 != 0) Omschrijving += " / ";
                        if (kdoc_inum_1 != 0) Omschrijving += kdoc_inum_1;
                        break;
                    case "torh":
                        Omschrijving = "Productieorder: " + kdoc_cnum_1;
                        break;
                    case "tors":
                        Omschrijving = "Productieschrap: " + kdoc_cnum_1;
                        // This uses the same cnum/inum joining rule as the vobr branch, behind a
                        // different prefix.
                        if (!string.IsNullOrWhiteSpace(kdoc_cnum_1) 
                            && kdoc_inum_1 != 0) Omschrijving += " / ";
                        if (kdoc_inum_1 != 0) Omschrijving += kdoc_inum_1;
                        break;
                    case "ikwh":
                        Omschrijving = "Inkooporder: " + kdoc_cnum_1;
                        break;
                    case "ikwr":
                        Omschrijving = "Inkoopregel: " + kdoc_cnum_1;
                        // This uses the same cnum/inum joining rule as the vobr branch, behind a
                        // different prefix.
                        if (!string.IsNullOrWhiteSpace(kdoc_cnum_1) 
                            && kdoc_inum_1 != 0) Omschrijving += " / ";
                        if (kdoc_inum_1 != 0) Omschrijving += kdoc_inum_1;
                        break;
                    case "mdwa":
                        // Like prel, this branch shows kdoc_inum_1 unconditionally, so 0 is
                        // printed.
                        Omschrijving = "Medewerker: " + kdoc_inum_1;
                        break;
                    case "sobj":
                        Omschrijving = "Service object: " + kdoc_cnum_1;
                        break;
                    case "vohs":
                        Omschrijving = "Historische verkooporder: " + kdoc_cnum_1;
                        break;
                    case "phhs":
                        Omschrijving = "Historische productieorder: " + kdoc_cnum_1;
                        break;
                    case "iohs":
                        Omschrijving = "Historische inkooporder: " + kdoc_cnum_1;
                        break;
                    case "popc":
                        Omschrijving = "Open post crediteur: " + kdoc_cnum_1;
                        break;
                    case "popd":
                        Omschrijving = "Open post debiteur: " + kdoc_cnum_1;
                        break;
                    case "part":
                        Omschrijving = "Artikel: " + kdoc_cnum_1;
                        break;
                    case "iofh":
                        Omschrijving = "Inkoopofferte: " + kdoc_cnum_1;
                        break;
                    case "ifbh":
                        Omschrijving = "Ink.boek.voorstel: " + kdoc_cnum_1;
                        break;
                    case "ifch":
                        Omschrijving = "Inkoopfactuur: " + kdoc_cnum_1;
                        break;
                    default:
                        // Unknown tables use the raw table code as the prefix, followed by the
                        // vobr joining rule. For example, table "abcd" with cnum "X" and inum 7
                        // gives "abcd: X / 7". With cnum "X" and inum 0 it gives "abcd: X".
                        Omschrijving = kdoc_gerelateerde_tabel + ": " + kdoc_cnum_1;
                        if (!string.IsNullOrWhiteSpace(kdoc_cnum_1)
                            && kdoc_inum_1 != 0) Omschrijving += " / ";
                        if (kdoc_inum_1 != 0) Omschrijving += kdoc_inum_1;
                        break;
                }
                return Omschrijving;
            }
        }
    }
}
