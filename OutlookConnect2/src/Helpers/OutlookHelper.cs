/*
 * Collects standalone helpers around the Outlook object model and WinForms. They convert a
 * MailItem into a MimeKit message with its attachments and read MAPI properties through
 * PropertyAccessor, such as transport headers, access rights and a store's SMTP address. They also
 * resolve Exchange addresses and provide small UI aids for links, placeholders and a self-closing
 * notice. The methods share no state besides the property-tag constants, so each can be called on
 * its own. GetEmailAddressForExchangeServer goes through Globals.ThisAddIn and so needs the
 * running add-in.
 */
using FledgeMailTools;
using Microsoft.Win32;
using MimeKit;
using OutlookConnect.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookConnect2.Helpers
{
    /// <summary>
    /// Hulpmethoden rond het objectmodel van Outlook.
    /// </summary>
    public static class OutlookHelper
    {
        /// <summary>
        /// MAPI property tags read through PropertyAccessor.GetProperty. Only the modify bit of the
        /// access value is tested.
        /// </summary>
        const string PR_TRANSPORT_MESSAGE_HEADERS = "http://schemas.microsoft.com/mapi/proptag/0x007D001E";
        const string PR_SMTP_ADDRESS = "http://schemas.microsoft.com/mapi/proptag/0x39FE001E";
        const string PR_ACCESS = "http://schemas.microsoft.com/mapi/proptag/0x0FF40003";
        const int MAPI_ACCESS_MODIFY = 0x1;

        /// <summary>
        /// Maakt van elke URL in de tekst een link, met de URL als LinkData.
        /// </summary>
        public static List<LinkLabel.Link> CreateLinksForLinkLabelText(string text)
        {
            List<LinkLabel.Link> links = new List<LinkLabel.Link>();
            if (!String.IsNullOrEmpty(text))
            {
                // The last character may not be whitespace, a quote, an angle bracket or closing
                // punctuation. So a full stop or bracket right after a URL stays out of the link.
                foreach (Match match in Regex.Matches(text, @"(https?://|www\.)[^\s""'<>]+[^\s""'<>.,;:!?)]"))
                {
                    links.Add(new LinkLabel.Link(match.Index, match.Length, match.Value));
                }
            }
            return links;
        }

        /// <summary>
        /// De transportheaders van de mail, één regel per header (vervolgregels samengevoegd).
        /// </summary>
        public static List<string> GetInternetHeaders(Outlook.MailItem mailItem)
        {
            List<string> headers = new List<string>();
            // as string gives null for a non-string value, which is handled as no headers.
            string headerTekst = mailItem.PropertyAccessor.GetProperty(PR_TRANSPORT_MESSAGE_HEADERS) as string;
            if (!String.IsNullOrEmpty(headerTekst))
            {
                foreach (string regel in headerTekst.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
                {
                    // A folded line continues the previous header and is appended with one space.
                    // A continuation before any header is dropped, and so are blank lines.
                    if ((regel.StartsWith(" ") || regel.StartsWith("\t")) && headers.Count > 0)
                    {
                        headers[headers.Count - 1] += " " + regel.Trim();
                    }
                    else if (!String.IsNullOrWhiteSpace(regel))
                    {
                        headers.Add(regel);
                    }
                }
            }
            return headers;
        }

        /// <summary>
        /// Zet de mail om naar een MIME-bericht. De koppelinfo (BillingInformation) gaat mee in KoppelInfoBestaand.
        /// </summary>
        public static FledgeMimeMessage ConvertMailItemToRFC822(Outlook.MailItem mailItem, bool alsoSaveMailAsRFC822 = false)
        {
            FledgeMimeMessage message = new FledgeMimeMessage();
            message.From.Add(new MailboxAddress(mailItem.SenderName, mailItem.SenderEmailAddress));
            foreach (Outlook.Recipient recipient in mailItem.Recipients)
            {
                MailboxAddress adres = new MailboxAddress(recipient.Name, recipient.Address);
                // Recipients that are neither CC nor BCC go to To.
                if (recipient.Type == (int)Outlook.OlMailRecipientType.olCC)
                {
                    message.Cc.Add(adres);
                }
                else if (recipient.Type == (int)Outlook.OlMailRecipientType.olBCC)
                {
                    message.Bcc.Add(adres);
                }
                else
                {
                    message.To.Add(adres);
                }
            }
            if (mailItem.ReplyRecipients != null)
            {
                foreach (Outlook.Recipient recipient in mailItem.ReplyRecipients)
                {
                    message.ReplyTo.Add(new MailboxAddress(recipient.Name, recipient.Address));
                }
            }
            message.Subject = mailItem.Subject ?? "";
            message.Date = mailItem.SentOn;

            BodyBuilder builder = new BodyBuilder() { TextBody = mailItem.Body, HtmlBody = mailItem.HTMLBody };
            // Attachments are written to a fresh folder and read back as bytes. The folder is
            // removed in finally, also when saving fails.
            string tempDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(tempDir);
            try
            {
                // Outlook collections are indexed from 1. Two attachments with the same name reuse
                // one path, but each is read right after saving, so both keep their own bytes.
                for (int i = 1; i <= mailItem.Attachments.Count; i++)
                {
                    Outlook.Attachment attachment = mailItem.Attachments[i];
                    string tempFile = Path.Combine(tempDir, attachment.FileName);
                    attachment.SaveAsFile(tempFile);
                    builder.Attachments.Add(attachment.FileName, File.ReadAllBytes(tempFile));
                }
            }
            finally
            {
                Directory.Delete(tempDir, true);
            }
            message.Body = builder.ToMessageBody();
            // BillingInformation carries the link data into the message.
            message.KoppelInfoBestaand = mailItem.BillingInformation;

            // The optional .eml copy goes to the temp folder, under a name that
            // Helper.SetUniekeBestandsNaam makes from the received time and subject.
            if (alsoSaveMailAsRFC822)
            {
                string dir = Path.GetTempPath();
                message.OpslaanAls(Path.Combine(dir, Helper.SetUniekeBestandsNaam(dir, mailItem.ReceivedTime, mailItem.Subject, ".eml")));
            }
            return message;
        }

        /// <summary>
        /// Het SMTP-adres bij een Exchange-adres (X.500); null wanneer dat niet te bepalen is.
        /// </summary>
        public static string GetEmailAddressForExchangeServer(string exchangeAddress)
        {
            Outlook.Recipient recipient = Globals.ThisAddIn.Application.Session.CreateRecipient(exchangeAddress);
            // Without a resolved address entry, or when the entry is not an Exchange user, the
            // result is null.
            recipient.Resolve();
            Outlook.ExchangeUser exchangeUser = recipient.AddressEntry?.GetExchangeUser();
            return exchangeUser?.PrimarySmtpAddress;
        }

        /// <summary>
        /// Toont een korte melding rechtsonder in beeld, die vanzelf weer sluit.
        /// </summary>
        public static void ToonMelding(IWin32Window owner, bool isFout, string regel1, string regel2)
        {
            Form melding = new Form()
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                StartPosition = FormStartPosition.Manual,
                ShowInTaskbar = false,
                TopMost = true,
                Size = new Size(360, 90),
                Text = isFout ? "Fout" : "Fledge"
            };
            melding.Controls.Add(new Label() { Dock = DockStyle.Fill, Padding = new Padding(8), Text = regel1 + Environment.NewLine + regel2, ForeColor = isFout ? Color.DarkRed : SystemColors.ControlText });
            Rectangle werkgebied = Screen.PrimaryScreen.WorkingArea;
            // Placed 10 pixels inside the bottom-right corner of the primary screen's work area.
            // For example, a 1920 by 1040 area at the origin gives (1550, 940).
            melding.Location = new Point(werkgebied.Right - melding.Width - 10, werkgebied.Bottom - melding.Height - 10);

            // The WinForms Timer ticks on the UI thread. Its first tick disposes it and closes the
            // notice, so the notice closes once, after 5 seconds.
            Timer sluitTimer = new Timer() { Interval = 5000 };
            sluitTimer.Tick += (s, e) => { sluitTimer.Dispose(); melding.Close(); };
            sluitTimer.Start();
            // Shown modeless, so the caller goes on at once.
            melding.Show(owner);
        }

        /// <summary>
        /// True wanneer de gebruiker de mail niet mag wijzigen (PR_ACCESS zonder MAPI_ACCESS_MODIFY).
        /// </summary>
        public static bool IsMailItemReadOnly(Outlook.MailItem mailItem)
        {
            // Example: an access value of 2 gives 2 & 1 = 0, so the mail is read-only; 3 gives 1,
            // so it is writable.
            return (Convert.ToInt32(mailItem.PropertyAccessor.GetProperty(PR_ACCESS)) & MAPI_ACCESS_MODIFY) == 0;
        }

        /// <summary>
        /// Grijze tekst in een lege TextBox, die bij het invoeren verdwijnt. De placeholder is dan de Text van de TextBox.
        /// </summary>
        public static void SetPlaceholderText(TextBox textBox, string placeholder)
        {
            // The original colour is kept so that Enter can restore it. Each call adds another
            // pair of handlers, so call this once per TextBox.
            Color tekstKleur = textBox.ForeColor;
            textBox.Text = placeholder;
            textBox.ForeColor = Color.Gray;
            textBox.Enter += (s, e) =>
            {
                // Typed text that equals the placeholder is also cleared on Enter.
                if (textBox.Text == placeholder)
                {
                    textBox.Text = "";
                    textBox.ForeColor = tekstKleur;
                }
            };
            textBox.Leave += (s, e) =>
            {
                if (String.IsNullOrEmpty(textBox.Text))
                {
                    textBox.Text = placeholder;
                    textBox.ForeColor = Color.Gray;
                }
            };
        }

        /// <summary>
        /// Het SMTP-adres van de mailbox van een store.
        /// </summary>
        public static bool TryGetSmtpAddress(Outlook.Store store, out string smtpAddress)
        {
            smtpAddress = store.PropertyAccessor.GetProperty(PR_SMTP_ADDRESS) as string;
            // A missing or blank property gives false.
            return !String.IsNullOrWhiteSpace(smtpAddress);
        }

        /// <summary>
        /// De namen van de standaardhandtekeningen van Outlook (nieuw, antwoord/doorsturen).
        /// </summary>
        public static bool GetOutlookSignature(string emailAdres, out string signatureNew, out string signatureReply)
        {
            // Reads the current user's MailSettings values. A missing key leaves both names null
            // and returns false.
            using (RegistryKey mailSettings = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\16.0\Common\MailSettings"))
            {
                signatureNew = mailSettings?.GetValue("NewSignature") as string;
                signatureReply = mailSettings?.GetValue("ReplySignature") as string;
            }
            return signatureNew != null || signatureReply != null;
        }

        /// <summary>
        /// De map met de handtekeningen van Outlook in de applicatiedata van de gebruiker.
        /// </summary>
        public static string GetOutlookSignaturesDirectory()
        {
            // CreateDirectory creates the folder if needed and returns it as it is when it already
            // exists, so the returned path names an existing folder.
            return Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Signatures")).FullName;
        }
    }
}
