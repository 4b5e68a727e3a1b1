/*
 * Minimal record of four auto-properties, where pdeb_deb_num has the same name and type as the
 * member in Vofh and Vorh.
 */
namespace FledgeApiModels.Relatie
{
    public class Pdeb
    {
        public int admi_num { get; set; }
        public bool pdeb_blok_verk { get; set; }
        public string pdeb_bnaam { get; set; }
        public int pdeb_deb_num { get; set; }
    }
}
