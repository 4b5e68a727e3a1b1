/*
 * Defines plain data classes, each a flat set of public auto-properties with no constructors,
 * validation or computed members, so every value is stored exactly as set. Members shared across
 * classes, such as admi_num, pcrd_crd_num, pcrg_num and pvlk_num, have the same name and type.
 * IohsHeaderInfo repeats seven Iohs members with identical names and types, yet nothing copies or
 * links values between instances. Unset int, decimal and bool members read as 0 or false, and
 * strings and nullable dates as null, so a zero key cannot be told apart from an absent one.
 */
using System;

namespace FledgeApiModels.Orders
{
    /// <summary>
    /// Dates are nullable DateTime, while the matching week numbers (ikwh_wk_lev, ikwh_wk_order)
    /// are separate ints. The class does not derive one from the other, so updating a date leaves
    /// its week number unchanged.
    /// </summary>
    public class Ikwh
    {
        public int admi_num { get; set; }
        public bool ikwh_auto_incasso { get; set; }
        public bool ikwh_btw_jn { get; set; }
        public int ikwh_crd_fakt { get; set; }
        public DateTime? ikwh_dat_aanmaak { get; set; }
        public DateTime? ikwh_dat_lev { get; set; }
        public DateTime? ikwh_dat_order { get; set; }
        public DateTime? ikwh_dat_wijzig { get; set; }
        public bool ikwh_deellev_jn { get; set; }
        public string ikwh_memo { get; set; }
        /// <summary>
        /// ikwh_num is a string, the same type as the entries of Popc.ikwh_nums, and it stays null
        /// until set.
        /// </summary>
        public string ikwh_num { get; set; }
        /// <summary>
        /// ikwh_oms_1, _2 and _3 are three independent strings. Iohs and IohsHeaderInfo also carry
        /// an ikwh_oms_1 of the same type.
        /// </summary>
        public string ikwh_oms_1 { get; set; }
        public string ikwh_oms_2 { get; set; }
        public string ikwh_oms_3 { get; set; }
        /// <summary>
        /// A single decimal with no range check, so any value, including a negative one, is
        /// accepted.
        /// </summary>
        public decimal ikwh_orderkorting { get; set; }
        public string ikwh_ref { get; set; }
        public string ikwh_selectie { get; set; }
        public bool ikwh_termijn_fac { get; set; }
        /// <summary>
        /// User fields are plain ints, and an unset one reads as 0.
        /// </summary>
        public int ikwh_user_aanmaak { get; set; }
        public int ikwh_user_wijzig { get; set; }
        public int ikwh_wk_lev { get; set; }
        public int ikwh_wk_order { get; set; }
        public int inkr_num { get; set; }
        public int padr_num { get; set; }
        public int pbtk_num { get; set; }
        public int pcrd_crd_num { get; set; }
        public int pcrg_num { get; set; }
        public int pknp_num { get; set; }
        public int plvk_num { get; set; }
        public int ptlk_num { get; set; }
        public int pvlk_num { get; set; }
    }






    /// <summary>
    /// Follows the same pattern as Ikwh under the iofh_ prefix. It shares the keys admi_num,
    /// inkr_num, padr_num, pbtk_num, pcrd_crd_num, pcrg_num, pknp_num, plvk_num, ptlk_num and
    /// pvlk_num, as well as the _btw_jn, memo, ref and three _oms_ members. It adds iofh_koers,
    /// iofh_eenh_val, iofh_leading_valuta, prel_num and iofl_num.
    /// </summary>
    public class Iofh
    {
        public int admi_num { get; set; }
        public int inkr_num { get; set; }
        public bool iofh_btw_jn { get; set; }
        public DateTime? iofh_dat_aanmaak { get; set; }
        public DateTime? iofh_dat_offerte { get; set; }
        public DateTime? iofh_dat_wijzig { get; set; }
        public int iofh_eenh_val { get; set; }
        /// <summary>
        /// iofh_koers is a decimal, and iofh_eenh_val and iofh_leading_valuta are ints. The class
        /// applies none of them to iofh_korting or to any other value.
        /// </summary>
        public decimal iofh_koers { get; set; }
        public decimal iofh_korting { get; set; }
        public int iofh_leading_valuta { get; set; }
        public string iofh_memo { get; set; }
        public string iofh_num { get; set; }
        public string iofh_oms_1 { get; set; }
        public string iofh_oms_2 { get; set; }
        public string iofh_oms_3 { get; set; }
        public string iofh_ref { get; set; }
        public int iofh_user_aanmaak { get; set; }
        public int iofh_user_wijzig { get; set; }
        public int iofh_wk_offerte { get; set; }
        /// <summary>
        /// iofl_num is an int while iofh_num is a string, so the two cannot be compared without a
        /// conversion.
        /// </summary>
        public int iofl_num { get; set; }
        public int padr_num { get; set; }
        public int pbtk_num { get; set; }
        public int pcrd_crd_num { get; set; }
        public int pcrg_num { get; set; }
        public int pknp_num { get; set; }
        public int plvk_num { get; set; }
        public int prel_num { get; set; }
        public int ptlk_num { get; set; }
        public int pvlk_num { get; set; }
    }









    


    /// <summary>
    /// Every member here also exists on Iohs with the same name and type, so it can be filled from
    /// an Iohs by name. The class does no copying itself, and it carries no line-level fields such
    /// as iohs_num or iohs_order_regel.
    /// </summary>
    public class IohsHeaderInfo
    {
        public int admi_num { get; set; }
        public string iohs_order_nummer { get; set; }
        public string iohs_referentie { get; set; }
        /// <summary>
        /// Keeps the ikwh_ prefix rather than iohs_, exactly as on Iohs, so a mapping by name must
        /// use this spelling.
        /// </summary>
        public string ikwh_oms_1 { get; set; }
        public string iohs_memo_header { get; set; }
        public DateTime? iohs_dat_aanmaak { get; set; }
        public DateTime? iohs_dat_lev { get; set; }
    }

    /// <summary>
    /// The widest record here: plain values under the iohs_, ikwh_, ikwr_, mprs_, torm_ and other
    /// prefixes, with no logic tying them together. For example, iohs_prijs_fact_tot is never
    /// recalculated from iohs_prijs_fact or iohs_aantal_factuur.
    /// </summary>
    public class Iohs
    {
        public int admi_num { get; set; }
        public string amgl_lot_num { get; set; }
        public int avvs_num { get; set; }
        public string igoe_code { get; set; }
        public int igst_code { get; set; }
        public string ikwh_oms_1 { get; set; }
        public bool ikwh_termijn_fac { get; set; }
        /// <summary>
        /// Two separate nullable dates, the second marked by the _2 suffix. Neither is derived from
        /// the other.
        /// </summary>
        public DateTime? ikwr_dat_bevestiging { get; set; }
        public DateTime? ikwr_dat_bevestiging_2 { get; set; }
        /// <summary>
        /// The four iohs_aantal_ values are independent decimals. Nothing keeps any one of them at
        /// or below another.
        /// </summary>
        public decimal iohs_aantal_besteld { get; set; }
        public decimal iohs_aantal_factuur { get; set; }
        public decimal iohs_aantal_pakbon { get; set; }
        public decimal iohs_aantal_special { get; set; }
        public string iohs_bestelkode { get; set; }
        public int iohs_bodl { get; set; }
        public int iohs_boekj { get; set; }
        public bool iohs_btw_jn { get; set; }
        public string iohs_btw_nummer { get; set; }
        public string iohs_btw_rubriek { get; set; }
        public bool iohs_container { get; set; }
        public string iohs_crd_bnaam { get; set; }
        public int iohs_crd_num { get; set; }
        public DateTime? iohs_dat_aanmaak { get; set; }
        public DateTime? iohs_dat_bestelopd { get; set; }
        public DateTime? iohs_dat_factuur { get; set; }
        public DateTime? iohs_dat_historie { get; set; }
        public DateTime? iohs_dat_intra { get; set; }
        public DateTime? iohs_dat_lev { get; set; }
        public DateTime? iohs_dat_order { get; set; }
        public DateTime? iohs_dat_pakbon { get; set; }
        public bool iohs_deellev_jn { get; set; }
        /// <summary>
        /// Three parallel groups (ebs, eif and eon), each made of an int, a decimal _factor and a
        /// string _op. The class stores all nine without combining them.
        /// </summary>
        public int iohs_ebs { get; set; }
        public decimal iohs_ebs_factor { get; set; }
        public string iohs_ebs_op { get; set; }
        public int iohs_eif { get; set; }
        public decimal iohs_eif_factor { get; set; }
        public string iohs_eif_op { get; set; }
        public int iohs_eon { get; set; }
        public decimal iohs_eon_factor { get; set; }
        public string iohs_eon_op { get; set; }
        public int iohs_fact_crd_num { get; set; }
        public decimal iohs_factuurwaarde { get; set; }
        public int iohs_fkli { get; set; }
        public int iohs_functie { get; set; }
        public decimal iohs_gewicht_intra { get; set; }
        public int iohs_hfd_crd_num { get; set; }
        public int iohs_iboh { get; set; }
        public int iohs_ibor { get; set; }
        public int iohs_ict_num { get; set; }
        /// <summary>
        /// iohs_ifch, iohs_ipbh, iohs_part, iohs_pint and iohs_pos are strings while most
        /// neighbouring members are ints, so these stay null rather than 0 when unset.
        /// </summary>
        public string iohs_ifch { get; set; }
        public int iohs_ifcr { get; set; }
        public int iohs_inkr { get; set; }
        public bool iohs_intra_verwerkt { get; set; }
        public string iohs_ipbh { get; set; }
        public int iohs_ipbr { get; set; }
        public decimal iohs_koers { get; set; }
        public decimal iohs_koers_fact { get; set; }
        public decimal iohs_korting { get; set; }
        public int iohs_kp_sys { get; set; }
        public decimal iohs_maatstaf { get; set; }
        public string iohs_memo { get; set; }
        public string iohs_memo_header { get; set; }
        /// <summary>
        /// iohs_num is an int, unlike the string iohs_order_nummer, and iohs_order_regel is a
        /// separate int.
        /// </summary>
        public int iohs_num { get; set; }
        public string iohs_oms_1 { get; set; }
        public string iohs_oms_2 { get; set; }
        public string iohs_oms_3 { get; set; }
        public decimal iohs_order_korting { get; set; }
        public string iohs_order_nummer { get; set; }
        public int iohs_order_regel { get; set; }
        public int iohs_ovad { get; set; }
        public int iohs_padr { get; set; }
        public int iohs_pagt { get; set; }
        public int iohs_parg { get; set; }
        public string iohs_part { get; set; }
        public int iohs_pbtk { get; set; }
        public int iohs_pbtw { get; set; }
        public int iohs_pcrg { get; set; }
        public int iohs_pcrt { get; set; }
        public int iohs_per_factuur { get; set; }
        public int iohs_pgtm { get; set; }
        public string iohs_pint { get; set; }
        public int iohs_pkli { get; set; }
        public int iohs_pknp { get; set; }
        public int iohs_plnk { get; set; }
        public int iohs_plnk_herkomst { get; set; }
        public int iohs_plnk_oorsprong { get; set; }
        public int iohs_plvk { get; set; }
        public int iohs_pmgz { get; set; }
        public int iohs_pmlk { get; set; }
        public int iohs_pobg { get; set; }
        public string iohs_pos { get; set; }
        public int iohs_pray { get; set; }
        public int iohs_prel { get; set; }
        public int iohs_prel_fact { get; set; }
        public int iohs_prel_hfd { get; set; }
        /// <summary>
        /// Each price has a _vv twin of the same type. The class never converts between them, and
        /// iohs_koers and iohs_koers_fact are not applied here.
        /// </summary>
        public decimal iohs_prijs_bruto { get; set; }
        public decimal iohs_prijs_bruto_vv { get; set; }
        public decimal iohs_prijs_fact { get; set; }
        public decimal iohs_prijs_fact_tot { get; set; }
        public decimal iohs_prijs_fact_tot_vv { get; set; }
        public decimal iohs_prijs_fact_vv { get; set; }
        public decimal iohs_prijs_netto { get; set; }
        public decimal iohs_prijs_netto_vv { get; set; }
        public decimal iohs_prijs_wrd { get; set; }
        public int iohs_ptlk { get; set; }
        public int iohs_pvlk { get; set; }
        public int iohs_pvlk_fact { get; set; }
        public string iohs_referentie { get; set; }
        public bool iohs_special { get; set; }
        public string iohs_stat_num { get; set; }
        public decimal iohs_stat_waarde { get; set; }
        public string iohs_teknr { get; set; }
        public int iohs_type_regel { get; set; }
        public int iohs_user_aanmaak { get; set; }
        public int iohs_user_bestelopd { get; set; }
        public int iohs_user_factuur { get; set; }
        public int iohs_user_historie { get; set; }
        public int iohs_user_pakbon { get; set; }
        public int iohs_val_eenheid { get; set; }
        public int iohs_val_eenheid_fact { get; set; }
        public int iper_num { get; set; }
        public int ipre_code { get; set; }
        public int ista_code { get; set; }
        public int itar_code { get; set; }
        public int itra_code { get; set; }
        public int ivgb_code { get; set; }
        public int ivwz_code { get; set; }
        public string mcod_code { get; set; }
        public int mprs_aant_zagen { get; set; }
        /// <summary>
        /// mprs_hoek_1 and mprs_hoek_2 are decimals. mprs_mrd_hoeken is a separate flag and is not
        /// computed from them.
        /// </summary>
        public decimal mprs_hoek_1 { get; set; }
        public decimal mprs_hoek_2 { get; set; }
        public bool mprs_mrd_hoeken { get; set; }
        public int mprs_type_zagen { get; set; }
        public int mprs_volgnum_basis { get; set; }
        /// <summary>
        /// mprs_volgnum_bew_1 to _6 form a fixed numbered series of ints, so a seventh value would
        /// need a new property.
        /// </summary>
        public int mprs_volgnum_bew_1 { get; set; }
        public int mprs_volgnum_bew_2 { get; set; }
        public int mprs_volgnum_bew_3 { get; set; }
        public int mprs_volgnum_bew_4 { get; set; }
        public int mprs_volgnum_bew_5 { get; set; }
        public int mprs_volgnum_bew_6 { get; set; }
        public int mprs_volgnum_over_1 { get; set; }
        public int mprs_volgnum_toeslag_1 { get; set; }
        public string msrt_code { get; set; }
        public bool torm_bep_gewicht { get; set; }
        public bool torm_bep_oppervlakte { get; set; }
        /// <summary>
        /// The bruto and netto pairs (torm_bestel_ and torm_gewicht_) are stored independently, and
        /// nothing checks one against the other.
        /// </summary>
        public decimal torm_bestel_bruto { get; set; }
        public decimal torm_bestel_netto { get; set; }
        public bool torm_branden { get; set; }
        public decimal torm_gewicht_bruto { get; set; }
        public decimal torm_gewicht_netto { get; set; }
        public int torm_mat { get; set; }
        public int torm_nbh { get; set; }
        public decimal torm_opslag { get; set; }
        public bool torm_overprijs { get; set; }
        /// <summary>
        /// torm_par_1 to _6 are six fixed decimal slots, and no meaning is assigned to them in this
        /// class.
        /// </summary>
        public decimal torm_par_1 { get; set; }
        public decimal torm_par_2 { get; set; }
        public decimal torm_par_3 { get; set; }
        public decimal torm_par_4 { get; set; }
        public decimal torm_par_5 { get; set; }
        public decimal torm_par_6 { get; set; }
        public string torm_part { get; set; }
        public decimal torm_prijs { get; set; }
        public decimal torm_prijs_eenh { get; set; }
        public int torm_prs_sys { get; set; }
        public bool torm_str_men { get; set; }
        public bool torm_str_sgm { get; set; }
        public bool torm_straal { get; set; }
        public bool torm_toeslag { get; set; }
        public int torm_vrst_rekmeth { get; set; }
        public bool torm_vrst_toep { get; set; }
        public bool torm_vrst_zaag { get; set; }
        public bool torm_zaag { get; set; }
        public decimal torm_zaagsnede { get; set; }
    }

    /// <summary>
    /// phhs_pdeb and phhs_part are strings, while pdeb_deb_num on Torh and Popd is an int. Values
    /// cannot be assigned across these classes without a conversion.
    /// </summary>
    public class Phhs
    {
        public int admi_num { get; set; }
        public int bseg_num { get; set; }
        public int mdwa_productieleider { get; set; }
        public int phhs_boekj { get; set; }
        public DateTime? phhs_dat_aanmaak { get; set; }
        public DateTime? phhs_dat_historie { get; set; }
        public DateTime? phhs_dat_order { get; set; }
        public DateTime? phhs_dat_plan { get; set; }
        public string phhs_memo { get; set; }
        public string phhs_num { get; set; }
        public string phhs_oms { get; set; }
        public string phhs_oms_2 { get; set; }
        public string phhs_oms_3 { get; set; }
        /// <summary>
        /// The phhs_opsl_ decimals do not all come in both variants. bew, kpd, mat and uit have a
        /// _vc member, while kpd, mac, man, mat and uit have a _nc member. Each is stored as set.
        /// </summary>
        public decimal phhs_opsl_bew_vc { get; set; }
        public decimal phhs_opsl_kpd_nc { get; set; }
        public decimal phhs_opsl_kpd_vc { get; set; }
        public decimal phhs_opsl_mac_nc { get; set; }
        public decimal phhs_opsl_man_nc { get; set; }
        public decimal phhs_opsl_mat_nc { get; set; }
        public decimal phhs_opsl_mat_vc { get; set; }
        public decimal phhs_opsl_uit_nc { get; set; }
        public decimal phhs_opsl_uit_vc { get; set; }
        public int phhs_orsr { get; set; }
        public int phhs_ovad { get; set; }
        public string phhs_part { get; set; }
        public string phhs_pdeb { get; set; }
        public int phhs_pmgz { get; set; }
        public int phhs_pmlk { get; set; }
        public string phhs_ref_onze { get; set; }
        public string phhs_ref_uw { get; set; }
        public string phhs_teknr { get; set; }
        public int phhs_user_aanmaak { get; set; }
        public int phhs_user_historie { get; set; }
        public int pstp_num { get; set; }
        public string sreg_code { get; set; }
        public int tost_num { get; set; }
    }

    /// <summary>
    /// Like Phhs it carries sreg_code, and it has orsr_num where Phhs has phhs_orsr. Both are ints
    /// stored as given.
    /// </summary>
    public class Torh
    {
        public int admi_num { get; set; }
        public bool torh_backflushing { get; set; }
        public bool torh_blokkeer_uren { get; set; }
        public DateTime? torh_dat_aanmaak { get; set; }
        public DateTime? torh_dat_ltst_lev { get; set; }
        public DateTime? torh_dat_order { get; set; }
        public DateTime? torh_dat_plan { get; set; }
        public DateTime? torh_dat_wijzig { get; set; }
        /// <summary>
        /// The torh_ksp_ decimals come in _nc and _vc pairs, with torh_ksp_tot_nc and
        /// torh_ksp_tot_vc alongside. The totals are stored rather than summed from the parts, so
        /// changing a part leaves its total unchanged.
        /// </summary>
        public decimal torh_ksp_bew_nc { get; set; }
        public decimal torh_ksp_bew_vc { get; set; }
        public decimal torh_ksp_kpd_nc { get; set; }
        public decimal torh_ksp_kpd_vc { get; set; }
        public decimal torh_ksp_kpd_zelf_nc { get; set; }
        public decimal torh_ksp_kpd_zelf_vc { get; set; }
        public decimal torh_ksp_mat_nc { get; set; }
        public decimal torh_ksp_mat_vc { get; set; }
        public decimal torh_ksp_ovk_nc { get; set; }
        public decimal torh_ksp_ovk_vc { get; set; }
        public decimal torh_ksp_tot_nc { get; set; }
        public decimal torh_ksp_tot_vc { get; set; }
        public decimal torh_ksp_uit_nc { get; set; }
        public decimal torh_ksp_uit_vc { get; set; }
        public string torh_memo { get; set; }
        public string torh_num { get; set; }
        public decimal torh_ohw_bew { get; set; }
        public decimal torh_ohw_muko { get; set; }
        public string torh_oms { get; set; }
        public string torh_oms_2 { get; set; }
        public string torh_oms_3 { get; set; }
        public int torh_prioriteit { get; set; }
        public string torh_ref_onze { get; set; }
        public string torh_ref_uw { get; set; }
        public bool torh_reparatieorder { get; set; }
        public string torh_teknr { get; set; }
        /// <summary>
        /// Although they sit next to decimal amounts, torh_tot_uren_nc and torh_tot_uren_vc are
        /// ints, so they cannot hold fractional values.
        /// </summary>
        public int torh_tot_uren_nc { get; set; }
        public int torh_tot_uren_vc { get; set; }
        public int torh_user_aanmaak { get; set; }
        public int torh_user_wijzig { get; set; }
        public int torh_waardering { get; set; }
        /// <summary>
        /// torh_wk_order and torh_wk_plan are separate from torh_dat_order and torh_dat_plan and
        /// are not derived from them.
        /// </summary>
        public int torh_wk_order { get; set; }
        public int torh_wk_plan { get; set; }
        public int orsr_num { get; set; }
        /// <summary>
        /// part_code has no torh_ prefix. It is a string, so it stays null until set.
        /// </summary>
        public string part_code { get; set; }
        public int pdeb_deb_num { get; set; }
        public int pobg_num { get; set; }
        public int pver_num { get; set; }
        public string sreg_code { get; set; }
    }
}
