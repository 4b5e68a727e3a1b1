namespace FledgeApiModels.Artikelen
{
    /// <summary>
    /// Links a customer to a customer-specific code for an article within one administration;
    /// dart_part holds the customer's code.
    /// </summary>
    public class Dart
    {
        public int admi_num { get; set; }
        /// <summary>
        /// Code van een (eind)produkt.
        /// </summary>
        public string dart_part { get; set; }
        public string part_code { get; set; }
        public int pdeb_deb_num { get; set; }
        /// <summary>
        /// Tekeningnummer van het artikel bij de klant.
        /// </summary>
        public string Teknr { get; set; }
        public int ID { get; set; }
        public Dart()
        {
        }
    }
}
