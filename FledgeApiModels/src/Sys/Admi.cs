/*
 * Holds the admi_num int that every order class and several relation classes also carry, along
 * with two strings and a bool.
 */
namespace FledgeApiModels.Sys
{
    public class Admi
    {
        public int admi_num { get; set; }
        public string admi_afk { get; set; }
        public string admi_naam { get; set; }
        public bool admi_is_oefenadmi { get; set; }
    }
}
