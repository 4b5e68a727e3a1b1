/*
 * Holds the add-in's shared state and its initialisation. ThisAddIn_Startup runs under a lock: it
 * gets an API token and checks the add-in version, then loads the current user, administrations,
 * writable document categories and ini settings into public fields that the rest of the add-in
 * reads. Failures are collected rather than thrown. GetApiAccessToken renews the token on demand
 * for every API call, and all ini reads share one cache, which Shutdown discards. The class also
 * hooks new mail windows to insert a per-mailbox signature, and offers helpers for upload folders
 * and for undoing a document registration whose file was never written.
 */
using FledgeApiModels.Documents;
using FledgeApiModels.Sys;
using Newtonsoft.Json;
using OutlookConnect.Common;
using OutlookConnect2.Helpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using WebApiClient;
using WebApiClient.Logic.ApiInfo;
using WebApiClient.Logic.Documents;
using WebApiClient.Logic.Sys;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookConnect2
{
    public partial class ThisAddIn
    {
        // Instellingen van de add-in in de ini-instellingen van de server: algemeen (ALG) of per gebruiker
        const string IniSectie = "Mailkoppeling";
        const string IniAlgemeen = "ALG";

        /// <summary>
        /// Serialises Startup and Shutdown, because Startup can also be rerun from the ribbon while
        /// the add-in is live.
        /// </summary>
        private readonly object initialisatieLock = new object();
        private OAuthToken apiToken;
        private Gebr huidigeGebruiker;
        /// <summary>
        /// Passed into every InisLogic lookup as a shared cache. Shutdown replaces it with an empty
        /// list.
        /// </summary>
        private List<InisCacheEntry> inisCache = new List<InisCacheEntry>();
        private bool orderInboxDeelnemer;

        public string apiURL;
        public OutlookConnectVersionStatus OutlookConnectVersieStatus;
        public bool emailAccountIsBrateNex;
        /// <summary>
        /// Filled by every Startup run. It is empty when that run succeeded and null after
        /// Shutdown.
        /// </summary>
        public List<Exception> initialisatieFouten;
        public DateTime? initialisatieMoment;
        /// <summary>
        /// Null before the first run and after Shutdown, false while Startup runs, and true once it
        /// has finished, whether it succeeded or failed.
        /// </summary>
        public bool? initialisatieGereed;
        public string foutmelding;
        public string infomelding;
        public string myEmailAddress;
        public Outlook.NameSpace outlookNameSpace;
        public List<Admi> administraties;
        public List<Dcat> documentCategorieen;
        public bool ToestaanMakenOfferte;
        public bool ToestaanMakenOrder;
        public bool ToestaanMakenBoekingsvoorstelInkoopfactuur;
        public string OrderInboxURL;
        public string Setting_UploadDirDocumenten;
        public IEnumerable<MailboxHandtekening> MailboxHandtekeningen;

        public string OutlookConnectVersie
        {
            get
            {
                // This assembly version is what Startup sends to the server for the version check.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        #region Start en stop

        /// <summary>
        /// (Her)initialiseert de add-in: token, versiecontrole, gebruiker, administraties, categorieën en instellingen.
        /// Mag opnieuw en vanuit een worker-thread aangeroepen worden; fouten komen in initialisatieFouten.
        /// </summary>
        public void ThisAddIn_Startup(object sender, EventArgs e)
        {
            lock (initialisatieLock)
            {
                // Marked false before any work, so readers can tell the fields are being rebuilt.
                initialisatieGereed = false;
                List<Exception> fouten = new List<Exception>();
                try
                {
                    Logger.Log("OutlookConnect2 initialiseren...");
                    // The MAPI namespace is fetched once and then kept across re-initialisations.
                    outlookNameSpace = outlookNameSpace ?? Application.GetNamespace("MAPI");
                    // Unsubscribing first means a rerun of Startup leaves exactly one NewInspector
                    // handler, not one per run.
                    Application.Inspectors.NewInspector -= Inspectors_NewInspector;
                    Application.Inspectors.NewInspector += Inspectors_NewInspector;
                    myEmailAddress = outlookNameSpace.CurrentUser?.Address;
                    // An empty or whitespace setting leaves MailboxHandtekeningen null, which
                    // turns off signature insertion in Inspectors_NewInspector.
                    MailboxHandtekeningen = String.IsNullOrWhiteSpace(Properties.Settings.Default.Signatures) ? null : JsonConvert.DeserializeObject<List<MailboxHandtekening>>(Properties.Settings.Default.Signatures);

                    apiURL = Properties.Settings.Default.ApiURL;
                    if (String.IsNullOrWhiteSpace(apiURL))
                    {
                        throw new ApplicationException("Er is nog geen adres van de Fledge web API ingesteld. Stel dit in via de configuratie.");
                    }
                    // Clearing the token forces a fresh login, so changed credentials from the
                    // settings dialog are used.
                    apiToken = null;
                    string apiToken_accessToken = GetApiAccessToken();

                    var versie = new ApiInfoLogic(apiToken_accessToken, apiURL).VerifyOutlookConnectVersion(OutlookConnectVersie);
                    OutlookConnectVersieStatus = versie.Item1;
                    // A server message upgrades an OK status to InfoOnly and is kept in
                    // infomelding together with the download link.
                    if (versie.Item2 != null && !String.IsNullOrWhiteSpace(versie.Item2.message))
                    {
                        infomelding = String.Format("{0} {1}", versie.Item2.message, versie.Item2.download_url).Trim();
                        if (OutlookConnectVersieStatus == OutlookConnectVersionStatus.OK)
                        {
                            OutlookConnectVersieStatus = OutlookConnectVersionStatus.InfoOnly;
                        }
                    }
                    if (OutlookConnectVersieStatus == OutlookConnectVersionStatus.TooOld)
                    {
                        // A TooOld status stops initialisation here, and the message becomes the
                        // reported error.
                        throw new ApplicationException(infomelding);
                    }

                    huidigeGebruiker = new GebrLogic(apiToken_accessToken, apiURL).GetCurrentUser();
                    administraties = new AdmiLogic(apiToken_accessToken, apiURL).ReadList() ?? new List<Admi>();
                    documentCategorieen = new DocuLogic(apiToken_accessToken, apiURL).GetWritableDcat() ?? new List<Dcat>();

                    Setting_UploadDirDocumenten = GetIniString(IniAlgemeen, "UploadDirDocumenten", "");
                    OrderInboxURL = GetIniString(IniAlgemeen, "OrderInboxURL", "");
                    // From here the ini flags are per user (huidigeGebruiker's code). The string
                    // settings above use the general ALG section.
                    orderInboxDeelnemer = GetIniBool("OrderInboxDeelnemer");
                    ToestaanMakenOfferte = GetIniBool("ToestaanMakenOfferte");
                    ToestaanMakenOrder = GetIniBool("ToestaanMakenOrder");
                    ToestaanMakenBoekingsvoorstelInkoopfactuur = GetIniBool("ToestaanMakenBoekingsvoorstelInkoopfactuur");

                    string helpdeskDomein = GetIniString(IniAlgemeen, "HelpdeskEmailDomein", "");
                    emailAccountIsBrateNex = !String.IsNullOrWhiteSpace(helpdeskDomein) && myEmailAddress != null
                        && myEmailAddress.EndsWith("@" + helpdeskDomein, StringComparison.InvariantCultureIgnoreCase);
                }
                catch (Exception ex)
                {
                    Logger.LogError(ex);
                    // Any failure ends the remaining steps. Fields set before the failure keep
                    // their new values, and later fields keep their previous ones.
                    fouten.Add(ex);
                }

                initialisatieFouten = fouten;
                // All error messages joined, one per line. When there are no errors this is an
                // empty string.
                foutmelding = String.Join(Environment.NewLine, fouten.Select(f => f.Message));
                initialisatieMoment = DateTime.Now;
                initialisatieGereed = true;
                Logger.Log(fouten.Count == 0 ? "OutlookConnect2 is geïnitialiseerd." : "OutlookConnect2 initialisatie mislukt: " + foutmelding);
            }
        }

        public void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            lock (initialisatieLock)
            {
                // Clears cached server data so a later Startup reloads everything. The Outlook
                // namespace and the public settings fields are left as they are.
                apiToken = null;
                huidigeGebruiker = null;
                inisCache = new List<InisCacheEntry>();
                administraties = null;
                documentCategorieen = null;
                initialisatieFouten = null;
                initialisatieGereed = null;
                foutmelding = null;
                infomelding = null;
            }
        }

        #endregion

        #region Api

        /// <summary>
        /// Het access token van de web API; vernieuwd wanneer het verlopen is.
        /// </summary>
        public string GetApiAccessToken()
        {
            // Renews the token when there is none or when it expires within a minute. For example,
            // if it expires at 10:00:30 and the time is 09:59:45, then now plus one minute is
            // 10:00:45, so the token is renewed.
            if (apiToken == null || apiToken.expires <= DateTime.Now.AddMinutes(1))
            {
                string httpResponse = "";
                var status = new WebApiClient.WebApiClient().GetToken(apiURL, Properties.Settings.Default.Gebruikersnaam, Properties.Settings.Default.Wachtwoord, out OAuthToken token, ref httpResponse);
                // No token means the login failed. The exception carries the URL, the numeric
                // status and the raw response text.
                if (token == null)
                {
                    throw new ApplicationException(String.Format("Aanmelden bij de Fledge web API ({0}) is mislukt: {1} {2}", apiURL, (int)status, httpResponse));
                }
                apiToken = token;
            }
            return apiToken.access_token;
        }

        private string GetIniString(string gebr_code, string entry, string defaultWaarde)
        {
            // Each call may renew the token before the lookup. The shared inisCache is passed in
            // on every call.
            return new InisLogic(GetApiAccessToken(), apiURL).GetString(inisCache, gebr_code, IniSectie, entry, defaultWaarde);
        }

        private bool GetIniBool(string entry)
        {
            // With no current user the code is null. Missing entries default to "0", so unset
            // flags read as false.
            string waarde = GetIniString(huidigeGebruiker?.gebr_code, entry, "0");
            // Only "1" or "true" (in any case) count as true. Any other value is false.
            return waarde == "1" || String.Equals(waarde, "true", StringComparison.InvariantCultureIgnoreCase);
        }

        public bool IsOrderInboxDeelnemer()
        {
            return orderInboxDeelnemer;
        }

        /// <summary>
        /// Artikelcode voor offerte- en orderregels zonder bekend artikel; null wanneer niet ingesteld.
        /// </summary>
        public string TerugvalArtikelVoorOfferteOfOrderRegels(int admi_num)
        {
            // The key carries the administration number; for administration 5 it is
            // TerugvalArtikel_5. Empty or whitespace values come back as null.
            string code = GetIniString(IniAlgemeen, "TerugvalArtikel_" + admi_num, "");
            return String.IsNullOrWhiteSpace(code) ? null : code;
        }

        public string DocumentCategorieVoorInkoopfacturen(int admi_num)
        {
            // Same per-administration key scheme. Unlike the fallback article, an unset value is
            // returned as an empty string.
            return GetIniString(IniAlgemeen, "DocumentCategorieInkoopfacturen_" + admi_num, "");
        }

        #endregion

        #region Handtekeningen

        /// <summary>
        /// Een nieuwe mail of een antwoord vanuit een gedeelde mailbox krijgt de handtekening die in FormSignatures voor die mailbox gekozen is.
        /// </summary>
        private void Inspectors_NewInspector(Outlook.Inspector inspector)
        {
            try
            {
                Outlook.MailItem mailItem = inspector.CurrentItem as Outlook.MailItem;
                Outlook.Folder folder = mailItem?.Parent as Outlook.Folder;
                // Skips non-mail items, sent mail, items with no folder, the case where no
                // signatures are configured, and stores whose SMTP address cannot be found.
                if (mailItem == null || mailItem.Sent || folder == null || MailboxHandtekeningen == null
                    || !OutlookHelper.TryGetSmtpAddress(folder.Store, out string mailboxAdres))
                {
                    return;
                }
                // The mailbox address must equal the configured address exactly. With no match,
                // handtekening is null and nothing is inserted.
                MailboxHandtekening handtekening = MailboxHandtekeningen.FirstOrDefault(h => h.EmailAdres == mailboxAdres);
                // A subject starting with a reply or forward prefix in any of the listed
                // languages, followed by a colon, gets the reply signature. All other subjects get
                // the one for new mail.
                bool isAntwoord = Regex.IsMatch(mailItem.Subject ?? "", @"^\s*(RE|FW|FWD|AW|WG|Antw|Doorst)\s*:", RegexOptions.IgnoreCase);
                string naam = isAntwoord ? handtekening?.SignatureReply : handtekening?.SignatureNew;
                // The signature name maps to a .htm file in the Outlook signatures folder. If that
                // file does not exist, nothing is inserted.
                string bestand = String.IsNullOrWhiteSpace(naam) ? null : Path.Combine(OutlookHelper.GetOutlookSignaturesDirectory(), naam + ".htm");
                if (bestand == null || !File.Exists(bestand))
                {
                    return;
                }
                string html = mailItem.HTMLBody ?? "";
                Match body = Regex.Match(html, @"<body[^>]*>", RegexOptions.IgnoreCase);
                // Inserts right after the opening body tag, attributes included. When there is no
                // body tag, the text goes at the very start.
                int positie = body.Success ? body.Index + body.Length : 0;
                mailItem.HTMLBody = html.Insert(positie, File.ReadAllText(bestand));
            }
            catch (Exception ex)
            {
                // Errors are only logged, so opening a mail window is never interrupted.
                Logger.LogError(ex);
            }
        }

        #endregion

        #region Documenten

        /// <summary>
        /// De uploadmap voor documenten bij een koppeldoel: per administratie en tabel een submap, de algemene map bij null.
        /// Eindigt op een scheidingsteken.
        /// </summary>
        public string BepaalUploadDirUniverseel(Kdoc kdoc)
        {
            // Example: an upload setting of D:\docs with administration 3 and table vorh gives
            // D:\docs\3\vorh\. With a null table it gives D:\docs\3\.
            string dir = Setting_UploadDirDocumenten.ConvertTsClientUNCToLocal();
            if (kdoc != null)
            {
                dir = Path.Combine(dir, kdoc.admi_num.ToString(), kdoc.kdoc_gerelateerde_tabel ?? "");
            }
            // Trimming and then appending guarantees exactly one trailing separator, whether or
            // not the setting already ended with one.
            return dir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Verwijdert het geregistreerde document weer wanneer het bestand niet is weggeschreven.
        /// </summary>
        public static void TerugdraaienDocumentKoppelingIndienNietOpgeslagen(List<Exception> exceptions, string uploadFilePath, DisplayableKdoc createdKdoc, DocuLogic docuLogic)
        {
            // Nothing is undone when no document was registered, when there is no DocuLogic, or
            // when the file exists. A null path with a registered document counts as "not saved".
            if (createdKdoc == null || docuLogic == null || (uploadFilePath != null && File.Exists(uploadFilePath)))
            {
                return;
            }
            try
            {
                Logger.Log(String.Format("Bestand {0} is niet opgeslagen, document {1} wordt verwijderd.", uploadFilePath, createdKdoc.docu_num));
                docuLogic.VerwijderDocument(createdKdoc.admi_num, createdKdoc.docu_num);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                // A failed delete is logged and added to the caller's list (if one was given)
                // instead of being thrown.
                exceptions?.Add(ex);
            }
        }

        #endregion
    }
}
