namespace OutlookConnect.Common
{
    /// <summary>
    /// Eén koppeling van een mail aan een document van een administratie, zoals opgeslagen in de koppelinfo.
    /// </summary>
    public class DocumentParameter
    {
        public int admi_num { get; set; }
        public int docu_num { get; set; }
    }
}
