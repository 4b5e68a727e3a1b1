/*
 * Record whose gebr_num int and gebr_code string share their name and type with gebr_num in Mdwa,
 * Phda and Phdo and with gebr_code in Inis.
 */
namespace FledgeApiModels.Sys
{
    public class Gebr
    {
        public string gebr_code { get; set; }
        public int gebr_num { get; set; }
        public string gebr_naam { get; set; }
        public string gebr_mail_id { get; set; }
        public bool gebr_geblokkeerd { get; set; }
    }
}
