/*
 * Carries a dcat_code and a docu_num, the same names used in Dcat and Docu, plus a nullable
 * creation date and an int user.
 */
using System;

namespace FledgeApiModels.Documents
{
    public class Dcct
    {
        public int admi_num { get; set; }
        public string dcat_code { get; set; }
        public DateTime? dcct_datum_aanmaak { get; set; }
        public int dcct_user_aanmaak { get; set; }
        public int docu_num { get; set; }
    }
}
