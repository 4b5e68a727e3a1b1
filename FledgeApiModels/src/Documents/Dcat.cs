/*
 * Pairs a string dcat_code with a string dcat_oms.
 */
namespace FledgeApiModels.Documents
{
    public class Dcat
    {
        public string dcat_code { get; set; }
        public string dcat_oms { get; set; }
    }
}
