using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace FledgeMailTools
{
    public class FledgeMimeMessage : MimeMessage
    {
        /// <summary>
        /// Vult of leegt de header X-Fledge-LinkTarget, voor opslag in het document
        /// bestemd om te verzenden naar de ontvanger.
        /// </summary>
        public string KoppelInfoNieuw
        {
            get
            {
                return Headers["X-Fledge-LinkTarget"];
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    Headers.RemoveAll("X-Fledge-LinkTarget");
                }
                else
                {
                    Headers.Replace("X-Fledge-LinkTarget", value);
                }
            }
        }

        public string KoppelInfoBestaand
        {
            get
            {
                return Headers["X-Fledge-LinkedTo"];
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    Headers.RemoveAll("X-Fledge-LinkedTo");
                }
                else
                {
                    Headers.Replace("X-Fledge-LinkedTo", value);
                }
            }
        }

        public string X_Unsent_Header
        {
            get
            {
                return Headers["X-Unsent"];
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    Headers.RemoveAll("X-Unsent");
                }
                else
                {
                    Headers.Replace("X-Unsent", value);
                }
            }
        }

        public IEnumerable<MimePart> EchteAttachments
        {
            get
            {
                // Exact type checks keep only plain MimePart files and text/xml TextParts; other
                // TextPart subtypes and message parts are excluded.
                IEnumerable<MimePart> files = this.Attachments.Where(a => a.GetType() == typeof(MimePart) || (a.GetType() == typeof(TextPart) && a.ContentType != null && a.ContentType.MimeType == "text/xml")).Cast<MimePart>();
                return files;
            }
        }

        /// <summary>
        /// Property used to postpone a Dispose call while the message is being
        /// saved; the postponed Dispose is executed at the end of OpslaanAls.
        /// </summary>
        public bool DoNotDispose
        {
            get;
            set;
        }

        private bool DisposeAfterSaveAs { get; set; }

        private bool DisposeAfterSaveAs_DisposingValue { get; set; }

        /// <summary>
        /// Standard constructor, inherits from MimeMessage.
        /// </summary>
        public FledgeMimeMessage()
            : base()
        {

        }
        
        /// <summary>
        /// Message naar bestand opslaan, as EML or MHT file.
        ///
        /// Nb. Er vindt eerst een aanroep naar WriteTo op een MemoryStream plaats,
        /// voordat er naar het bestand geschreven wordt.
        /// </summary>
        /// <param name="pathToFile">Volledige pad van het doelbestand.</param>
        /// <param name="stripUnsentHeader">Als true, wordt de X-Unsent header tijdens
        /// het opslaan weggelaten en daarna hersteld. Default: true.</param>
        public void OpslaanAls(string pathToFile, bool stripUnsentHeader = true)
        {
            // Stays null when stripping is off, so restoring afterwards never touches the header.
            string verstuurHeader = null;
            if (stripUnsentHeader)
            {
                verstuurHeader = X_Unsent_Header;
                // Assigning null removes X-Unsent entirely, so it is absent from the written
                // output.
                X_Unsent_Header = null;
            }
            else { }


            using (MemoryStream memi = new MemoryStream())
            {
                this.WriteTo(memi);
                // Only this call writes the file; the MemoryStream write above is not used for it.
                this.WriteTo(pathToFile); 
            }
            
            if (stripUnsentHeader)
            {
                // Restores the header value; if it was absent before, null keeps it absent.
                X_Unsent_Header = verstuurHeader;
            }
            else { } 

            // Cleared before the postponed Dispose so the base call is no longer deferred.
            this.DoNotDispose = false;

            if (this.DisposeAfterSaveAs)
            {
                // Reset first so a repeated save does not dispose twice.
                this.DisposeAfterSaveAs = false; // reset
                // Uses the disposing flag recorded when Dispose was first postponed.
                base.Dispose(this.DisposeAfterSaveAs_DisposingValue);
            }
        }

        /// <summary>
        /// Een zakmethode tot uitlezing van de HTML- of tekstinhoud.
        /// </summary>
        /// <param name="onlyHtml">Alleen de HTML-inhoud, zonder terugval op de tekst.</param>
        /// <param name="preferText">De tekstinhoud eerst; de HTML-inhoud wanneer die leeg is.</param>
        public string GetHtmlOrTextBody(bool suppressException = false, bool onlyHtml = false, bool preferText = false)
        {
            string inhoud = null;

            try
            {
                // HtmlBody is preferred unless empty or whitespace, in which case TextBody is
                // used; preferText turns that order round, onlyHtml reads HtmlBody alone.
                inhoud = onlyHtml ? this.HtmlBody : (preferText && !string.IsNullOrWhiteSpace(this.TextBody)) ? this.TextBody : string.IsNullOrWhiteSpace(this.HtmlBody) ? this.TextBody : this.HtmlBody;
            }
            catch
            {
                // With suppressException true the error is swallowed and inhoud stays null.
                if (!suppressException)
                {
                    throw;
                }
                else { }
            }

            // Second attempt at TextBody covers the case where the first read failed before
            // assigning.
            if (string.IsNullOrWhiteSpace(inhoud) && !onlyHtml)
            {
                try
                {
                    inhoud = this.TextBody;
                }
                catch
                {
                    if (!suppressException)
                    {
                        throw;
                    }
                    else { }
                }
            }

            return inhoud;
        }

        /// <summary>
        /// Stelt het disposen uit zolang DoNotDispose gezet is; OpslaanAls voert
        /// het uitgestelde disposen daarna alsnog uit.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // While DoNotDispose is set, Dispose only records the request; OpslaanAls performs it
            // later.
            if (this.DoNotDispose)
            {
                this.DisposeAfterSaveAs = true;
                this.DisposeAfterSaveAs_DisposingValue = disposing;
            }
            else
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Override methode, die de message als UTF-8 string teruggeeft, zonder de
        /// message te disposen.
        /// </summary>
        public override string ToString()
        {
            string waarde = "";
            using (MemoryStream memi = new MemoryStream())
            {
                this.WriteTo(memi);
                // Bytes are decoded as UTF-8 regardless of the charsets the message parts declare.
                waarde = Encoding.UTF8.GetString(memi.ToArray());
            }
            return waarde;
        }
    }
}
