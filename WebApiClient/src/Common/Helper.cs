using FledgeApiModels.Documents;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using WebApiClient.Helper;
using WebApiClient.Logic.Documents;

namespace OutlookConnect.Common
{
    public static class Helper
    {
        // Kopregel "From:"/"Van:" van een geciteerd bericht, ook achter "> " of "*" (vet als platte tekst)
        private const string CitaatKop = @"^[ \t>*]*(From|Van)[ \t*]*:";

        #region Koppelinfo
        /// <summary>
        /// Leest de koppelinfo (BillingInformation / X-Fledge-LinkedTo) in de vorm "admi_num:docu_num;admi_num:docu_num".
        /// Onleesbare delen worden overgeslagen; lege tekst geeft een lege lijst.
        /// </summary>
        public static List<DocumentParameter> GetDocumentParameters(string koppelInfo)
        {
            List<DocumentParameter> result = new List<DocumentParameter>();
            foreach (string paar in (koppelInfo ?? "").Split(';'))
            {
                string[] delen = paar.Split(':');
                if (delen.Length == 2 && int.TryParse(delen[0], out int admi_num) && int.TryParse(delen[1], out int docu_num))
                {
                    result.Add(new DocumentParameter() { admi_num = admi_num, docu_num = docu_num });
                }
            }
            return result;
        }

        /// <summary>
        /// Voegt een paar toe aan de koppelinfo; een paar dat er al in staat laat de tekst ongewijzigd.
        /// </summary>
        public static string AddDocumentParameter(string koppelInfo, int admi_num, int docu_num)
        {
            if (GetDocumentParameters(koppelInfo).Exists(d => d.admi_num == admi_num && d.docu_num == docu_num))
            {
                return koppelInfo;
            }
            string paar = admi_num + ":" + docu_num;
            return string.IsNullOrWhiteSpace(koppelInfo) ? paar : koppelInfo + ";" + paar;
        }
        #endregion Koppelinfo

        #region Koppelingen
        public static T BufferCopy<T>(object source)
        {
            return LogicHelper.BufferCopy<T>(source);
        }

        // Een document dat niet (meer) bestaat geeft bij GetKdocAuthorizedList null: dan is er niets toe te voegen
        public static void AddToListIfUnique(IList<DisplayableKdoc> list, IEnumerable<Kdoc> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (Kdoc item in items)
            {
                AddToListIfUnique(list, item);
            }
        }

        public static void AddToListIfUnique(IList<DisplayableKdoc> list, Kdoc item)
        {
            if (!list.Any(k => DocuLogic.IsKoppeldoelGelijk(k, item)))
            {
                list.Add(BufferCopy<DisplayableKdoc>(item));
            }
        }

        /// <summary>
        /// Omschrijvingen: onderwerp, afzender en ontvangers; memo: de kopgegevens gevolgd door de tekst van de mail.
        /// </summary>
        public static void VulOmschrijvingenEnMemoMetEmailInfo(Kdoc kdoc, string from, string to, string cc, string subject, string body)
        {
            kdoc.docu_oms_1 = SafeSubstring(subject, 0, 80);
            kdoc.docu_oms_2 = SafeSubstring("Van: " + from, 0, 80);
            kdoc.docu_oms_3 = SafeSubstring("Aan: " + to, 0, 80);
            kdoc.docu_memo = string.Join(Environment.NewLine, "Van: " + from, "Aan: " + to, "CC: " + cc, "Onderwerp: " + subject, "", StripHTML(body, Environment.NewLine));
        }
        #endregion Koppelingen

        #region Tekst
        /// <summary>
        /// HTML naar platte tekst met het opgegeven regeleinde. Platte tekst houdt zijn regels.
        /// </summary>
        public static string StripHTML(string html, string newline)
        {
            if (string.IsNullOrEmpty(html))
            {
                return html;
            }
            string tekst = html;
            if (Regex.IsMatch(tekst, @"<(html|body|div|p|br|span|table)\b", RegexOptions.IgnoreCase))
            {
                tekst = Regex.Replace(tekst, @"<(head|style|script)\b.*?</\1\s*>|<!--.*?-->", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                // In HTML is witruimte geen regeleinde; regels ontstaan uit br en het einde van een blok
                tekst = Regex.Replace(tekst, @"\s+", " ");
                tekst = Regex.Replace(tekst, @"<(br|/p|/div|/tr|/li|/h\d)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
                tekst = WebUtility.HtmlDecode(Regex.Replace(tekst, "<[^>]*>", "")).Replace('\u00A0', ' ');
                tekst = Regex.Replace(Regex.Replace(tekst, @" *\n *", "\n"), @"\n{3,}", "\n\n").Trim();
            }
            return Regex.Replace(tekst, @"\r\n|\r|\n", newline);
        }

        /// <summary>
        /// Platte tekst van een antwoord zonder de geciteerde eerdere berichten.
        /// </summary>
        public static string StripReply(string body)
        {
            string tekst = StripHTML(body, "\n");
            Match match = Regex.Match(tekst, CitaatKop + @"|^-{3,}[^\n]*(Original Message|Oorspronkelijk bericht|Forwarded message|Doorgestuurd bericht)|^(On|Op) [^\n]*(wrote|schreef)[^\n]*:[ \t]*$|^>",
                RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return match.Success ? tekst.Substring(0, match.Index) : tekst;
        }

        /// <summary>
        /// E-mailadres op de "From:"/"Van:"-regel van het eerste geciteerde bericht; null als die er niet is.
        /// </summary>
        public static string FindOriginalSender(string body)
        {
            Match match = Regex.Match(StripHTML(body, "\n") ?? "", CitaatKop + @"[^\n]*?(?<adres>[\w.+'-]+@[\w-]+(\.[\w-]+)+)",
                RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return match.Success ? match.Groups["adres"].Value : null;
        }

        // Substring die nooit een fout geeft: start en lengte worden binnen de tekst gehouden
        public static string SafeSubstring(string s, int start, int length)
        {
            if (s == null)
            {
                return null;
            }
            start = Math.Min(Math.Max(start, 0), s.Length);
            return s.Substring(start, Math.Min(Math.Max(length, 0), s.Length - start));
        }

        /// <summary>
        /// Breekt tekst af op woordgrenzen tot regels van hooguit width tekens (een te lang woord krijgt een eigen regel).
        /// Bestaande regeleinden blijven staan; de regels worden gescheiden door Environment.NewLine.
        /// </summary>
        public static string Wrap(string text, int width)
        {
            List<string> regels = new List<string>();
            foreach (string alinea in text.Replace("\r\n", "\n").Split('\n'))
            {
                string regel = "";
                foreach (string woord in alinea.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (regel.Length > 0 && regel.Length + 1 + woord.Length > width)
                    {
                        regels.Add(regel);
                        regel = "";
                    }
                    regel += (regel.Length > 0 ? " " : "") + woord;
                }
                regels.Add(regel);
            }
            return string.Join(Environment.NewLine, regels);
        }
        #endregion Tekst

        #region Bestanden
        // Accepteert een map die eindigt op een scheidingsteken of een volledig bestandspad
        public static void CreateDirectoryStructure(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
        }

        /// <summary>
        /// Bestandsnaam (zonder map) uit datum en onderwerp, zonder tekens die Windows niet toestaat,
        /// met een volgnummer als de naam in dir al bestaat.
        /// </summary>
        public static string SetUniekeBestandsNaam(string dir, DateTime datum, string subject, string extension)
        {
            string basis = datum.ToString("yyyyMMdd_HHmmss") + "_" + SafeSubstring(subject, 0, 100);
            basis = Regex.Replace(basis, @"[\\/:*?""<>|\x00-\x1f]", "_").Trim();
            string naam = basis + extension;
            for (int volgnummer = 2; File.Exists(Path.Combine(dir, naam)); volgnummer++)
            {
                naam = basis + "_" + volgnummer + extension;
            }
            return naam;
        }

        public static class IconUtil
        {
            /// <summary>
            /// Pictogram van 16x16 voor het bestandstype, voor de afbeeldingkolom van een grid.
            /// Geeft de runtime geen pictogram, dan een eenvoudig getekend blad.
            /// </summary>
            public static Bitmap GetIcon(string path)
            {
                try
                {
                    using (Icon icon = Icon.ExtractAssociatedIcon(path))
                    using (Bitmap groot = icon.ToBitmap())
                    {
                        return new Bitmap(groot, 16, 16);
                    }
                }
                catch (Exception)
                {
                    Bitmap blad = new Bitmap(16, 16);
                    using (Graphics g = Graphics.FromImage(blad))
                    {
                        g.FillRectangle(Brushes.White, 2, 0, 12, 15);
                        g.DrawRectangle(Pens.Gray, 2, 0, 11, 15);
                    }
                    return blad;
                }
            }
        }
        #endregion Bestanden
    }
}
