/*
 * Holds one article record as a flat set of public settable properties with no behaviour of its
 * own. The empty constructor leaves every int and decimal at 0, every bool false, and every string
 * and nullable date null until a caller or mapper assigns them. The numbered quantity groups and
 * the factor/operator sets are independent fields. Nothing in the class links, sums or validates
 * them, so any relation between them must be kept by whoever fills the object.
 */
using System;

namespace FledgeApiModels.Artikelen
{
    /// <summary>
    /// Property names are used exactly as declared, including mixed case such as part_BTW_type. Any
    /// mapping of columns or keys by name must match this spelling, and renaming a property changes
    /// the name such a mapping sees.
    /// </summary>
    public class Part
    {
        /// <summary>
        /// The same int admi_num appears in Dart, Dcct, Docu, Kdoc and the Financieel classes. When
        /// it is not assigned it reads as 0.
        /// </summary>
        public int admi_num { get; set; }
        public int avvl_num { get; set; }
        public int cars_num { get; set; }
        public string igoe_code { get; set; }
        public string mcod_code { get; set; }
        public string msrt_code { get; set; }
        public string norm_code { get; set; }
        public int parg_num { get; set; }
        /// <summary>
        /// The io, vo and wo groups of twenty are declared in the text order of their suffixes, not
        /// in numeric order. So __10 to __19 sit between __1 and __2, and __20 follows __2. Walking
        /// a group by declaration position rather than by name gives the wrong slot: the second io
        /// property is part_aantal_sts_io__10, not __2.
        /// </summary>
        public decimal part_aantal_sts_io__1 { get; set; }
        public decimal part_aantal_sts_io__10 { get; set; }
        public decimal part_aantal_sts_io__11 { get; set; }
        public decimal part_aantal_sts_io__12 { get; set; }
        public decimal part_aantal_sts_io__13 { get; set; }
        public decimal part_aantal_sts_io__14 { get; set; }
        public decimal part_aantal_sts_io__15 { get; set; }
        public decimal part_aantal_sts_io__16 { get; set; }
        public decimal part_aantal_sts_io__17 { get; set; }
        public decimal part_aantal_sts_io__18 { get; set; }
        public decimal part_aantal_sts_io__19 { get; set; }
        public decimal part_aantal_sts_io__2 { get; set; }
        public decimal part_aantal_sts_io__20 { get; set; }
        public decimal part_aantal_sts_io__3 { get; set; }
        public decimal part_aantal_sts_io__4 { get; set; }
        public decimal part_aantal_sts_io__5 { get; set; }
        public decimal part_aantal_sts_io__6 { get; set; }
        public decimal part_aantal_sts_io__7 { get; set; }
        public decimal part_aantal_sts_io__8 { get; set; }
        public decimal part_aantal_sts_io__9 { get; set; }
        /// <summary>
        /// The vo group has the same text-ordered layout as the io group: __1, __10 … __19, __2,
        /// __20, __3 … __9.
        /// </summary>
        public decimal part_aantal_sts_vo__1 { get; set; }
        public decimal part_aantal_sts_vo__10 { get; set; }
        public decimal part_aantal_sts_vo__11 { get; set; }
        public decimal part_aantal_sts_vo__12 { get; set; }
        public decimal part_aantal_sts_vo__13 { get; set; }
        public decimal part_aantal_sts_vo__14 { get; set; }
        public decimal part_aantal_sts_vo__15 { get; set; }
        public decimal part_aantal_sts_vo__16 { get; set; }
        public decimal part_aantal_sts_vo__17 { get; set; }
        public decimal part_aantal_sts_vo__18 { get; set; }
        public decimal part_aantal_sts_vo__19 { get; set; }
        public decimal part_aantal_sts_vo__2 { get; set; }
        public decimal part_aantal_sts_vo__20 { get; set; }
        public decimal part_aantal_sts_vo__3 { get; set; }
        public decimal part_aantal_sts_vo__4 { get; set; }
        public decimal part_aantal_sts_vo__5 { get; set; }
        public decimal part_aantal_sts_vo__6 { get; set; }
        public decimal part_aantal_sts_vo__7 { get; set; }
        public decimal part_aantal_sts_vo__8 { get; set; }
        public decimal part_aantal_sts_vo__9 { get; set; }
        /// <summary>
        /// The wo group is laid out the same way as io and vo, with twenty decimals whose suffixes
        /// sort as text.
        /// </summary>
        public decimal part_aantal_sts_wo__1 { get; set; }
        public decimal part_aantal_sts_wo__10 { get; set; }
        public decimal part_aantal_sts_wo__11 { get; set; }
        public decimal part_aantal_sts_wo__12 { get; set; }
        public decimal part_aantal_sts_wo__13 { get; set; }
        public decimal part_aantal_sts_wo__14 { get; set; }
        public decimal part_aantal_sts_wo__15 { get; set; }
        public decimal part_aantal_sts_wo__16 { get; set; }
        public decimal part_aantal_sts_wo__17 { get; set; }
        public decimal part_aantal_sts_wo__18 { get; set; }
        public decimal part_aantal_sts_wo__19 { get; set; }
        public decimal part_aantal_sts_wo__2 { get; set; }
        public decimal part_aantal_sts_wo__20 { get; set; }
        public decimal part_aantal_sts_wo__3 { get; set; }
        public decimal part_aantal_sts_wo__4 { get; set; }
        public decimal part_aantal_sts_wo__5 { get; set; }
        public decimal part_aantal_sts_wo__6 { get; set; }
        public decimal part_aantal_sts_wo__7 { get; set; }
        public decimal part_aantal_sts_wo__8 { get; set; }
        public decimal part_aantal_sts_wo__9 { get; set; }
        /// <summary>
        /// This group has five members, numbered 1 to 5. They appear in plain numeric order because
        /// no suffix has two digits.
        /// </summary>
        public decimal part_aantal_wo_sub__1 { get; set; }
        public decimal part_aantal_wo_sub__2 { get; set; }
        public decimal part_aantal_wo_sub__3 { get; set; }
        public decimal part_aantal_wo_sub__4 { get; set; }
        public decimal part_aantal_wo_sub__5 { get; set; }
        /// <summary>
        /// The bool flags default to false. An object built with the empty constructor therefore
        /// reads as all flags off, and that state can't be told apart from flags explicitly set to
        /// false.
        /// </summary>
        public bool part_aanvullen { get; set; }
        public bool part_actueel { get; set; }
        public bool part_afd_ak { get; set; }
        public bool part_afd_ant { get; set; }
        public bool part_afd_bdr { get; set; }
        public bool part_afd_prijs { get; set; }
        public bool part_backorder { get; set; }
        public bool part_barcode { get; set; }
        public bool part_bep_gewicht { get; set; }
        public bool part_bep_oppervlakte { get; set; }
        /// <summary>
        /// The decimal and int fields are not nullable. An unset value reads as 0, the same as a
        /// value deliberately set to 0.
        /// </summary>
        public decimal part_bestel_aantal { get; set; }
        public int part_bestel_eenh { get; set; }
        public decimal part_bestel_niveau { get; set; }
        public bool part_blokkeren { get; set; }
        public int part_BTW_type { get; set; }
        public bool part_calc_art { get; set; }
        public int part_calc_eenh { get; set; }
        public decimal part_calc_prijs { get; set; }
        public decimal part_calc_prijs_commercieel { get; set; }
        public string part_code { get; set; }
        public string part_code_extern { get; set; }
        /// <summary>
        /// Only the DateTime? fields, together with the strings, can be null in this class. They
        /// are the only members where "not set" differs from a zero value.
        /// </summary>
        public DateTime? part_dat_aanmaak { get; set; }
        public DateTime? part_dat_wijzig { get; set; }
        public DateTime? part_dt_prijsupdate { get; set; }
        /// <summary>
        /// From here, ebs, eif, eon, epr, eug and evk each have an int field, a decimal _factor and
        /// a string _op. eca has only _factor and _op, and evr has only the int. Nothing here
        /// applies a factor or reads an operator string; the class only stores them.
        /// </summary>
        public int part_ebs { get; set; }
        public decimal part_ebs_factor { get; set; }
        public string part_ebs_op { get; set; }
        public decimal part_eca_factor { get; set; }
        public string part_eca_op { get; set; }
        public int part_eif { get; set; }
        public decimal part_eif_factor { get; set; }
        public string part_eif_op { get; set; }
        public int part_eon { get; set; }
        public decimal part_eon_factor { get; set; }
        public string part_eon_op { get; set; }
        public int part_epr { get; set; }
        public decimal part_epr_factor { get; set; }
        public string part_epr_op { get; set; }
        public int part_eug { get; set; }
        public decimal part_eug_factor { get; set; }
        public string part_eug_op { get; set; }
        public int part_evk { get; set; }
        public decimal part_evk_factor { get; set; }
        public string part_evk_op { get; set; }
        public int part_evr { get; set; }
        /// <summary>
        /// The string fields are reference-typed and start null, not empty. Callers reading them
        /// must allow for null.
        /// </summary>
        public string part_fabr_code { get; set; }
        public string part_fotobestand { get; set; }
        public int part_gd_type { get; set; }
        public decimal part_gewicht { get; set; }
        public decimal part_gewicht_per_m { get; set; }
        public decimal part_goed_prijs { get; set; }
        public decimal part_grd_bedrag { get; set; }
        public string part_groep { get; set; }
        public decimal part_gv_prijs { get; set; }
        public bool part_ink { get; set; }
        public decimal part_ink_bedrag { get; set; }
        public bool part_keuring { get; set; }
        public decimal part_kostprijs { get; set; }
        public int part_kp_sys { get; set; }
        public bool part_kpd { get; set; }
        public int part_levtijd_ink { get; set; }
        public int part_levtijd_prd { get; set; }
        public int part_levtijd_vrk { get; set; }
        /// <summary>
        /// These are nullable dates. Each is independent of the decimal and int fields around it,
        /// such as part_ltst_bestelprijs or part_ltst_levtijd, and nothing keeps a date and its
        /// amount in step.
        /// </summary>
        public DateTime? part_ltst_bestel { get; set; }
        public decimal part_ltst_bestelprijs { get; set; }
        public DateTime? part_ltst_grd_dat { get; set; }
        public DateTime? part_ltst_ink_dat { get; set; }
        public decimal part_ltst_ink_prijs { get; set; }
        public DateTime? part_ltst_lev_dat { get; set; }
        public int part_ltst_levtijd { get; set; }
        public DateTime? part_ltst_mut_dat { get; set; }
        public DateTime? part_ltst_ontv { get; set; }
        public DateTime? part_ltst_po_dat { get; set; }
        public DateTime? part_ltst_uitg_dat { get; set; }
        public DateTime? part_ltst_vrk_dat { get; set; }
        public bool part_maakdeel { get; set; }
        public bool part_mat { get; set; }
        public bool part_meer_lok { get; set; }
        public bool part_meer_mgz { get; set; }
        public string part_memo { get; set; }
        public string part_memo_1 { get; set; }
        public string part_memo_2 { get; set; }
        public decimal part_min_voorraad { get; set; }
        public decimal part_nom_prijs { get; set; }
        public string part_oms_1 { get; set; }
        public string part_oms_2 { get; set; }
        public string part_oms_3 { get; set; }
        public decimal part_oppervlakte { get; set; }
        /// <summary>
        /// part_par_1 to part_par_6 are six separate decimals with no shared storage. Setting one
        /// leaves the others at their own values.
        /// </summary>
        public decimal part_par_1 { get; set; }
        public decimal part_par_2 { get; set; }
        public decimal part_par_3 { get; set; }
        public decimal part_par_4 { get; set; }
        public decimal part_par_5 { get; set; }
        public decimal part_par_6 { get; set; }
        public bool part_partij_reg { get; set; }
        public decimal part_porto_prijs { get; set; }
        public bool part_prd { get; set; }
        public decimal part_prod_aantal { get; set; }
        public decimal part_royalty_prijs { get; set; }
        public bool part_serienr { get; set; }
        public bool part_sticker { get; set; }
        public string part_teknr { get; set; }
        public int part_type { get; set; }
        public bool part_uitb { get; set; }
        public decimal part_uitg_bedrag { get; set; }
        public int part_user_aanmaak { get; set; }
        public int part_user_wijzig { get; set; }
        public decimal part_verh_uren { get; set; }
        public string part_verv_nr { get; set; }
        public decimal part_volume { get; set; }
        public decimal part_vrd_aantal { get; set; }
        public bool part_vrd_art { get; set; }
        public decimal part_vrd_eco { get; set; }
        public decimal part_vrd_mag { get; set; }
        public bool part_vrd_prd { get; set; }
        public decimal part_vrd_waarde { get; set; }
        public bool part_vrh_bijh { get; set; }
        public bool part_vrk { get; set; }
        public decimal part_vrk_bedrag { get; set; }
        public decimal part_vrk_kostprijs { get; set; }
        public decimal part_vrk_prijs { get; set; }
        /// <summary>
        /// part_vrk_prijs_2 and part_vrk_prijs2 are two distinct properties whose names differ only
        /// by the underscore. A value assigned to one is not visible through the other.
        /// </summary>
        public decimal part_vrk_prijs_2 { get; set; }
        public decimal part_vrk_prijs2 { get; set; }
        public decimal part_vv_prijs { get; set; }
        public bool part_wijz_kost { get; set; }
        public string part_zoeknaam { get; set; }
        /// <summary>
        /// The trailing *_num ints default to 0 when unset, like every other int here.
        /// </summary>
        public int pbtw_num { get; set; }
        public int pcrt_num { get; set; }
        public int pevp_num { get; set; }
        public int pgtm_num { get; set; }
        public int pkga_num { get; set; }
        public int pmgz_num { get; set; }
        public int pmlk_num { get; set; }
        public int pobg_num { get; set; }
        /// <summary>
        /// The empty constructor adds nothing beyond the field defaults. It provides the public
        /// parameterless way to create the object, which name-based mappers and object initialisers
        /// rely on.
        /// </summary>
        public Part()
        {
        }
    }
}
