/*
 * Large mutable record with only auto-properties, holding numbers, flags, nullable dates and free
 * text. Links to other records are plain int or string members named after other prefixes, such as
 * gebr_num, prel_num and plgn_num, with no navigation properties, so any lookup happens outside
 * this class. Each member keeps its type default until set, and none is derived from another.
 */
using System;

namespace FledgeApiModels.Relatie
{
    public class Mdwa
    {
        public int admi_num { get; set; }
        public int gebr_num { get; set; }
        /// <summary>
        /// The hour totals are decimals, so they can hold fractions, and they read 0 when unset.
        /// </summary>
        public decimal mdwa_aant_contruren { get; set; }
        public decimal mdwa_aant_diruren { get; set; }
        /// <summary>
        /// The two mdwa_auto_* flags are separate bools, and nothing here stops both from being
        /// true.
        /// </summary>
        public bool mdwa_auto_lease { get; set; }
        public bool mdwa_auto_prive { get; set; }
        public string mdwa_banknr { get; set; }
        /// <summary>
        /// This pattern repeats below for ehbo, heftruck_cert, legitimatie, rijbewijs, vca1, vca2
        /// and veiligheidspas: a string member beside a nullable *_geldig_tot date, and the two are
        /// set independently.
        /// </summary>
        public DateTime? mdwa_bhv_geldig_tot { get; set; }
        public string mdwa_bhv_nr { get; set; }
        public string mdwa_bloedgroep { get; set; }
        public DateTime? mdwa_boekdatum_park { get; set; }
        /// <summary>
        /// The dates are nullable, and mdwa_datum_uit_dienst is not checked against
        /// mdwa_datum_in_dienst or the mdwa_in_dienst flag.
        /// </summary>
        public DateTime? mdwa_datum_geboorte { get; set; }
        public DateTime? mdwa_datum_in_dienst { get; set; }
        public DateTime? mdwa_datum_uit_dienst { get; set; }
        public decimal mdwa_drempel_artsbezoek { get; set; }
        public DateTime? mdwa_ehbo_geldig_tot { get; set; }
        public string mdwa_ehbo_nr { get; set; }
        public string mdwa_email { get; set; }
        public string mdwa_foto { get; set; }
        public DateTime? mdwa_functie_sinds { get; set; }
        public DateTime? mdwa_heftruck_cert_geldig_tot { get; set; }
        public string mdwa_heftruck_cert_nr { get; set; }
        public string mdwa_huisarts { get; set; }
        public string mdwa_huisarts_telefoon { get; set; }
        /// <summary>
        /// mdwa_in_dienst and mdwa_in_vaste_dienst are independent flags, so any combination can be
        /// stored.
        /// </summary>
        public bool mdwa_in_dienst { get; set; }
        public bool mdwa_in_vaste_dienst { get; set; }
        public bool mdwa_ingeklokt { get; set; }
        public bool mdwa_is_machine { get; set; }
        public bool mdwa_is_teamleider { get; set; }
        public string mdwa_kenteken { get; set; }
        public DateTime? mdwa_klokdatum { get; set; }
        public DateTime? mdwa_legitimatie_geldig_tot { get; set; }
        public string mdwa_legitimatiebewijs { get; set; }
        /// <summary>
        /// Unlike the rest, this name mixes upper and lower case, so code that maps members by
        /// exact name must use this spelling.
        /// </summary>
        public string mdwa_legitimatieType { get; set; }
        public string mdwa_memo { get; set; }
        public string mdwa_mn_nr { get; set; }
        public string mdwa_naam { get; set; }
        public int mdwa_num { get; set; }
        public bool mdwa_ov_onderdrukken { get; set; }
        /// <summary>
        /// An int of the same type as mdwa_num, 0 when unset.
        /// </summary>
        public int mdwa_parent_teamleider { get; set; }
        public bool mdwa_parkeer { get; set; }
        public string mdwa_password { get; set; }
        public int mdwa_pbwh_num_def { get; set; }
        public int mdwa_pbws_num_def { get; set; }
        public string mdwa_plaats_geboorte { get; set; }
        public DateTime? mdwa_rijbewijs_geldig_tot { get; set; }
        public string mdwa_rijbewijs_nr { get; set; }
        public string mdwa_sofinr { get; set; }
        /// <summary>
        /// The torh and tors members come in string/int pairs for aanw and def, the same split as
        /// vohs_torh and vohs_tors.
        /// </summary>
        public string mdwa_torh_num_aanw { get; set; }
        public string mdwa_torh_num_def { get; set; }
        public int mdwa_tors_num_aanw { get; set; }
        public int mdwa_tors_num_def { get; set; }
        /// <summary>
        /// The tvt bounds are ints, while mdwa_tvt_stand and mdwa_tvt_toeslaggrens are decimals, so
        /// the bounds hold whole numbers only, and nothing here keeps the stand between them.
        /// </summary>
        public int mdwa_tvt_bovengrens { get; set; }
        public int mdwa_tvt_ondergrens { get; set; }
        public decimal mdwa_tvt_stand { get; set; }
        public decimal mdwa_tvt_toeslaggrens { get; set; }
        public decimal mdwa_uren_overgeheveld { get; set; }
        public int mdwa_urenmodel { get; set; }
        public int mdwa_urennum_park { get; set; }
        public decimal mdwa_vakantieuren_pj { get; set; }
        public decimal mdwa_vakantieuren_rest { get; set; }
        public DateTime? mdwa_vca1_geldig_tot { get; set; }
        public string mdwa_vca1_nr { get; set; }
        public DateTime? mdwa_vca2_geldig_tot { get; set; }
        public string mdwa_vca2_nr { get; set; }
        public string mdwa_veiligheidspas { get; set; }
        public DateTime? mdwa_veiligheidspas_geldig_tot { get; set; }
        /// <summary>
        /// Twenty free string fields, mdwa_veld_1 to mdwa_veld_20, declared in text sort order (1,
        /// 10 to 19, 2, 20, 3 to 9) rather than numeric order; all are null until set.
        /// </summary>
        public string mdwa_veld_1 { get; set; }
        public string mdwa_veld_10 { get; set; }
        public string mdwa_veld_11 { get; set; }
        public string mdwa_veld_12 { get; set; }
        public string mdwa_veld_13 { get; set; }
        public string mdwa_veld_14 { get; set; }
        public string mdwa_veld_15 { get; set; }
        public string mdwa_veld_16 { get; set; }
        public string mdwa_veld_17 { get; set; }
        public string mdwa_veld_18 { get; set; }
        public string mdwa_veld_19 { get; set; }
        public string mdwa_veld_2 { get; set; }
        public string mdwa_veld_20 { get; set; }
        public string mdwa_veld_3 { get; set; }
        public string mdwa_veld_4 { get; set; }
        public string mdwa_veld_5 { get; set; }
        public string mdwa_veld_6 { get; set; }
        public string mdwa_veld_7 { get; set; }
        public string mdwa_veld_8 { get; set; }
        public string mdwa_veld_9 { get; set; }
        public string mdwa_verzekering { get; set; }
        public string mdwa_voorletters { get; set; }
        public string mdwa_voornaam { get; set; }
        public string mdwa_voorvoegsel { get; set; }
        public string mdwa_webportal_aanmeldnaam { get; set; }
        public bool mdwa_webportal_urenboeken { get; set; }
        public string mdwa_zoeknaam { get; set; }
        /// <summary>
        /// The trailing int members each read 0 when unset.
        /// </summary>
        public int mdwf_num { get; set; }
        public int mwi1_num { get; set; }
        public int mwi2_num { get; set; }
        public int plgn_num { get; set; }
        public int prel_num { get; set; }
    }
}
