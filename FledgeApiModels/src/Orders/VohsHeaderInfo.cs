/*
 * Holds eight members, each with the same name and type as a Vohs property. There is no
 * inheritance or conversion between the two classes, so filling one from the other means copying
 * each property by hand.
 */
using System;

namespace FledgeApiModels.Orders
{
    public class VohsHeaderInfo
    {
        public int admi_num { get; set; }
        public string vohs_order_nummer { get; set; }
        public string vohs_ref_uw { get; set; }
        public string vohs_ref_onze { get; set; }
        public string vohs_oms_header { get; set; }
        public string vohs_memo_alg { get; set; }
        public DateTime? vohs_dat_aanmaak { get; set; }
        public DateTime? vohs_dat_planning { get; set; }
    }
}
