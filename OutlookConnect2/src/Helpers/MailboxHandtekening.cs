/*
 * Holds an email address with two signature strings. Under the data contract only the three
 * DataMember properties serialize.
 */
using System.Runtime.Serialization;

namespace OutlookConnect2.Helpers
{
    [DataContract]
    public class MailboxHandtekening
    {
        /// <summary>
        /// Not a DataMember, so it is left out of serialization, as is DisplayName.
        /// </summary>
        public int MailboxType { get; set; }

        public string DisplayName { get; set; }

        [DataMember]
        public string EmailAdres { get; set; }

        [DataMember]
        public string SignatureNew { get; set; }

        [DataMember]
        public string SignatureReply { get; set; }
    }
}
