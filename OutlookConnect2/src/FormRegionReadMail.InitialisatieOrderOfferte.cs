/*
 * Finishes setting up the read-mail form region once initialisation has run, and creates a new
 * sales order (vorh) or quote (vofh) from the open mail. The completion handler shows an error
 * panel on failure. Otherwise it converts the Outlook item into currentFledgeMimeMessage, restores
 * the saved administration and category choices, and shows links already stored in the message.
 * When no prel is bound yet, it picks an email address and hands it to
 * backgroundWorkerZoekRelatieBijEmailadres. The button handlers rely on that state:
 * currentMailItem, currentFledgeMimeMessage and the current items of bindingSourceKoppelRelatie
 * and bindingSourceAdministratie. Both buttons link the mail to the new document through
 * VerwerkMailKoppelen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using Exception = System.Exception;
using FledgeApiModels.Documents;
using System.Text.RegularExpressions;
using FledgeApiModels.Sys;
using System.IO;
using MimeKit;
using System.Linq;
using FledgeMailTools;
using FledgeApiModels.Orders;
using FledgeApiModels;
using MRG.Controls.UI;
using System.Threading;
using System.Net.Http;
using Newtonsoft.Json;
using OutlookConnect2.Forms;
using WebApiClient.Logic.Relatie;
using FledgeApiModels.Relatie;
using OutlookConnect.Common;
using System.Drawing;
using WebApiClient.Logic.Documents;
using FledgeApiModels.Artikelen;
using WebApiClient.Logic.Orders;
using WebApiClient.Logic.Artikelen;
using WebApiClient.Logic.Sys;
using OutlookConnect2.Helpers;
using System.Diagnostics;


namespace OutlookConnect2
{
    partial class FormRegionReadMail
    {
        /// <summary>
        /// Runs when the initialisation worker completes, and is the step that fills the form for
        /// the current mail. An address search is started only when no prel could be restored from
        /// stored link info. Every failure path returns early and leaves the error panel as the
        /// only visible panel.
        /// </summary>
        private void backgroundWorkerInitialisatie_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any entry in initialisatieFouten disables the add-in for this item. Returning here
            // skips everything below, so currentMailItem and currentFledgeMimeMessage are not set
            // for this mail.
            if (Globals.ThisAddIn.initialisatieFouten.Count > 0)
            {
                panelConfigured.Visible = false;
                panelConfigured.Enabled = false;

                SetLinkLabelText(
                    this.linkLabelFoutmelding,
                    $"De Fledge Outlook add-in is op non-actief gezet. Probeer Outlook te herstarten{Environment.NewLine}{Environment.NewLine}Foutmelding: {Globals.ThisAddIn.foutmelding}");
                panelError.Visible = true;
                return;
            }
            SetLinkLabelText(this.linkLabelInfo, Globals.ThisAddIn.infomelding);
            // Only the InfoOnly version status makes the info link blink. For any other status the
            // message is set but stays static.
            if (Globals.ThisAddIn.OutlookConnectVersieStatus == WebApiClient.Logic.ApiInfo.OutlookConnectVersionStatus.InfoOnly)
            {
                this.linkLabelInfo.Blink(5,Color.Orange,Color.DarkRed,400);
            }

            panelError.Visible = false;

            // The cast assumes OutlookItem is a MailItem. It sits outside the try below, so only
            // the MIME conversion is handled by the error panel.
            currentMailItem = (Outlook.MailItem)OutlookItem;
            try
            {
                // The rest of setup depends on this MIME copy: KoppelInfoBestaand below, and the
                // attachments that buttonNieuweOfferte_Click reads. A conversion failure therefore
                // ends setup, shows the message and is logged.
                currentFledgeMimeMessage = OutlookHelper.ConvertMailItemToRFC822((Outlook.MailItem)OutlookItem);
            }
            catch (Exception ex)
            {
                panelConfigured.Visible = false;
                panelConfigured.Enabled = false;

                SetLinkLabelText(
                    this.linkLabelFoutmelding,
                    $"Het analyseren van de mail is mislukt. Neem contact op met Fledge.{Environment.NewLine}{Environment.NewLine}Foutmelding: {ex.Message}");

                panelError.Visible = true;
                OutlookConnect.Common.Logger.LogError(ex);
                return;
            }
            // Sets emailRichting, which later decides between using a recipient address (sent
            // mail) and the sender address (received mail). It must run before that branch.
            BepaalEmailRichting();

            bindingSourceKoppelRelatie.ResetBindings(false);
            bindingSourceAdministratie.DataSource = Globals.ThisAddIn.administraties;
            // Mono zet de selectie van de combobox niet gelijk met de positie van de nieuwe lijst.
            comboBoxAdministraties.SelectedIndex = bindingSourceAdministratie.Position;
            // An admi_num of 0 means no administration is saved. If none is saved, or the saved
            // one is missing from the current list, the commit handler is called with null
            // arguments, as if the user had confirmed the combo box's current selection.
            if (Properties.Settings.Default.admi_num != 0)
            {
                if (Globals.ThisAddIn.administraties.Exists(admi => admi.admi_num == Properties.Settings.Default.admi_num))
                {
                    comboBoxAdministraties.SelectedValue = Properties.Settings.Default.admi_num;

                    // A saved administration flagged admi_is_oefenadmi turns the group box red.
                    // Any other resets it to the panel colour, so a previous red state does not
                    // linger.
                    if (Globals.ThisAddIn.administraties.Exists(admi => admi.admi_num == Properties.Settings.Default.admi_num && admi.admi_is_oefenadmi))
                    {
                        groupBoxAdministratie.BackColor = Color.Red;
                    }
                    else
                    {
                        groupBoxAdministratie.BackColor = panelConfigured.BackColor;
                    }
                }
                else
                {
                    comboBoxAdministraties_SelectionChangeCommitted(comboBoxAdministraties, null);
                }
            }
            else
            {
                comboBoxAdministraties_SelectionChangeCommitted(comboBoxAdministraties, null);
            }


            comboBoxCategorie.DataSource = Globals.ThisAddIn.documentCategorieen;
            // An empty string or "0" counts as no saved category.
            if (Properties.Settings.Default.dcat_code != "" && Properties.Settings.Default.dcat_code != "0")
            {
                //Controleer eerst of de instelling ook bestaat
                if (Globals.ThisAddIn.documentCategorieen.Where(p => p.dcat_code == Properties.Settings.Default.dcat_code).Count() == 1)
                {
                    // Reached only when exactly one category has the saved code. Zero matches or
                    // duplicates fall through to the commit handler instead.
                    comboBoxCategorie.SelectedValue = Properties.Settings.Default.dcat_code;
                }
                else
                {
                    comboBoxCategorie_SelectionChangeCommitted(comboBoxCategorie, null);
                }
            }
            else
            {
                comboBoxCategorie_SelectionChangeCommitted(comboBoxCategorie, null);
            }

            // KoppelInfoBestaand carries link information already stored with the message. When it
            // parses into at least one document parameter, the linked documents are fetched,
            // listed, and used to restore the prel.
            if (!String.IsNullOrEmpty(currentFledgeMimeMessage.KoppelInfoBestaand))
            {
                var lijstDocParams = Helper.GetDocumentParameters(currentFledgeMimeMessage.KoppelInfoBestaand);
                if (lijstDocParams.Count > 0)
                {
                    //Document(en) is/zijn al gekoppeld voor deze administratie
                    var gekoppeldeDocumenten = HaalGekoppeldeDocumentenOp(lijstDocParams);
                    BindListviewKoppelingen(gekoppeldeDocumenten);

                    var lijstPrelNums = new List<int>();
                    if (gekoppeldeDocumenten.Count > 0)
                    {
                        // Collects distinct kdoc_inum_1 values of links whose table is "prel". For
                        // example, links to prel 12, 12 and 30 give [12, 30]. Only the first entry
                        // is fetched and bound.
                        foreach (var _kdoc in gekoppeldeDocumenten.FindAll(k => k.kdoc_gerelateerde_tabel == "prel"))
                        {
                            if (!lijstPrelNums.Exists(r => r == _kdoc.kdoc_inum_1))
                            {
                                lijstPrelNums.Add(_kdoc.kdoc_inum_1);
                            }
                        }
                    }
                    if (lijstPrelNums.Count > 0)
                    {
                        //Haal de prel op
                        var hulpPrelLg = new RelatieLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                        var pl = hulpPrelLg.Get(lijstPrelNums[0]);

                        BindRelatie(pl);
                    }
                }
            }
            // A prel bound from the stored links above suppresses the address search entirely.
            if (!IsRelatieGeselecteerd())    //als opgeslagen koppelinformatie is gevonden, dan is relatie al gekoppeld.
            {
                //Maak een zoekopdracht mbv het (eerste) emailadres van de afzender.
                ZoekAnimatie(true);
                // Without an active explorer, the raw SenderEmailAddress is searched directly. The
                // direction, domain and no-reply handling below is skipped.
                if (Globals.ThisAddIn.Application.ActiveExplorer() == null ||
                    Globals.ThisAddIn.Application == null)
                {
                    backgroundWorkerZoekRelatieBijEmailadres.RunWorkerAsync(currentMailItem.SenderEmailAddress);
                }
                else
                {
                    //vind het bij deze mail bijbehorende emailadres
                    if (emailRichting == VerzondenOfOntvangen.Verzonden)
                    {
                        // For sent mail the first entry of GetRecipientEmailAddresses is used.
                        // That method places To recipients first, so this is the first To address
                        // whenever one exists.
                        if (currentMailItem.Recipients.Count > 0)
                        {
                            //We nemen het eerste ontvangeradres van een prov mail. Dit moet vervolgens
                            //aan een verkoopdocument worden gehangen.
                            List<string> lijstEmailadressen = GetRecipientEmailAddresses(currentMailItem, currentMailItem.Recipients.Count);
                            emailadresOutlookConnect = lijstEmailadressen[0];
                        }
                    }
                    else //(emailRichting == VerzondenOfOntvangen.Ontvangen)
                    {
                        // A sender type of "EX" is an Exchange address, which is resolved to an
                        // SMTP address through OutlookHelper before searching.
                        if (currentMailItem.SenderEmailType == "EX")
                        {
                            emailadresOutlookConnect = OutlookHelper.GetEmailAddressForExchangeServer(currentMailItem.SenderEmailAddress);
                        }
                        else
                        {
                            emailadresOutlookConnect = currentMailItem.SenderEmailAddress;
                        }
                        if (!String.IsNullOrWhiteSpace(Globals.ThisAddIn.myEmailAddress) && !String.IsNullOrWhiteSpace(emailadresOutlookConnect))
                        {
                            //Als de gebruiker een email verstuurt naar zichzelf op een extern domein, en deze wordt naar
                            //Outlook terug gestuurd, dan gaat de filtering niet goed.
                            //controle of afzender+empfanger in beide kanten op het zelfde domein zitten.
                            var meAtDomain = Globals.ThisAddIn.myEmailAddress.IndexOf('@');
                            var otherAtDomain = emailadresOutlookConnect.IndexOf('@');
                            if (meAtDomain >= 0 && otherAtDomain >= 0)
                            {
                                var meDomainName = Globals.ThisAddIn.myEmailAddress.Substring(meAtDomain);
                                var otherDomainName = emailadresOutlookConnect.Substring(otherAtDomain);

                                if (String.Compare(meDomainName, otherDomainName, StringComparison.OrdinalIgnoreCase) == 0)
                                {
                                    //Check dit aan de hand van het onderwerp
                                    if (!String.IsNullOrWhiteSpace(currentMailItem.Subject))
                                    {
                                        // The pattern matches a leading word of one to three
                                        // characters followed by a colon, such as "RE:" or "Fwd:".
                                        // Only then is the body searched. HTML is tried first and
                                        // plain text is used when the HTML is blank. A non-empty
                                        // result from Helper.FindOriginalSender replaces the
                                        // address.
                                        if (Regex.IsMatch(currentMailItem.Subject, @"^\w{1,3}:", RegexOptions.IgnoreCase))
                                        {
                                            //het is een reply/forward, controle bodytekst
                                            var bodyText = currentMailItem.HTMLBody;
                                            if (string.IsNullOrWhiteSpace(bodyText))
                                            {
                                                bodyText = currentMailItem.Body;
                                            }
                                            var originalSender = Helper.FindOriginalSender(bodyText);
                                            if (!String.IsNullOrWhiteSpace(originalSender))
                                            {
                                                emailadresOutlookConnect = originalSender;
                                            }
                                        }
                                    }
                                }
                            }

                            //als de afzender niet weergegeven kan worden, bv no-reply@exact.com
                            //dan kunnen we het emailadres van de ontvanger gebruiken
                            List<string> noReplyEmailAddresses = new List<string>()
                            {
                                "mail@eaccounting.vismaonline.com", //Visma Online
                                "no-reply@exact.com", //Exact Online
                                "mail@klant.snelstart.nl", //Snelstart
                                "mail@klantmail.snelstart.nl", //Snelstart
                                "invoicing@mailer.twinfield.com", //Twinfield
                                "*@deliver.moneybird.com", //Moneybird
                                "mail@yukiworks.nl", //Yuki
                            };
                            // Each entry becomes a whole-string regex applied to the lower-cased
                            // address. After Regex.Escape, the escaped "\*" is turned into ".*",
                            // so the wildcard entry matches any local part at its domain. The
                            // other entries must match exactly.
                            if (noReplyEmailAddresses.Any(em => Regex.IsMatch(emailadresOutlookConnect.ToLowerInvariant(), "^" + Regex.Escape(em).Replace(@"\*", ".*") + "$")))
                            {
                                // For such a sender the reply-to recipients are used instead.
                                // Every non-empty resolved address overwrites the previous one, so
                                // the last usable reply-to address wins.
                                if (currentMailItem.ReplyRecipients != null)
                                {
                                    foreach (Recipient recipient in currentMailItem.ReplyRecipients)
                                    {
                                        if (recipient != null)
                                        {
                                            string theRecipientEmailAddress = "";
                                            string addressEntryType = "";
                                            // Reading AddressEntry can throw for some recipients.
                                            // The empty catch leaves the type as "", and the raw
                                            // Address is then used.
                                            try
                                            {
                                                //some recipients do not have an AddressEntry...
                                                addressEntryType = recipient.AddressEntry.Type;
                                            }
                                            catch
                                            {
                                            }

                                            //addressEntryType is ofwel 'SMTP' ofwel 'EX'
                                            if (addressEntryType == "EX")
                                            {
                                                theRecipientEmailAddress = OutlookHelper.GetEmailAddressForExchangeServer(recipient.Address);
                                            }
                                            else
                                            {
                                                theRecipientEmailAddress = recipient.Address;
                                            }

                                            if (!String.IsNullOrWhiteSpace(theRecipientEmailAddress))
                                            {
                                                emailadresOutlookConnect = theRecipientEmailAddress;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A blank result at this point means nothing usable was found.
                    // GeenRelatieGevonden is called instead of starting the search worker.
                    if (!String.IsNullOrWhiteSpace(emailadresOutlookConnect))
                    {
                        backgroundWorkerZoekRelatieBijEmailadres.RunWorkerAsync(emailadresOutlookConnect);
                    }
                    else
                    {
                        GeenRelatieGevonden();
                    }
                }
            }
        }

        /// <summary>
        /// Returns a list of all email recipients in TO, CC and BCC fields in order TO, CC, BCC
        /// </summary>
        /// <param name="theMailItem">The MailItem</param>
        /// <returns></returns>
        private List<string> GetRecipientEmailAddresses(Outlook.MailItem theMailItem, int iEstimatedRecipientCount)
        {
            // The recipient count is only a capacity hint, and 0 or less falls back to 10.
            // Originator, CC and BCC addresses are appended in the order they appear. Any other
            // type, including To, is inserted at insertPos, which then advances, so those come
            // first in their own order. Example: CC a, To b, BCC c, To d gives [b, d, a, c].
            var lijstEmailadressen = new List<string>(iEstimatedRecipientCount <= 0 ? 10 : iEstimatedRecipientCount);
            int insertPos = 0;
            foreach (Recipient recipient in theMailItem.Recipients)
            {
                string theRecipientEmailAddress = "";
                string addressEntryType = "";
                try
                {
                    //some recipients do not have an AddressEntry...
                    addressEntryType = recipient.AddressEntry.Type;
                }
                catch
                {
                }

                //addressEntryType is ofwel 'SMTP' ofwel 'EX'
                if (addressEntryType == "EX")
                {
                    // Exchange entries are resolved to SMTP. Otherwise the raw Address is taken,
                    // which may also be the fallback when reading AddressEntry failed.
                    theRecipientEmailAddress = OutlookHelper.GetEmailAddressForExchangeServer(recipient.Address);
                }
                else
                {
                    theRecipientEmailAddress = recipient.Address;
                }

                if (recipient.Type == (int)OlMailRecipientType.olOriginator)
                {
                    lijstEmailadressen.Add(theRecipientEmailAddress);
                }
                else if (recipient.Type == (int)OlMailRecipientType.olCC)
                {
                    lijstEmailadressen.Add(theRecipientEmailAddress);
                }
                else if (recipient.Type == (int)OlMailRecipientType.olBCC)
                {
                    lijstEmailadressen.Add(theRecipientEmailAddress);
                }
                else
                {
                    lijstEmailadressen.Insert(insertPos, theRecipientEmailAddress);
                    insertPos++;
                }
            }
            return lijstEmailadressen;
        }


        /// <summary>
        /// Enables buttonInfo only when the selected link's table is vofh, vorh, torh or ikwh and
        /// kdoc_cnum_1 is not null. The tooltip then names the label and number, such as "Open
        /// offerte 1234 in Fledge". Any other table or no selection disables the button and
        /// restores the generic tooltip.
        /// </summary>
        private void toonPrelGerelateerdeItems_koppelobjectchanged(object sender, EventArgs e)
        {
            var kdoc = toonPrelGerelateerdeItems.KoppelTarget;
            string itemType = null;
            string itemId = null;

            if (kdoc != null)
            {
                switch (kdoc.kdoc_gerelateerde_tabel)
                {
                    case "vofh":
                        itemType = "offerte";
                        itemId = kdoc.kdoc_cnum_1;
                        break;

                    case "vorh":
                        itemType = "verkooporder";
                        itemId = kdoc.kdoc_cnum_1;
                        break;

                    case "torh":
                        itemType = "productieorder";
                        itemId = kdoc.kdoc_cnum_1;
                        break;

                    case "ikwh":
                        itemType = "inkooporder";
                        itemId = kdoc.kdoc_cnum_1;
                        break;
                }
            }
            if (itemType != null && itemId != null)
            {
                buttonInfo.Enabled = true;
                toolTip1.SetToolTip(buttonInfo, $"Open {itemType} {itemId} in Fledge");
            }
            else
            {
                buttonInfo.Enabled = false;
                toolTip1.SetToolTip(buttonInfo, "Open het geselecteerde item in Fledge");
            }
        }

        private void buttonNieuweOrder_Click(object sender, EventArgs e)
        {
            // Exceptions are collected rather than rethrown and shown afterwards in FormSendError.
            // This also covers a null current prel or administration, which fails on the first
            // member access.
            var lijstExcepties = new List<Exception>();
            try
            {
                var pl = (Prel)bindingSourceKoppelRelatie.Current;
                var admi = (Admi)bindingSourceAdministratie.Current;
                var pdLogic = new PdebLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                // The order needs a debtor for this administration and prel pair. A missing debtor
                // or one with pdeb_blok_verk set stops with a message, and nothing is created.
                var pdeb = pdLogic.DebiteurVanRelatie(admi.admi_num, pl.prel_num);
                if (pdeb == null)
                {
                    //Debiteur niet gevonden
                    System.Windows.Forms.MessageBox.Show(
                        $"Kan geen debiteur vinden voor relatie {pl.prel_num}.\nControleer of de juiste administratie is geselecteerd.",
                        "Debiteur niet gevonden",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return;
                }
                if (pdeb.pdeb_blok_verk)
                {
                    System.Windows.Forms.MessageBox.Show(
                        $"Debiteur {pdeb.pdeb_deb_num} is geblokkeerd.\nEr wordt geen verkooporder aangemaakt.",
                        "Debiteur is geblokkeerd",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                var vorhLg = new VorhLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                // A null result creates no link and shows no message. Otherwise a new vorh link
                // carrying the order number is attached to the mail before the user is asked to
                // open it.
                var vorh = vorhLg.MaakNieuweOrderVoorDebiteur(admi.admi_num, pdeb.pdeb_deb_num);
                if (vorh != null)
                {
                    var newKdoc = new DisplayableKdoc();
                    newKdoc.kdoc_gerelateerde_tabel = "vorh";
                    newKdoc.admi_num = vorh.admi_num;
                    newKdoc.kdoc_cnum_1 = vorh.vorh_num;

                    VerwerkMailKoppelen(newKdoc, "");

                    DialogResult antw = System.Windows.Forms.MessageBox.Show(this,
                        $"Order {vorh.vorh_num} is aangemaakt.\nWilt u deze nu openen in Fledge?",
                        "Order aangemaakt",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (antw == DialogResult.Yes)
                    {
                        //Open de verkooporder in Fledge.
                        buttonNieuweOrder.Cursor = Cursors.WaitCursor;
                        var pushLogic = new PushLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                        pushLogic.OpenVorhW(vorh.admi_num, vorh.vorh_num);
                        // Blocks the UI thread for 500 ms with the wait cursor showing before the
                        // default cursor returns.
                        Thread.Sleep(500);
                        buttonNieuweOrder.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Fout bij maken order: {ex.Message}");
                lijstExcepties.Add(ex);
            }


            if (lijstExcepties.Count > 0)
            {
                FormSendError formSendError = new FormSendError(lijstExcepties);
                formSendError.Show();
            }
        }

        private void buttonNieuweOfferte_Click(object sender, EventArgs e)
        {
            var lijstExcepties = new List<Exception>();
            try
            {
                // The wait cursor is reset in finally, so early returns and exceptions also
                // restore it.
                this.Cursor = Cursors.WaitCursor;
                var pl = (FledgeApiModels.Relatie.Prel)bindingSourceKoppelRelatie.Current;
                var admi = (FledgeApiModels.Sys.Admi)bindingSourceAdministratie.Current;

                var logicVofh = new VofhLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                var logicPart = new PartLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                var pdLogic = new PdebLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);

                var terugvalArt = Globals.ThisAddIn.TerugvalArtikelVoorOfferteOfOrderRegels(admi.admi_num);
                // A missing fallback article stops only order-inbox participants. Others continue,
                // but quote lines are then not built (see the check after the quote is created).
                if (Globals.ThisAddIn.IsOrderInboxDeelnemer() && terugvalArt == null)
                {
                    //In tegenstelling tot de verkooporders: als we een niet-order inbox gebruiker zijn, ga dan niet controleren of er een terugvalartikel is ingesteld.
                    System.Windows.Forms.MessageBox.Show(
                        $"Er is geen terugval-artikel ingesteld voor administratie {admi.admi_num:000}.\nHierdoor kunnen er geen offerteregels worden ingelezen.\nPas de administratie instellingen aan en probeer het opnieuw.",
                        "Ontbrekende instelling",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The debtor is optional here. Without one, dartLijst stays null and is passed as
                // null to the attachment parser and to MaakOfferteRegels.
                var pdeb = pdLogic.DebiteurVanRelatie(admi.admi_num, pl.prel_num);
                List<Dart> dartLijst = null;
                if (pdeb != null)
                {
                    dartLijst = logicPart.DebiteurArtikelen(pdeb.admi_num, pdeb.pdeb_deb_num, terugvalArt);
                }

                var orderParseResult = new OrderParseResult();


                bool foundXmlOrderFile = false;
                var tekeningExtensies = GetTekeningExtensies();
                // Attachments are grouped into bundles keyed by base file name. The bundle size
                // is used below to recognise a PDF that only accompanies another file.
                var attachmentBundels = MaakAttachmentBundels(currentFledgeMimeMessage, GetAlgemeneExtensies(), tekeningExtensies);
                foreach (string baseFilename in attachmentBundels.Keys)
                {
                    foreach (MimePart mpo in attachmentBundels[baseFilename])
                    {
                        var ext = Path.GetExtension(mpo.FileName);
                        if (!String.IsNullOrWhiteSpace(ext))
                        {
                            ext = ext.ToLower();
                        }
                        if (mpo.IsAttachment && !String.IsNullOrWhiteSpace(ext) && ext == @".xml")
                        {
                            foundXmlOrderFile = true;
                            break;
                        }
                        else if (mpo.IsAttachment && !String.IsNullOrWhiteSpace(ext) && ext == @".edi")
                        {
                            foundXmlOrderFile = true;
                            break;
                        }
                    }
                    if (foundXmlOrderFile)
                    {
                        break;
                    }
                }

                // Second pass: .xml, .edi and .pdf attachments are parsed until
                // orderParseResult.OrderNumber is filled, and every later attachment is ignored
                // after that. PDFs are skipped when an XML/EDI file exists, when the file name
                // looks like general terms and conditions, when the PDF shares a two-file bundle
                // with a drawing-extension file, or when PdfAttachmentIsCadDrawing recognises it.
                foreach (string baseFilename in attachmentBundels.Keys)
                {
                    foreach (MimePart mpo in attachmentBundels[baseFilename])
                    {
                        var ext = Path.GetExtension(mpo.FileName);
                        if (!String.IsNullOrWhiteSpace(ext))
                        {
                            ext = ext.ToLower();
                        }
                        if (mpo.IsAttachment && !String.IsNullOrWhiteSpace(ext))
                        {
                            // Extensions are lower-cased first, so ".PDF" and ".pdf" are treated
                            // alike.
                            if (ext == @".xml" || ext == @".edi" || ext == @".pdf")
                            {
                                if (String.IsNullOrEmpty(orderParseResult.OrderNumber))
                                {
                                    if (foundXmlOrderFile && ext == @".pdf")
                                    {
                                        //Skip PDF files als we een XML-file hebben gevonden.
                                    }
                                    else if (Regex.Match(mpo.FileName, @".*Alg.*Voorwaarde.*\.pdf", RegexOptions.IgnoreCase).Success
                                        || Regex.Match(mpo.FileName, @".*koop.*Voorwaarde.*\.pdf", RegexOptions.IgnoreCase).Success
                                        || Regex.Match(mpo.FileName, @".*terms.*conditions.*\.pdf", RegexOptions.IgnoreCase).Success
                                        || Regex.Match(mpo.FileName, @".*Allgemein.*Bedingung.*\.pdf", RegexOptions.IgnoreCase).Success)
                                    {
                                        //het is de bijlage met de algemene voorwaarden van de bedrijfsdocumenten leverancier => overslaan.
                                    }
                                    else
                                    {
                                        // Example: a bundle holding "order12.pdf" and
                                        // "order12.xml" skips the PDF, because the XML already
                                        // describes the order.
                                        if (attachmentBundels[baseFilename].Count >= 2 && ext == @".pdf" && foundXmlOrderFile)
                                        {
                                            //Skip de PDF-file van de bundel
                                        }
                                        else if (attachmentBundels[baseFilename].Count == 2 && ext == @".pdf"
                                            && attachmentBundels[baseFilename].Any(a => tekeningExtensies.Contains(Path.GetExtension(a.FileName).ToLower())))
                                        {
                                            //Skip de PDF-file van de bundel
                                        }
                                        else if (ext == @".pdf" && PdfAttachmentIsCadDrawing(mpo))
                                        {
                                            //do nothing.
                                        }
                                        else
                                        {
                                            AttachmentParsers.AnalyzeAttachmentAsOrder(mpo, dartLijst, orderParseResult);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                attachmentBundels.Clear();
                attachmentBundels = null;


                // Without a parsed reference, the subject is used. One short prefix is stripped
                // first, then "Purchase order:". For example, "Fw: Purchase order: PO-77" becomes
                // "PO-77". Only one leading prefix is removed, so "RE: FW: x" keeps "FW: x".
                if (String.IsNullOrWhiteSpace(orderParseResult.Reference))
                {
                    if (!String.IsNullOrWhiteSpace(currentMailItem.Subject))
                    {
                        orderParseResult.Reference = currentMailItem.Subject;
                        orderParseResult.Reference = Regex.Replace(orderParseResult.Reference, @"^\w{1,3}:", "", RegexOptions.IgnoreCase).Trim();
                        orderParseResult.Reference = Regex.Replace(orderParseResult.Reference, @"^Purchase order:", "", RegexOptions.IgnoreCase).Trim();
                    }
                }
                if (!orderParseResult.OrderDate.HasValue)
                {
                    // Falls back to the date part of the mail's received time when parsing gave no
                    // order date.
                    orderParseResult.OrderDate = currentMailItem.ReceivedTime.Date;
                }

                // The quote's own date is today's date, separate from the order date taken from
                // the mail. The order-inbox flag is passed along as well.
                var vofh = logicVofh.MaakNieuweOfferteVoorRelatie(admi.admi_num, pl.prel_num, orderParseResult.Reference, orderParseResult.Note, orderParseResult.OrderDate, DateTime.Now.Date, Globals.ThisAddIn.IsOrderInboxDeelnemer());
                if (vofh != null)
                {
                    var newKdoc = new DisplayableKdoc();
                    newKdoc.kdoc_gerelateerde_tabel = "vofh";
                    newKdoc.admi_num = vofh.admi_num;
                    newKdoc.kdoc_cnum_1 = vofh.vofh_num;

                    VerwerkMailKoppelen(newKdoc, "");

                    Dictionary<int, Vofr> offerteRegels = null;
                    // Quote lines and the linking of leftover attachments happen only when the
                    // administration has a fallback article. Otherwise the quote is created
                    // without lines, and the message below omits the line count.
                    if (Globals.ThisAddIn.TerugvalArtikelVoorOfferteOfOrderRegels(vofh.admi_num) != null)
                    {
                        offerteRegels = MaakOfferteRegels(currentFledgeMimeMessage, vofh.admi_num, vofh.vofh_num, orderParseResult, dartLijst, out var overigeBijlagen);
                        OfferteKoppelOverigeBijlagen(newKdoc, overigeBijlagen);
                    }
                    // Resets the cursor before the dialog, so the question is not shown with a
                    // wait cursor.
                    this.Cursor = Cursors.Default;
                    var boodschap = offerteRegels != null && offerteRegels.Count > 0
                        ? $"Offerte {vofh.vofh_num} is aangemaakt, met {offerteRegels.Count} regels.\nWilt u deze nu openen in Fledge?"
                        : $"Offerte {vofh.vofh_num} is aangemaakt.\nWilt u deze nu openen in Fledge?";
                    DialogResult antw = System.Windows.Forms.MessageBox.Show(this,
                        boodschap,
                        "Offerte aangemaakt",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (antw == DialogResult.Yes)
                    {
                        //Open de offerte in Fledge.
                        if (Globals.ThisAddIn.IsOrderInboxDeelnemer())
                        {
                            Process.Start($"{Globals.ThisAddIn.OrderInboxURL}/{vofh.vofh_num}");
                        }
                        else
                        {
                            buttonNieuweOfferte.Cursor = Cursors.WaitCursor;
                            var pushLogic = new PushLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                            pushLogic.OpenVofhW(vofh.admi_num, vofh.vofh_num);
                            Thread.Sleep(500);
                            buttonNieuweOfferte.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log($"Fout bij maken offerte: {ex.Message}");
                lijstExcepties.Add(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            if (lijstExcepties.Count > 0)
            {
                FormSendError formSendError = new FormSendError(lijstExcepties);
                formSendError.Show();
            }
        }

        /// <summary>
        /// Applies the text as a filter on the related-items control. When nothing matches, the
        /// last character is removed. Setting Text raises this handler again, so characters keep
        /// being removed until something matches or the box is empty. Example: "abcx" with no match
        /// becomes "abc", and stays there if "abc" matches.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            toonPrelGerelateerdeItems.FilterString = textBoxSearch.Text;
            var resultaten = toonPrelGerelateerdeItems.Search();

            if (resultaten == 0 && textBoxSearch.Text.Length > 0)
            {
                //Remove em.
                textBoxSearch.Text = Helper.SafeSubstring(textBoxSearch.Text, 0, textBoxSearch.Text.Length - 1);

                // Puts the caret after the shortened text, so typing continues at the end.
                textBoxSearch.SelectionStart = textBoxSearch.Text.Length;
                textBoxSearch.SelectionLength = 0;
            }
        }

        private void toonPrelGerelateerdeItems_tabchanged(object sender, EventArgs e)
        {
            // Detaches the handler while clearing, so emptying the box on a tab switch does not
            // run a Search through textBoxSearch_TextChanged.
            textBoxSearch.TextChanged -= textBoxSearch_TextChanged;

            textBoxSearch.Text = "";

            textBoxSearch.TextChanged += textBoxSearch_TextChanged;
        }
    }
}
