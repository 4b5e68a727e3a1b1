/*
 * Saves a MIME attachment's decoded content to a file, overwriting any existing file.
 */
using System.IO;
using MimeKit;

namespace FledgeMailTools
{
    public static class FledgeMimeExtensionMethods
    {
        public static void OpslaanAls(this MimePart attachment, string filename)
        {
            using (FileStream stream = File.Create(filename))
            {
                // Decoding removes the transfer encoding, such as base64, before the bytes are
                // written.
                attachment.Content.DecodeTo(stream);
            }
        }
    }
}
