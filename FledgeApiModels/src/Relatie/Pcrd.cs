/*
 * Small mutable record with a name, a number, two flags and plnk_num, an int with the same name
 * and type as Plnk.plnk_num.
 */
namespace FledgeApiModels.Relatie
{
    public class Pcrd
    {
        public int admi_num { get; set; }
        public bool pcrd_blok_ink { get; set; }
        public string pcrd_bnaam { get; set; }
        public int pcrd_crd_num { get; set; }
        public bool pcrd_btw_jn { get; set; }
        public int plnk_num { get; set; }
    }
}
