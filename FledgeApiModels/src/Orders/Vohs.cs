/*
 * Wide flattened record with only public auto-properties and no logic. Besides its own vohs_*
 * members it carries members with other prefixes, such as admi_, part_, vobr_, vpbh_, vpbr_,
 * plnk_, porb_ and several i-prefixed codes, so one instance holds values of several kinds side by
 * side. Nothing links the members: values that look derived are stored, not computed, and each
 * unset member keeps its type default.
 */
using System;

namespace FledgeApiModels.Orders
{
    public class Vohs
    {
        public int admi_num { get; set; }
        /// <summary>
        /// igoe_code is a string, while the other i*_code members are ints.
        /// </summary>
        public string igoe_code { get; set; }
        public int igst_code { get; set; }
        public int iper_num { get; set; }
        public int ista_code { get; set; }
        public int itra_code { get; set; }
        public int ivgb_code { get; set; }
        public int ivwz_code { get; set; }
        /// <summary>
        /// The part_* prices are decimals separate from the vohs_* prices, and each reads 0 when
        /// unset.
        /// </summary>
        public decimal part_nom_prijs { get; set; }
        public decimal part_porto_prijs { get; set; }
        public decimal part_royalty_prijs { get; set; }
        public int plnk_num { get; set; }
        public int porb_num { get; set; }
        /// <summary>
        /// The two vobr_dat_bevestiging members are nullable and independent, so either may be null
        /// while the other is set.
        /// </summary>
        public DateTime? vobr_dat_bevestiging { get; set; }
        public DateTime? vobr_dat_bevestiging_2 { get; set; }
        public int vobr_volgorde { get; set; }
        /// <summary>
        /// The three vohs_aantal_* quantities are separate decimals, and nothing here relates one
        /// to another.
        /// </summary>
        public decimal vohs_aantal_besteld { get; set; }
        public decimal vohs_aantal_factuur { get; set; }
        public decimal vohs_aantal_pakbon { get; set; }
        /// <summary>
        /// The afl group and the fact group each hold three ints with padr, pknp and plnk suffixes.
        /// Vofh and Vorh carry padr and pknp members but no plnk one.
        /// </summary>
        public int vohs_afl_padr { get; set; }
        public int vohs_afl_pknp { get; set; }
        public int vohs_afl_plnk { get; set; }
        public int vohs_boekj { get; set; }
        public bool vohs_btw_jn { get; set; }
        public string vohs_btw_nummer { get; set; }
        public string vohs_btw_rubriek { get; set; }
        public bool vohs_container { get; set; }
        /// <summary>
        /// vohs_crd_num and vohs_deb_num are ints of the same type as Pcrd.pcrd_crd_num and
        /// Pdeb.pdeb_deb_num.
        /// </summary>
        public int vohs_crd_num { get; set; }
        /// <summary>
        /// Eight nullable vohs_dat_* dates, where null means no value was set.
        /// </summary>
        public DateTime? vohs_dat_aanmaak { get; set; }
        public DateTime? vohs_dat_factuur { get; set; }
        public DateTime? vohs_dat_historie { get; set; }
        public DateTime? vohs_dat_intra { get; set; }
        public DateTime? vohs_dat_order { get; set; }
        public DateTime? vohs_dat_pakbon { get; set; }
        public DateTime? vohs_dat_picklist { get; set; }
        public DateTime? vohs_dat_planning { get; set; }
        public string vohs_deb_bnaam { get; set; }
        /// <summary>
        /// vohs_deb_num, vohs_fact_deb_num and vohs_hfd_deb_num are three separate ints, each 0
        /// when unset.
        /// </summary>
        public int vohs_deb_num { get; set; }
        public bool vohs_deellev_jn { get; set; }
        public int vohs_evk { get; set; }
        public int vohs_fact_deb_num { get; set; }
        public int vohs_fact_padr { get; set; }
        public int vohs_fact_pknp { get; set; }
        public int vohs_fact_plnk { get; set; }
        public decimal vohs_factor { get; set; }
        public decimal vohs_factuurwaarde { get; set; }
        public int vohs_fkrn { get; set; }
        public int vohs_functie { get; set; }
        public decimal vohs_gewicht_intra { get; set; }
        public int vohs_herkomst { get; set; }
        public int vohs_hfd_deb_num { get; set; }
        public int vohs_ict_num { get; set; }
        /// <summary>
        /// vohs_ikwh is a string and vohs_ikwr an int. The same string/int split holds for
        /// vfch/vfcr, torh/tors, vofh/vofr, vpbh/vpbr and vplh/vplr: in each pair the member ending
        /// in h takes text and the other takes a number.
        /// </summary>
        public string vohs_ikwh { get; set; }
        public int vohs_ikwr { get; set; }
        public bool vohs_intra_verwerkt { get; set; }
        public int vohs_invoer_herkomst { get; set; }
        public decimal vohs_koers { get; set; }
        public decimal vohs_korting { get; set; }
        public decimal vohs_kostprijs { get; set; }
        public int vohs_kp_sys { get; set; }
        public decimal vohs_maatstaf { get; set; }
        public string vohs_memo_alg { get; set; }
        public string vohs_memo_fac { get; set; }
        public string vohs_memo_pkb { get; set; }
        public string vohs_memo_regel { get; set; }
        /// <summary>
        /// vohs_num is an int, whereas vohs_order_nummer is a string; they are separate members.
        /// </summary>
        public int vohs_num { get; set; }
        public string vohs_oms_1 { get; set; }
        public string vohs_oms_2 { get; set; }
        public string vohs_oms_3 { get; set; }
        public string vohs_oms_header { get; set; }
        public string vohs_operator { get; set; }
        public decimal vohs_order_korting { get; set; }
        /// <summary>
        /// vohs_order_nummer is text and vohs_order_regel a separate int.
        /// </summary>
        public string vohs_order_nummer { get; set; }
        public int vohs_order_regel { get; set; }
        public int vohs_ovad { get; set; }
        public int vohs_pagt { get; set; }
        public int vohs_parg { get; set; }
        /// <summary>
        /// vohs_part and vohs_pint are strings, while every other p-prefixed vohs_ member in this
        /// run is an int.
        /// </summary>
        public string vohs_part { get; set; }
        public int vohs_pbtk { get; set; }
        public int vohs_pbtw { get; set; }
        public int vohs_pcrt { get; set; }
        public int vohs_pdbg { get; set; }
        public int vohs_per_factuur { get; set; }
        public int vohs_pfak { get; set; }
        public int vohs_pgtm { get; set; }
        public string vohs_pint { get; set; }
        public int vohs_pkbl { get; set; }
        public int vohs_plnk_bestemming { get; set; }
        public int vohs_plvk { get; set; }
        public int vohs_pmgz { get; set; }
        public int vohs_pmlk { get; set; }
        public int vohs_pobg { get; set; }
        public int vohs_pray { get; set; }
        /// <summary>
        /// vohs_prel, vohs_prel_fact and vohs_prel_hfd are three separate ints with no link between
        /// them here.
        /// </summary>
        public int vohs_prel { get; set; }
        public int vohs_prel_fact { get; set; }
        public int vohs_prel_hfd { get; set; }
        public int vohs_prtn { get; set; }
        public int vohs_ptlk { get; set; }
        public int vohs_pver { get; set; }
        public int vohs_pvlk { get; set; }
        public int vohs_pvzm { get; set; }
        public string vohs_ref_onze { get; set; }
        public string vohs_ref_uw { get; set; }
        public string vohs_referentie { get; set; }
        public string vohs_stat_num { get; set; }
        public decimal vohs_stat_waarde { get; set; }
        public string vohs_teknr { get; set; }
        public bool vohs_termijn_fact { get; set; }
        public string vohs_torh { get; set; }
        public int vohs_tors { get; set; }
        /// <summary>
        /// Five vohs_user_* ints, each 0 when unset.
        /// </summary>
        public int vohs_user_aanmaak { get; set; }
        public int vohs_user_factuur { get; set; }
        public int vohs_user_historie { get; set; }
        public int vohs_user_pakbon { get; set; }
        public int vohs_user_picklist { get; set; }
        public int vohs_val_eenheid { get; set; }
        /// <summary>
        /// A plain bool that reads false when unset.
        /// </summary>
        public bool vohs_vc_nc { get; set; }
        /// <summary>
        /// Four verkprijs decimals, with the _vv variants stored apart from the plain ones. Like
        /// vohs_koers and vohs_factor, none is computed from another here.
        /// </summary>
        public decimal vohs_verkprijs_bruto { get; set; }
        public decimal vohs_verkprijs_bruto_vv { get; set; }
        public decimal vohs_verkprijs_netto { get; set; }
        public decimal vohs_verkprijs_netto_vv { get; set; }
        public string vohs_vfch { get; set; }
        public int vohs_vfcr { get; set; }
        public string vohs_vofh { get; set; }
        public int vohs_vofr { get; set; }
        public int vohs_vosr { get; set; }
        public string vohs_vpbh { get; set; }
        public int vohs_vpbr { get; set; }
        public string vohs_vplh { get; set; }
        public int vohs_vplr { get; set; }
        /// <summary>
        /// The header and regel winstmarge are separate decimals, and neither is derived from the
        /// prices.
        /// </summary>
        public decimal vohs_winstmarge_header { get; set; }
        public decimal vohs_winstmarge_regel { get; set; }
        /// <summary>
        /// vpbh_* and vpbr_* values are stored flat on this record beside the vohs_vpbh and
        /// vohs_vpbr members.
        /// </summary>
        public string vpbh_bestelnummer { get; set; }
        public decimal vpbh_gewicht_tot { get; set; }
        public string vpbh_iso_code { get; set; }
        public string vpbh_landsdeel { get; set; }
        public decimal vpbh_waarde_tot { get; set; }
        public decimal vpbr_gewicht { get; set; }
    }
}
