/*
 * Record with two string memo members, an int type and an int number, and a prel_num link, all
 * plain auto-properties.
 */
namespace FledgeApiModels.Relatie
{
    public class Pmem
    {
        public string pmem_memo { get; set; }
        public string pmem_memo_clob { get; set; }
        public int pmem_type { get; set; }
        public int pmem_vgnum { get; set; }
        public int prel_num { get; set; }
    }
}
