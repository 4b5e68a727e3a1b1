/*
 * Drives the Outlook form region shown when a mail is opened in its own window. It looks up the
 * relation that belongs to the sender's email address and shows that relation's details and
 * related items. It lets the user pick an administration and category and link the mail or its
 * attachments to a relation or a related item. It also works out whether the mail was sent or
 * received. Work runs on two BackgroundWorkers: one waits for the add-in's start-up before the
 * panel is enabled, and one runs the relation search by email address. Every UI change from those
 * threads goes through BeginInvoke. The selected relation lives in bindingSourceKoppelRelatie, and
 * the relation search, the button enabling and the related-items control all read it from there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FledgeApiModels.Documents;
using FledgeApiModels.Relatie;
using FledgeApiModels.Sys;
using FledgeMailTools;
using Outlook = Microsoft.Office.Interop.Outlook;
using OutlookConnect2.Forms;
using OutlookConnect.Common;

namespace OutlookConnect2
{
    internal partial class FormRegionReadMail : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        /// <summary>
        /// The mail this region belongs to. It is the input for the sent/received decision and is
        /// handed to the attachments dialog; the close handler sets it to null.
        /// </summary>
        protected Microsoft.Office.Interop.Outlook.MailItem currentMailItem;
        /// <summary>
        /// Parsed form of the mail; the close handler disposes it when it has been set.
        /// </summary>
        protected FledgeMailTools.FledgeMimeMessage currentFledgeMimeMessage;
        /// <summary>
        /// Result of BepaalEmailRichting; it keeps its previous value whenever that method cannot
        /// decide or throws.
        /// </summary>
        protected FormRegionReadMail.VerzondenOfOntvangen emailRichting;
        protected string emailadresOutlookConnect;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GroupBox groupBoxRelatie;
        private Label labelRelatieTelefoon;
        private Label labelRelatiePlaats;
        private Label labelLoading;
        private Label labelRelatieNummer;
        private Label labelRelatieNaam;
        private PictureBox pictureBoxRelatie;
        /// <summary>
        /// Spinner shown together with labelLoading through ZoekAnimatie while a search or the
        /// start-up wait is running.
        /// </summary>
        private MRG.Controls.UI.LoadingCircle loadingCircleRelatieZoeken;
        /// <summary>
        /// Runs the relation search by email address off the UI thread; its argument must be the
        /// address string and its result is a List of Prel read in RunWorkerCompleted.
        /// </summary>
        private BackgroundWorker backgroundWorkerZoekRelatieBijEmailadres;
        /// <summary>
        /// Holds the relation currently shown; a blank Prel is bound when nothing is found, so
        /// Current still returns an object for RefreshPrelGerelateerdeItems.
        /// </summary>
        private BindingSource bindingSourceKoppelRelatie;
        private Panel panelConfigured;
        private Panel panelError;
        private Button buttonConfiguratie;
        private Button buttonMeerInfo;
        private GroupBox groupBoxCategorie;
        private ComboBox comboBoxCategorie;
        private GroupBox groupBoxAdministratie;
        private ComboBox comboBoxAdministraties;
        /// <summary>
        /// Its DataSource must be a List of Admi, because RefreshPrelGerelateerdeItems casts it to
        /// that type and filters it.
        /// </summary>
        private BindingSource bindingSourceAdministratie;
        private BindingSource bindingSourceDcat;
        private GroupBox groupBoxKoppelingen;
        private ListBox listBoxKoppelingen;
        /// <summary>
        /// Filled by BindListviewKoppelingen with the documents already linked to this mail.
        /// </summary>
        private BindingSource bindingSourceDisplayableKdoc;
        /// <summary>
        /// Hidden as soon as at least one linked document is bound.
        /// </summary>
        private Label labelNietGekoppeld;
        private Button buttonKoppelMail;
        private Button buttonKoppelBijlagen;
        private Button buttonZoekRelatie;
        private ToolTip toolTip1;
        private GroupBox groupBoxBijbehorendeGegevens;
        private UserControls.ToonPrelGerelateerdeItems toonPrelGerelateerdeItems;
        private Button buttonSettings;
        private LinkLabel linkLabelFoutmelding;
        private UserControls.LinkLabelBlink linkLabelInfo;
        /// <summary>
        /// Started when the region shows and again after the configuration dialog returns Retry;
        /// RunWorkerAsync throws InvalidOperationException if it is still busy.
        /// </summary>
        private BackgroundWorker backgroundWorkerInitialisatie;
        private Button buttonNieuweOrder;
        private Button buttonNieuweOfferte;
        private TextBox textBoxSearch;
        private Label labelZoeken;
        private Button buttonNieuweCall;
        private Button buttonCRM;
        private Button buttonInfo;
        private Button buttonBoekingsvoorstel;

        /// <summary>
        /// Title of the region: a fixed prefix followed by the add-in version.
        /// </summary>
        public static string FormRegionName
        {
            get
            {
                // Reading the version goes through Globals.ThisAddIn; if that throws, the prefix
                // alone is returned so the title can still be built.
                try
                {
                    return "Fledge mailkoppeling v " + Globals.ThisAddIn.OutlookConnectVersie;
                }
                catch (Exception)
                {
                    return "Fledge mailkoppeling v";
                }
            }
        }

        /// <summary>
        /// Runs each time the region is about to be shown. Preview regions are switched off at
        /// once, a failed start-up older than a minute is retried, and then the initialisation
        /// worker takes over the rest of the set-up.
        /// </summary>
        private void FormRegionReadMail_FormRegionShowing(object sender, System.EventArgs e)
        {
            // Niet tonen in het leesvenster
            if (this.OutlookFormRegion.FormRegionMode == Outlook.OlFormRegionMode.olFormRegionPreview)
            {
                // Hiding and disabling, then returning, keeps the preview pane from starting the
                // worker and any API calls.
                this.OutlookFormRegion.Visible = false;
                this.Enabled = false;
                return;
            }

            Logger.Log("FormRegion ReadMail showing...");

            bool expanded = this.OutlookFormRegion.IsExpanded;

            // The call button is only visible for the account type signalled by this add-in flag;
            // BindRelatie uses the same flag to enable it.
            buttonNieuweCall.Visible = Globals.ThisAddIn.emailAccountIsBrateNex;

            // Bij initialisatiefouten na een minuut opnieuw initialiseren
            if (Globals.ThisAddIn.initialisatieFouten != null
                && Globals.ThisAddIn.initialisatieFouten.Count > 0
                && Globals.ThisAddIn.initialisatieMoment.HasValue)
            {
                // Example: start-up recorded at 10:00:00 and the region shown at 10:01:30 gives 90
                // seconds, which is over 60, so the add-in is shut down and started again; at
                // 10:00:45 (45 seconds) nothing happens.
                double secondenSindsInitialisatie = (DateTime.Now - Globals.ThisAddIn.initialisatieMoment.Value).TotalSeconds;
                if (secondenSindsInitialisatie > 60d)
                {
                    Logger.Log("Al meer dan 60 seconden non-actief, probeer herinitialisatie...");
                    // Shutdown runs before Startup so the new start begins from a stopped add-in
                    // instead of on top of the old state.
                    Globals.ThisAddIn.ThisAddIn_Shutdown(sender, e);
                    Globals.ThisAddIn.ThisAddIn_Startup(sender, e);
                }
            }

            // Waiting for start-up happens on the worker so the Outlook UI thread is not blocked.
            backgroundWorkerInitialisatie.RunWorkerAsync();
        }

        /// <summary>
        /// Replaces a LinkLabel's text and rebuilds its clickable ranges from that text. When
        /// called off the UI thread, the same steps are queued to the UI thread.
        /// </summary>
        private void SetLinkLabelText(LinkLabel linkLabel, string text)
        {
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    linkLabel.Text = text;

                    // Old link ranges are cleared first; ranges from the previous text would not
                    // match the new text.
                    linkLabel.Links.Clear();

                    List<LinkLabel.Link> linksInDescription = Helpers.OutlookHelper.CreateLinksForLinkLabelText(text);
                    foreach (LinkLabel.Link link in linksInDescription)
                    {
                        linkLabel.Links.Add(link);
                    }
                };
                // BeginInvoke only queues the update, so the method returns before the label has
                // changed.
                this.BeginInvoke(method);
            }
            else
            {
                linkLabel.Text = text;

                linkLabel.Links.Clear();

                List<LinkLabel.Link> linksInDescription = Helpers.OutlookHelper.CreateLinksForLinkLabelText(text);
                foreach (LinkLabel.Link link in linksInDescription)
                {
                    linkLabel.Links.Add(link);
                }
            }
        }

        /// <summary>
        /// Fetches, for each document parameter, the documents the current token may see and merges
        /// them into one list without duplicates through Helper.AddToListIfUnique. An empty
        /// parameter list gives an empty list.
        /// </summary>
        private List<FledgeApiModels.Documents.DisplayableKdoc> HaalGekoppeldeDocumentenOp(List<DocumentParameter> documentParameters)
        {
            // A single client built from the current access token and API address serves every
            // request in the loop.
            WebApiClient.Logic.Documents.DocuLogic docuLogic = new WebApiClient.Logic.Documents.DocuLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
            List<FledgeApiModels.Documents.DisplayableKdoc> currentKdocs = new List<FledgeApiModels.Documents.DisplayableKdoc>();
            for (int i = 0; i < documentParameters.Count; i++)
            {
                try
                {
                    List<FledgeApiModels.Documents.Kdoc> docs = docuLogic.GetKdocAuthorizedList(documentParameters[i].admi_num, documentParameters[i].docu_num);
                    Helper.AddToListIfUnique(currentKdocs, docs);
                }
                catch (System.Web.HttpException ex)
                {
                    // Geen toegang tot het document: overslaan
                    if (ex.GetHttpCode() != (int)System.Net.HttpStatusCode.Forbidden)
                    {
                        throw;
                    }
                    Logger.LogError(ex);
                }
            }
            return currentKdocs;
        }

        /// <summary>
        /// Binds the linked documents to the list. The "not linked" label is only ever hidden here,
        /// never shown again, so an empty list leaves it as it was.
        /// </summary>
        private void BindListviewKoppelingen(List<FledgeApiModels.Documents.DisplayableKdoc> displayableKdocs)
        {
            this.bindingSourceDisplayableKdoc.DataSource = displayableKdocs;
            if (displayableKdocs.Count > 0)
            {
                this.labelNietGekoppeld.Visible = false;
            }
        }

        /// <summary>
        /// Shows the "no relation found" state. It binds a blank relation, shows the negative image
        /// and message, and disables every action that needs a relation. It then reloads the
        /// related items for the blank relation so old items disappear.
        /// </summary>
        private void GeenRelatieGevonden()
        {
            // ResetBindings(false) makes the bound labels re-read the blank relation at once.
            this.bindingSourceKoppelRelatie.DataSource = new FledgeApiModels.Relatie.Prel();
            this.bindingSourceKoppelRelatie.ResetBindings(false);

            ZoekAnimatie(false);

            // Afbeelding tonen
            this.pictureBoxRelatie.Visible = true;
            this.pictureBoxRelatie.Image = Properties.Resources.RelatieNo;

            this.labelRelatieNummer.Text = "";
            this.labelRelatieNaam.Text = "Aan de hand van het " + Environment.NewLine + "emailadres is er geen relatie " + Environment.NewLine + "gevonden binnen Fledge.";
            this.labelRelatiePlaats.Text = "";
            this.labelRelatieTelefoon.Text = "";

            this.buttonNieuweCall.Enabled = false;
            this.buttonNieuweOfferte.Enabled = false;
            this.buttonNieuweOrder.Enabled = false;
            this.buttonBoekingsvoorstel.Enabled = false;
            this.buttonCRM.Enabled = false;

            // Runs after the bindings are reset, so the related-items control reads the blank Prel
            // as Current.
            this.RefreshPrelGerelateerdeItems();
        }

        /// <summary>
        /// Switches the loading label and spinner on or off. When called from a worker thread, the
        /// change is queued to the UI thread.
        /// </summary>
        private void ZoekAnimatie(bool start)
        {
            // Trigger GUI-thread
            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    this.labelLoading.Visible = start;
                    this.loadingCircleRelatieZoeken.Active = start;
                    this.loadingCircleRelatieZoeken.Visible = start;
                };
                this.BeginInvoke(method);
            }
            else
            {
                this.labelLoading.Visible = start;
                this.loadingCircleRelatieZoeken.Active = start;
                this.loadingCircleRelatieZoeken.Visible = start;
            }
        }

        /// <summary>
        /// Sets emailRichting. With a mail item, a missing ReceivedByName plus a non-null EntryID
        /// means sent; every other case goes to the header analysis with received as the default.
        /// Without a mail item, the choice is made by comparing the active folder's name with the
        /// default Sent folder's name.
        /// </summary>
        private void BepaalEmailRichting()
        {
            try
            {
                // Bepaal de richting van de e-mail
                if (currentMailItem != null)
                {
                    List<string> headers = Helpers.OutlookHelper.GetInternetHeaders(currentMailItem);
                    // ReceivedByName is only checked for being empty; when it is filled, the
                    // headers always decide.
                    if (string.IsNullOrEmpty(currentMailItem.ReceivedByName))
                    {
                        // A null EntryID is passed to the header analysis rather than being
                        // classified here.
                        if (currentMailItem.EntryID == null)
                        {
                            // Alleen indien geheel leeg, is de mail verzonden. Anders uitzoeken
                            this.emailRichting = BepaalEmailRichting_Headers(headers, VerzondenOfOntvangen.Ontvangen);
                        }
                        else
                        {
                            // Zelf verzonden email
                            this.emailRichting = VerzondenOfOntvangen.Verzonden;
                        }
                    }
                    else
                    {
                        // Kijk of email verzonden is door jezelf, een collega, of ontvangen
                        this.emailRichting = BepaalEmailRichting_Headers(headers, VerzondenOfOntvangen.Ontvangen);
                    }
                }
                else if (Globals.ThisAddIn.Application != null
                    && Globals.ThisAddIn.Application.ActiveExplorer() != null)
                {
                    // Bepaal op de directory
                    Outlook.NameSpace outlookNamespace = Globals.ThisAddIn.Application.GetNamespace("MAPI");
                    // Logon with ShowDialog and NewSession set to true; profile and password are
                    // left as Missing.
                    outlookNamespace.Logon(System.Reflection.Missing.Value, System.Reflection.Missing.Value, true, true);

                    Outlook.MAPIFolder sentMailFolder = outlookNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderSentMail);
                    Outlook.MAPIFolder receivedMailFolder = outlookNamespace.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);

                    Outlook.MAPIFolder currentFolder = Globals.ThisAddIn.Application.ActiveExplorer().CurrentFolder;
                    if (currentFolder != null)
                    {
                        string currentFolderName = currentFolder.Name;
                        // The match is by name only, so any current folder whose name equals the
                        // default Sent folder's name counts as sent; every other named folder
                        // counts as received.
                        if (currentFolderName == sentMailFolder.Name.ToString())
                        {
                            emailRichting = VerzondenOfOntvangen.Verzonden;
                        }
                        else
                        {
                            emailRichting = VerzondenOfOntvangen.Ontvangen;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the direction stays at its previous value.
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// Guesses the direction from the raw internet headers. More than 20 headers with no line
        /// starting with "Received:" means sent. No headers means a guess based on email domains.
        /// Any other case returns the given default.
        /// </summary>
        private VerzondenOfOntvangen BepaalEmailRichting_Headers(List<string> mailInternetHeaders, VerzondenOfOntvangen defaultRichting)
        {
            VerzondenOfOntvangen result = defaultRichting;

            // Als het aantal nummer van de headers groter is dan...
            if (mailInternetHeaders != null && mailInternetHeaders.Count > 20 )
            {
                // Example: 25 headers of which 3 start with "Received:" keeps the default; 25
                // headers with none gives Verzonden; 12 headers skips this branch and also the
                // next one, so the default is returned.
                var addedReceivedHeaderCount =
                    mailInternetHeaders.Where((h) => { return h.StartsWith("Received:"); }).Count();

                if (addedReceivedHeaderCount == 0)
                {
                    result = VerzondenOfOntvangen.Verzonden;
                }
            }
            // Als er geen gegevens zijn...
            else if (mailInternetHeaders == null || mailInternetHeaders.Count == 0)
            {
                // Gok "verzonden"
                result = VerzondenOfOntvangen.Verzonden;

                // Kijk of het van of naar mijn domein gaat
                if (!string.IsNullOrWhiteSpace(Globals.ThisAddIn.myEmailAddress))
                {
                    // Indien Exchange-link, eerst adres opvragen
                    string currentMailItemEmailAddress;
                    // For an Exchange sender ("EX"), SenderEmailAddress is not an SMTP address, so
                    // the helper resolves it first.
                    if (currentMailItem.SenderEmailType == "EX")
                    {
                        currentMailItemEmailAddress = Helpers.OutlookHelper.GetEmailAddressForExchangeServer(this.currentMailItem.SenderEmailAddress);
                    }
                    else
                    {
                        currentMailItemEmailAddress = currentMailItem.SenderEmailAddress;
                    }

                    // True when the sender shares the domain of the add-in's own address.
                    bool isVerzonden = BepaalEmailRichting_EmailAdresHeeftZelfdeDomein(Globals.ThisAddIn.myEmailAddress, currentMailItemEmailAddress);

                    bool isOntvangen = false;

                    if (currentMailItem != null)
                    {
                        // The recipient count is passed along with the item; if any recipient is
                        // in the own domain, the mail counts as received.
                        List<string> allRecipienstEmailAddress = GetRecipientEmailAddresses(currentMailItem, currentMailItem.Recipients.Count);
                        foreach (string recEmailAddress in allRecipienstEmailAddress)
                        {
                            if (BepaalEmailRichting_EmailAdresHeeftZelfdeDomein(Globals.ThisAddIn.myEmailAddress, recEmailAddress))
                            {
                                isOntvangen = true;
                            }
                        }
                    }

                    // Decision: sender in the own domain stays Verzonden; sender outside it with a
                    // recipient inside gives Ontvangen; a sender and all recipients outside stays
                    // Verzonden.
                    if (!isVerzonden)
                    {
                        if (isOntvangen)
                        {
                            result = VerzondenOfOntvangen.Ontvangen;
                        }
                    }
                }
            }

            return result;
        }

        private bool BepaalEmailRichting_EmailAdresHeeftZelfdeDomein(string myEmailAddress, string otherEmailAddress)
        {
            if (!String.IsNullOrWhiteSpace(myEmailAddress))
            {
                // Vind begin domeinnaam
                int at = Globals.ThisAddIn.myEmailAddress.IndexOf('@');
                int otherAt = otherEmailAddress.IndexOf('@');
                if (at >= 0 && otherAt >= 0)
                {
                    // The own domain is taken from Globals.ThisAddIn.myEmailAddress, as the index
                    // above is.
                    string verzenderDomein = Globals.ThisAddIn.myEmailAddress.Substring(at);
                    string ontvangerDomein = otherEmailAddress.Substring(otherAt);

                    if (verzenderDomein != null && 0 == string.Compare(verzenderDomein, ontvangerDomein, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Releases what the region holds when it closes: the mail reference, the related-items
        /// control, a running relation search, the list binding and the parsed message.
        /// </summary>
        private void FormRegionReadMail_FormRegionClosed(object sender, System.EventArgs e)
        {
            if (currentMailItem != null)
            {
                currentMailItem = null;
            }

            this.toonPrelGerelateerdeItems.CloseUserControl();

            if (backgroundWorkerZoekRelatieBijEmailadres.IsBusy)
            {
                // CancelAsync only sets CancellationPending; the DoWork handler checks it before
                // and after the search, and the completed handler ignores cancelled runs.
                backgroundWorkerZoekRelatieBijEmailadres.CancelAsync();
            }

            listBoxKoppelingen.DataSource = null;

            if (currentFledgeMimeMessage != null)
            {
                currentFledgeMimeMessage.Dispose();
            }
        }

        /// <summary>
        /// Runs the relation search for the email address passed as the argument. The while loop
        /// runs at most once because of the break; it only serves to skip the search when
        /// cancellation was already requested.
        /// </summary>
        private void backgroundWorkerZoekRelatieBijEmailadres_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            if (worker != null)
            {
                while (!worker.CancellationPending)
                {
                    WebApiClient.Logic.Relatie.RelatieLogic relatieLogic = new WebApiClient.Logic.Relatie.RelatieLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                    e.Result = relatieLogic.ZoekRelatiesMetEmail((string)e.Argument);
                    break;
                }

                // A cancel that arrives during the search is reported through e.Cancel, so
                // RunWorkerCompleted leaves the screen untouched.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shows the first relation found, or the "no relation" state when the search failed or
        /// found nothing; an error is logged and then treated like an empty result.
        /// </summary>
        private void backgroundWorkerZoekRelatieBijEmailadres_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!e.Cancelled)
            {
                List<FledgeApiModels.Relatie.Prel> RLijst = null;
                if (e.Error == null)
                {
                    RLijst = (List<FledgeApiModels.Relatie.Prel>)e.Result;
                }
                else
                {
                    Logger.LogError(e.Error);
                }

                if (this.InvokeRequired)
                {
                    MethodInvoker method = delegate
                    {
                        // Only the first match is used; with several relations for one address the
                        // rest are ignored.
                        if (RLijst != null && RLijst.Count > 0)
                        {
                            BindRelatie(RLijst[0]);
                        }
                        else
                        {
                            GeenRelatieGevonden();
                        }
                    };
                    this.BeginInvoke(method);
                }
                else
                {
                    if (RLijst != null && RLijst.Count > 0)
                    {
                        BindRelatie(RLijst[0]);
                    }
                    else
                    {
                        GeenRelatieGevonden();
                    }
                }   
            }
        }

        /// <summary>
        /// Shows a relation and enables actions according to its role and the add-in's permissions;
        /// a null relation only stops the spinner.
        /// </summary>
        private void BindRelatie(FledgeApiModels.Relatie.Prel prel)
        {
            ZoekAnimatie(false);

            if (prel != null)
            {
                this.pictureBoxRelatie.Visible = true;
                this.pictureBoxRelatie.Image = Properties.Resources.RelatieOk;

                this.bindingSourceKoppelRelatie.DataSource = prel;
                this.bindingSourceKoppelRelatie.ResetBindings(false);

                // Runs after ResetBindings so the related-items control reads this relation as
                // Current.
                RefreshPrelGerelateerdeItems();

                this.buttonNieuweCall.Enabled = Globals.ThisAddIn.emailAccountIsBrateNex;
                this.buttonNieuweOfferte.Enabled = Globals.ThisAddIn.ToestaanMakenOfferte;
                // Example: a relation that is a creditor but not a debtor gets the
                // booking-proposal button (if allowed) but not the order button.
                this.buttonNieuweOrder.Enabled = prel.prel_is_deb && Globals.ThisAddIn.ToestaanMakenOrder;
                this.buttonBoekingsvoorstel.Enabled = prel.prel_is_crd && Globals.ThisAddIn.ToestaanMakenBoekingsvoorstelInkoopfactuur;
                this.buttonCRM.Enabled = true;
            }
        }

        /// <summary>
        /// Gives the related-items control the administration saved in the settings and the current
        /// relation, then reloads it.
        /// </summary>
        private void RefreshPrelGerelateerdeItems()
        {
            // Wijs bron toe
            this.toonPrelGerelateerdeItems.SourceAdmi = ((List<FledgeApiModels.Sys.Admi>)bindingSourceAdministratie.DataSource).Where(
                delegate (FledgeApiModels.Sys.Admi a)
                {
                    // If the saved administration number is not in the list, FirstOrDefault gives
                    // null as SourceAdmi.
                    return a.admi_num == Properties.Settings.Default.admi_num;
                }
                ).FirstOrDefault();
            
            this.toonPrelGerelateerdeItems.SourcePrel = (FledgeApiModels.Relatie.Prel)this.bindingSourceKoppelRelatie.Current; 
            
            //Laden
            this.toonPrelGerelateerdeItems.Reload();
        }

        /// <summary>
        /// Opens the configuration dialog; a Retry result runs the whole initialisation again.
        /// </summary>
        private void buttonConfiguratie_Click(object sender, EventArgs e)
        {
            FormConfiguratie form = new FormConfiguratie(Globals.ThisAddIn.emailAccountIsBrateNex);
            if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.Retry)
            {
                backgroundWorkerInitialisatie.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Shows the start-up errors in a non-modal dialog; with no errors nothing happens.
        /// </summary>
        private void buttonMeerInfo_Click(object sender, EventArgs e)
        {
            // Informatie over beschikbaarheid  Fledge API
            if (Globals.ThisAddIn.initialisatieFouten != null
                && Globals.ThisAddIn.initialisatieFouten.Count() > 0)
            {
                FormSendError formError = new FormSendError(Globals.ThisAddIn.initialisatieFouten);
                formError.Show();
            }
        }

        private void comboBoxAdministraties_Format(object sender, ListControlConvertEventArgs e)
        {
            FledgeApiModels.Sys.Admi admi = (FledgeApiModels.Sys.Admi)e.ListItem;

            // Example: number 7 in a practice administration named "Demo" shows as "007  OEFEN
            // Demo"; a normal one shows as "007  Demo".
            e.Value = string.Format("{0:000}", admi.admi_num) + "  " + (admi.admi_is_oefenadmi ? "OEFEN " : "") + admi.admi_naam;
        }

        /// <summary>
        /// Saves the chosen administration so it is used again next time, colours the group red for
        /// a practice administration, and reloads the related items for it.
        /// </summary>
        private void comboBoxAdministraties_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // SelectedValue must be an Int32 here; a null or other type throws.
            Properties.Settings.Default.admi_num = (Int32)cbo.SelectedValue;
            Properties.Settings.Default.Save();

            // Als de administratie een administratie is waar geoefend mag worden
            if (Globals.ThisAddIn.administraties.Exists(admi => admi.admi_num == Properties.Settings.Default.admi_num && admi.admi_is_oefenadmi == true))
            {
                groupBoxAdministratie.BackColor = Color.Red;
            }
            else
            {
                // Outside a practice administration, the group takes the panel colour back so an
                // earlier red is undone.
                groupBoxAdministratie.BackColor = this.panelConfigured.BackColor;
            }
            RefreshPrelGerelateerdeItems();
        }

        private void comboBoxCategorie_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            // The category code is saved at once; SelectedValue must not be null.
            Properties.Settings.Default.dcat_code = cbo.SelectedValue.ToString();
            Properties.Settings.Default.Save();
        }

        private void listBoxKoppelingen_Format(object sender, ListControlConvertEventArgs e)
        {
            FledgeApiModels.Documents.Kdoc kdoc = (FledgeApiModels.Documents.Kdoc)e.ListItem;
        }

        /// <summary>
        /// Links the mail itself after making sure a relation is chosen. The user picks the
        /// relation, the related item, or both as the target.
        /// </summary>
        private void buttonKoppelMail_Click(object sender, EventArgs e)
        {
            if (!this.Koppelen_ControleerEnVraagRelatieSelectie())
            {
                return;
            }

            FledgeApiModels.Documents.DisplayableKdoc relatieKdoc;
            FledgeApiModels.Documents.DisplayableKdoc gerelateerdTargetKdoc;

            OphalenGeselecteerdeRelatieEnGerelateerdTarget(out relatieKdoc, out gerelateerdTargetKdoc);

            // Open dialoogvenster om relatie te kiezen
            var formKiesRelatie = new FormKiesKoppelTarget(relatieKdoc.kdoc_inum_1 == 0 ? null : relatieKdoc.Omschrijving, gerelateerdTargetKdoc == null ? null : gerelateerdTargetKdoc.Omschrijving);

            DialogResult keuze = formKiesRelatie.ShowDialog();
            if (keuze == System.Windows.Forms.DialogResult.OK)
            {
                switch (formKiesRelatie.RadioState)
                {
                    case FormKiesKoppelTarget.KiesKoppelState.KiesRelatie:
                        VerwerkMailKoppelen(relatieKdoc);
                        break;
                    case FormKiesKoppelTarget.KiesKoppelState.KiesGerelateerd:
                        VerwerkMailKoppelen(gerelateerdTargetKdoc);
                        break;
                    // With both chosen, the relation is linked first and then the related item, as
                    // two separate calls.
                    case FormKiesKoppelTarget.KiesKoppelState.KiesBeide:
                        VerwerkMailKoppelen(relatieKdoc);
                        VerwerkMailKoppelen(gerelateerdTargetKdoc);
                        break;
                    default:
                        MessageBox.Show("Selecteer een item", "Niets geselecteerd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true only when a relation is selected, opening the search dialog once if none
        /// was.
        /// </summary>
        private bool Koppelen_ControleerEnVraagRelatieSelectie()
        {
            // Als er niet gekozen is voor een relatie, open dan het zoekscherm
            if (this.IsRelatieGeselecteerd() == false)
            {
                // PerformClick runs the search handler, whose dialog is modal, so the second check
                // sees the user's choice.
                this.buttonZoekRelatie.PerformClick();
            }
            // Als dan alsnog geen relatie gekozen is..
            if (this.IsRelatieGeselecteerd() == false)
            {
                MessageBox.Show("Selecteer eerst een relatie", "Geen relatie gekozen", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same flow as linking the mail, but the dialog also returns which attachments to link,
        /// and that selection goes to each chosen target.
        /// </summary>
        private void buttonKoppelBijlagen_Click(object sender, EventArgs e)
        {
            if (!this.Koppelen_ControleerEnVraagRelatieSelectie())
            {
                return;
            }

            FledgeApiModels.Documents.DisplayableKdoc relatieKdoc;
            FledgeApiModels.Documents.DisplayableKdoc gerelateerdTargetKdoc;

            OphalenGeselecteerdeRelatieEnGerelateerdTarget(out relatieKdoc, out gerelateerdTargetKdoc);

            // Open dialoogvenster om relatie te kiezen
            var formKiesRelatieBijlagen = new FormBijlagen(this.currentMailItem, relatieKdoc, gerelateerdTargetKdoc);

            DialogResult keuze = formKiesRelatieBijlagen.ShowDialog();
            // The selection is read before the result check but only used when the result is OK.
            var keuzeBijlagen = formKiesRelatieBijlagen.TeKoppelenBijlagen;
            if (keuze == System.Windows.Forms.DialogResult.OK)
            {
                switch (formKiesRelatieBijlagen.RadioState)
                {
                    case FormKiesKoppelTarget.KiesKoppelState.KiesRelatie:
                        VerwerkBijlagenKoppelen(relatieKdoc, keuzeBijlagen);
                        break;
                    case FormKiesKoppelTarget.KiesKoppelState.KiesGerelateerd:
                        VerwerkBijlagenKoppelen(gerelateerdTargetKdoc, keuzeBijlagen);
                        break;
                    case FormKiesKoppelTarget.KiesKoppelState.KiesBeide:
                        VerwerkBijlagenKoppelen(relatieKdoc, keuzeBijlagen);
                        VerwerkBijlagenKoppelen(gerelateerdTargetKdoc, keuzeBijlagen);
                        break;
                    default:
                        MessageBox.Show("Selecteer een item", "Niets geselecteerd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                }
            }
        }

        /// <summary>
        /// Lets the user pick a relation by hand. A chosen relation is shown; if none was shown
        /// before, the user is asked whether to add the sender as a contact. Abort clears the shown
        /// relation.
        /// </summary>
        private void buttonZoekRelatie_Click(object sender, EventArgs e)
        {
            FormZoekRelatie formZoekRelatie = new FormZoekRelatie();
            formZoekRelatie.ShowDialog();

            if (formZoekRelatie.SelectedPrel != null)
            {
                // Read before BindRelatie, because binding changes the selection this check relies
                // on.
                bool wasGeenRelatieGeselecteerd = !this.IsRelatieGeselecteerd();
                BindRelatie(formZoekRelatie.SelectedPrel);
                if (wasGeenRelatieGeselecteerd)
                {
                    VraagToevoegenAfzenderAlsContactpersoon();
                }
            }
            else if (formZoekRelatie.DialogResult == System.Windows.Forms.DialogResult.Abort)
            {
                GeenRelatieGevonden();
            }
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            FormConfiguratie form = new FormConfiguratie(Globals.ThisAddIn.emailAccountIsBrateNex);
            if (form.ShowDialog(this) == System.Windows.Forms.DialogResult.Retry)
            {
                backgroundWorkerInitialisatie.RunWorkerAsync();
            }
        }

        private void bindingSourceAdministratie_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void linkLabelFoutmelding_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start hands the link data to the shell, which opens it with the default
            // handler for that kind of target.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        private void linkLabelInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        /// <summary>
        /// Runs on a worker thread, so every control change is queued with BeginInvoke. The
        /// configured panel is shown first. The region stays disabled while the add-in finishes
        /// starting up. Start-up is run again if it left no errors list or no known state.
        /// </summary>
        private void backgroundWorkerInitialisatie_DoWork(object sender, DoWorkEventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate()
            {
                this.panelConfigured.Enabled = true;
                this.panelConfigured.Visible = true;
            });

            // Wacht totdat initialisatie is afgerond
            if (Globals.ThisAddIn.initialisatieGereed == false)
            {
                ZoekAnimatie(true);
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    this.Enabled = false;
                    this.labelRelatieNummer.Text = "";
                    this.labelRelatieNaam.Text = "";
                    this.labelRelatiePlaats.Text = "";
                    this.labelRelatieTelefoon.Text = "";
                    this.labelLoading.Visible = false;
                });
                SetLinkLabelText(this.linkLabelInfo, "Bezig met initialiseren...");

                // Polls every 200 ms until the flag is exactly true; there is no time limit, so
                // the worker runs until start-up finishes.
                while (Globals.ThisAddIn.initialisatieGereed != true)
                {
                    // Wacht
                    System.Threading.Thread.Sleep(200);
                }
                SetLinkLabelText(this.linkLabelInfo, "");
                this.BeginInvoke((MethodInvoker)delegate ()
                {
                    this.Enabled = true;
                });

                ZoekAnimatie(false);
            }

            // Example: a flag still null (start-up never ran) or a null errors list calls Startup
            // here, on this worker thread.
            if (Globals.ThisAddIn.initialisatieFouten == null || !Globals.ThisAddIn.initialisatieGereed.HasValue)
            {
                Globals.ThisAddIn.ThisAddIn_Startup(sender, e);
            }
        }
    }
}
