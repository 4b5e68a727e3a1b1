/*
 * A subset of Ifbr fields. ifcr_order_regel, ifcr_aantal, ifcr_prijs_ink_fact and ifbr_regel_lev
 * are nullable, so an unsent value stays null rather than 0.
 */
namespace FledgeApiModels.Financieel
{
    public class IfbrDTO
    {
        public int admi_num { get; set; }
        public string ifbh_num { get; set; }
        public string ifcr_order_num { get; set; }
        public int? ifcr_order_regel { get; set; }
        public decimal? ifcr_aantal { get; set; }
        public decimal? ifcr_prijs_ink_fact { get; set; }
        public string ifbr_oms_lev { get; set; }
        public int? ifbr_regel_lev { get; set; }
    }
}
