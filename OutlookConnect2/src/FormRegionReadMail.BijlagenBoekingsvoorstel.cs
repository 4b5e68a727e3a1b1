/*
 * Handles the parts of the Outlook read-mail form region that link the open mail and its
 * attachments to records through a web API. It configures the region manifest, checks for a
 * selected relation, and offers to add the sender as a contact person of that relation. It also
 * saves chosen attachments to disk and registers each one with DocuLogic. MaakBoekingsvoorstel
 * merges parsed PDF and XML invoice data into one InvoiceParseResult through
 * BoekingsvoorstelParseAttachment. When enough data was found, it creates a booking proposal with
 * a line and links the invoice attachments, the mail itself and any extra attachments to it. The
 * contact-person and attachment-linking paths log their errors and show them in message boxes or
 * FormSendError instead of rethrowing them.
 */
namespace OutlookConnect2
{
    using FledgeApiModels;
    using FledgeApiModels.Documents;
    using FledgeApiModels.Financieel;
    using FledgeApiModels.Orders;
    using FledgeApiModels.Relatie;
    using FledgeApiModels.Sys;
    using FledgeMailTools;
    using Microsoft.Office.Tools.Outlook;
    using MRG.Controls.UI;
    using MimeKit;
    using OutlookConnect.Common;
    using OutlookConnect2.Forms;
    using OutlookConnect2.Helpers;
    using OutlookConnect2.Properties;
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Resources;
    using WebApiClient;
    using WebApiClient.Logic;
    using WebApiClient.Logic.Sys;
    using WebApiClient.Logic.Relatie;
    using WebApiClient.Logic.Orders;
    using WebApiClient.Logic.Financieel;
    using WebApiClient.Logic.Documents;
    using Outlook = Microsoft.Office.Interop.Outlook;

    internal partial class FormRegionReadMail
    {
        /// <summary>
        /// Sets the region's display name, makes it an adjoining region, and keeps it out of
        /// compose windows.
        /// </summary>
        private static void InitializeManifest(FormRegionManifest manifest, Factory factory)
        {
            manifest.FormRegionName = "Fledge mailkoppeling v";

            // Use the enum to specify the form region type.
            manifest.FormRegionType = FormRegionType.Adjoining;

            // The ShowInspectorCompose property is only required
            // for a Adjoining or a Separate form region.
            manifest.ShowInspectorCompose = false;
        }

        /// <summary>
        /// Returns true only when the current item of bindingSourceKoppelRelatie is a Prel with a
        /// nonzero prel_num and a non-null prel_bnaam_1. A null current item gives false, and any
        /// exception (for example a failed cast to Prel) is swallowed and also gives false.
        /// </summary>
        private bool IsRelatieGeselecteerd()
        {
            try
            {
                var koppelRelatie = (Prel)bindingSourceKoppelRelatie.Current;
                if (koppelRelatie != null && koppelRelatie.prel_num != 0 && koppelRelatie.prel_bnaam_1 != null)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing when no relation is selected, when the relation's own e-mail address equals
        /// the sender address, or when the API already returns contact persons for that relation
        /// queried with the sender address. Otherwise it asks the user and, on Yes, creates the
        /// contact person.
        /// </summary>
        private void VraagToevoegenAfzenderAlsContactpersoon()
        {
            if (IsRelatieGeselecteerd())
            {
                Pknp contactpersoonAangemaakt = null;
                List<Exception> contactPersoonAanmaakfouten = new List<Exception>();
                var koppelRelatie = (Prel)bindingSourceKoppelRelatie.Current;

                // This is an exact, case-sensitive string comparison, so the same address with
                // different casing still leads to the API lookup.
                if (koppelRelatie.prel_email == emailadresOutlookConnect)
                {
                    return;
                }

                try
                {
                    RelatieLogic relatieLogic = new RelatieLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                    // A non-empty result means the sender is already a contact person, so the user
                    // is not asked.
                    var pknps = relatieLogic.GetAllPknp(koppelRelatie.prel_num, null, emailadresOutlookConnect);
                    if (pknps != null && pknps.Count > 0)
                    {
                        return;
                    }

                    var question = $"Wilt u deze afzender toevoegen als contactpersoon?\n\nRelatie: {koppelRelatie.prel_bnaam_1}\n\nNaam: {currentMailItem.SenderName ?? ""}\nE-mail: {emailadresOutlookConnect}";
                    var answer = MessageBox.Show(this, question, "Afzender toevoegen als contactpersoon?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (answer == DialogResult.Yes)
                    {
                        Pknp pknp = new Pknp();
                        // The sender name is wrapped at 30 characters and split on new lines. Only
                        // the first two lines are used, each cut to at most 60 characters; if the
                        // wrap yields three or more lines, the rest is dropped.
                        var lines = Helper.Wrap(currentMailItem.SenderName ?? "", 30).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                        if (lines.Count() >= 1)
                        {
                            pknp.pknp_naampers_1 = Helper.SafeSubstring(lines[0], 0, 60);
                        }
                        if (lines.Count() >= 2)
                        {
                            pknp.pknp_naampers_2 = Helper.SafeSubstring(lines[1], 0, 60);
                        }
                        pknp.pknp_email = emailadresOutlookConnect;

                        // A non-null result is the only success signal, and it is used below to
                        // decide on a refresh.
                        contactpersoonAangemaakt = relatieLogic.MaakNieuweContactpersoonVoorRelatie(koppelRelatie.prel_num, pknp);
                    }
                }
                catch (Exception ex)
                {
                    // API or dialog errors are collected instead of rethrown and shown together in
                    // FormSendError after the attempt.
                    OutlookConnect.Common.Logger.Log($"Fout bij maken contactpersoon: {ex.Message}");
                    contactPersoonAanmaakfouten.Add(ex);
                }

                if (contactpersoonAangemaakt != null)
                {
                    // The related-items view is refreshed only when its current tab shows the
                    // contact-person table, because no other tab can show the new record.
                    if (toonPrelGerelateerdeItems.CurrentTabGerelateerdeTabel == "pknp")
                    {
                        RefreshPrelGerelateerdeItems();
                    }
                }

                if (contactPersoonAanmaakfouten.Count > 0)
                {
                    FormSendError formSendError = new FormSendError(contactPersoonAanmaakfouten);
                    formSendError.Show();
                }
            };
        }

        /// <summary>
        /// Produces a link descriptor for the selected relation (table "prel", key in kdoc_inum_1)
        /// plus the related-items view's KoppelTarget, or null when it has none. Callers must make
        /// sure a relation is selected, because a null current item fails when prel_num is read.
        /// </summary>
        private void OphalenGeselecteerdeRelatieEnGerelateerdTarget(out DisplayableKdoc koppelRelatie, out DisplayableKdoc koppelTarget)
        {
            Prel selectedRelatie = (Prel)bindingSourceKoppelRelatie.Current;
            koppelRelatie = new DisplayableKdoc();
            koppelRelatie.kdoc_gerelateerde_tabel = "prel";
            koppelRelatie.kdoc_inum_1 = selectedRelatie.prel_num;

            koppelTarget = null;
            if (toonPrelGerelateerdeItems.KoppelTarget != null)
            {
                koppelTarget = Helper.BufferCopy<DisplayableKdoc>(toonPrelGerelateerdeItems.KoppelTarget);
            }
        }

        /// <summary>
        /// Fills partialKdoc with the current mail's details and resolves one document category for
        /// all given attachments. It then saves each attachment to its docu_rapport path and links
        /// it through DocuLogic.KoppelDocument. The first failure stops the loop; attachments
        /// linked before it are still reported as linked.
        /// </summary>
        private void VerwerkBijlagenKoppelen(Kdoc partialKdoc, List<EditableDocu> teKoppelenBijlagen, string dcat_code = "")
        {
            List<Exception> koppelFouten = new List<Exception>();
            Helper.VulOmschrijvingenEnMemoMetEmailInfo(partialKdoc, currentFledgeMimeMessage.From.ToString(), currentFledgeMimeMessage.To.ToString(), currentFledgeMimeMessage.Cc.ToString(), currentFledgeMimeMessage.Subject, currentFledgeMimeMessage.GetHtmlOrTextBody());
            //Onderstaande omdat koppeling een aparte omschrijving gebruikt t.o.v. document toevoegen
            partialKdoc.docu_oms_3 = partialKdoc.docu_oms_2;
            // The order matters: docu_oms_3 must take docu_oms_2 before docu_oms_2 is overwritten,
            // otherwise both would end up with docu_oms_1. docu_oms_1 itself is replaced per
            // attachment inside the loop.
            partialKdoc.docu_oms_2 = partialKdoc.docu_oms_1;

            string dcatCodeVanBijlage = null;
            if (!string.IsNullOrWhiteSpace(dcat_code))
            {
                // The passed code is used only if it matches a loaded category ignoring case; an
                // unknown code is silently ignored and the combo box decides instead. The caller's
                // casing of the code is kept.
                if (Globals.ThisAddIn.documentCategorieen.Any(d => d.dcat_code.ToLower() == dcat_code.ToLower()))
                {
                    dcatCodeVanBijlage = dcat_code;
                }
            }
            if (string.IsNullOrWhiteSpace(dcatCodeVanBijlage))
            {
                try
                {
                    if (comboBoxCategorie.SelectedValue == null)
                    {
                        try
                        {
                            // With no selection, the first item is tried. On an empty combo box
                            // this throws, the exception is swallowed, and SelectedValue stays
                            // null.
                            comboBoxCategorie.SelectedIndex = 0;
                        }
                        catch
                        {
                            // do nothing
                        }
                    }
                    dcatCodeVanBijlage = comboBoxCategorie.SelectedValue?.ToString();
                    if (string.IsNullOrEmpty(dcatCodeVanBijlage))
                    {
                        dcatCodeVanBijlage = Settings.Default.dcat_code;
                    }
                    if (string.IsNullOrEmpty(dcatCodeVanBijlage))
                    {
                        // Caught right below, where the failure is logged and shown to the user,
                        // and the method returns without linking anything.
                        throw new System.ArgumentNullException("comboBoxCategorie.SelectedValue", "Geen documentcategorie geselecteerd");
                    }
                }
                catch (System.Exception ex)
                {
                    OutlookConnect.Common.Logger.Log($"Fout bij koppelen van bijlage, documentcategorie: {ex.Message}");
                    // These log lines record only whether each source was null, not their values.
                    OutlookConnect.Common.Logger.Log($"comboBoxCategorie.SelectedValue = {(comboBoxCategorie.SelectedValue == null ? "null" : "niet null")}");
                    OutlookConnect.Common.Logger.Log($"Settings.Default.dcat_code = {(Settings.Default.dcat_code ?? "null")}");
                    OutlookConnect.Common.Logger.Log($"bindingSourceDcat.Current = {(bindingSourceDcat.Current == null ? "null" : "niet null")}");
                    string msg = "Fout bij koppelen van bijlage:\n\n";
                    msg += string.Format("Kan geselecteerde documentcategorie niet bepalen\n");
                    msg += string.Format("Controleer er wel een documentcategorie is geselecteerd");
                    MessageBox.Show(msg, "Bijlage koppelen mislukt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Collects one "is gekoppeld." line per attachment, added only after its link
            // succeeded.
            string toegevoegdeBestandsnamen = "";
            // Holds the path currently being saved, so the access-denied message can name the
            // file.
            string currentFileName = null;

            try
            {
                DocuLogic docuLogic = new DocuLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                foreach (EditableDocu bijlage in teKoppelenBijlagen)
                {
                    // partialKdoc is shared across iterations and gets the file name without
                    // extension as its first description, e.g. "factuur.pdf" gives "factuur".
                    partialKdoc.docu_oms_1 = Path.GetFileNameWithoutExtension(bijlage.docu_bestandsnaam);
                    bijlage.docu_rapport = bijlage.docu_rapport.ConvertTsClientUNCToLocal();  // specifieke mapping voor o.a. terminalserver gebruik
                    currentFileName = bijlage.docu_rapport;
                    if (!string.IsNullOrEmpty(Globals.ThisAddIn.Setting_UploadDirDocumenten))
                    {
                        string uploadVolgensDmsSetting = Globals.ThisAddIn.Setting_UploadDirDocumenten.ConvertTsClientUNCToLocal();
                        // The folder tree is created only when the target lies under the
                        // configured upload directory (case-insensitive prefix, both sides
                        // converted the same way). Any other folder must already exist, or the
                        // save raises DirectoryNotFoundException, handled below.
                        if (bijlage.docu_rapport.StartsWith(uploadVolgensDmsSetting, StringComparison.InvariantCultureIgnoreCase))
                        {
                            Helper.CreateDirectoryStructure(bijlage.docu_rapport);
                        }
                    }
                    if (bijlage.UseMimeKit)
                    {
                        // Opslaan gebeurt hier i.p.v naar buiten schuiven van deze action via een param, want als eerste actie in deze foreach wordt nog wat manipulatie met de bestandsnaam gedaan
                        var mimeAttach = currentFledgeMimeMessage.EchteAttachments.FirstOrDefault(f => f.FileName == bijlage.docu_bestandsnaam);
                        // The match is by exact file name, so when several MIME attachments share
                        // a name, the first one is saved.
                        mimeAttach.OpslaanAls(bijlage.docu_rapport);
                    }
                    else
                    {
                        // docu_num is used as the index into Outlook's Attachments collection,
                        // which is 1-based.
                        Outlook.Attachment attach = currentMailItem.Attachments[bijlage.docu_num];
                        attach.SaveAsFile(bijlage.docu_rapport);
                    }
                    // A returned docu_num of 0 is treated as a failed link. The exception ends the
                    // loop and lands in the general catch, which reports it through FormSendError.
                    FledgeApiModels.Documents.DisplayableKdoc kdoc = Helper.BufferCopy<FledgeApiModels.Documents.DisplayableKdoc>(docuLogic.KoppelDocument(partialKdoc, bijlage.docu_bestandsnaam, bijlage.docu_rapport, dcatCodeVanBijlage));
                    if (kdoc.docu_num == 0)
                    {
                        throw new ArgumentException("Geen documentnr ontvangen bij het koppelen", "docu_num");
                    }

                    toegevoegdeBestandsnamen = toegevoegdeBestandsnamen + bijlage.docu_bestandsnaam + " is gekoppeld." + Environment.NewLine;
                }
            }
            catch (System.IO.DirectoryNotFoundException directoryNotFoundEx)
            {
                // The full exception is logged and the user gets a message about folder access and
                // network drives. Nothing is added to koppelFouten here.
                OutlookConnect.Common.Logger.Log($"Fout bij koppelen van bijlage: {directoryNotFoundEx.ToString()}");
                // probleem met opslaan van bijlage
                string msg = $"Fout bij opslaan van bijlage:\n\n" +
                    $"{directoryNotFoundEx.Message}\n" +
                    $"Controleer of u toegang heeft tot deze map.\n" +
                    $"Indien het om een netwerkschijf gaat, controleer ook of er in de verkenner geen rood kruisje doorheen staat.";
                MessageBox.Show(msg, "Bijlage opslaan mislukt", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.UnauthorizedAccessException unauthorizedEx)
            {
                // Same handling as above, but the message also names the file being saved when it
                // is known.
                OutlookConnect.Common.Logger.Log($"Fout bij koppelen van bijlage: {unauthorizedEx.ToString()}");
                string msg = $"Fout bij opslaan van bijlage:\n\n";
                if (currentFileName != null)
                {
                    msg += $"Bestand: {currentFileName}\n";
                }
                msg += $"{unauthorizedEx.Message}\n" +
                    $"Controleer of u mag opslaan in deze map.";
                MessageBox.Show(msg, "Bijlage opslaan mislukt", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure, including an API error or a zero document number, is only
                // logged with its message and then shown in FormSendError below.
                OutlookConnect.Common.Logger.Log($"Fout bij koppelen van bijlage: {ex.Message}");
                koppelFouten.Add(ex);
            }

            // Shows the linked names even when a later attachment failed, so partial success is
            // still reported.
            if (!string.IsNullOrWhiteSpace(toegevoegdeBestandsnamen))
            {
                // SUCCESMELDING TOEVOEGEN
                OutlookHelper.ToonMelding(this, false, toegevoegdeBestandsnamen, "");
            }
            if (koppelFouten.Count > 0)
            {
                FormSendError formSendError = new FormSendError(koppelFouten);
                formSendError.Show();
            }
        }

        /// <summary>
        /// Returns the created booking proposal, or null when there was too little invoice data or
        /// the API returned none. Attachment paths are first set to a provisional upload folder and
        /// then rebuilt once the proposal's own folder is known.
        /// </summary>
        private Ifbh MaakBoekingsvoorstel(string sender_email, Pcrd pcrd, Plnk plnk, List<Ikwh> ikwhList, List<MimePart> pdf_xml_attachment_bundle, List<MimePart> extra_bijlagen)
        {
            Ifbh ifbh = null;

            DisplayableKdoc partialKdoc;
            partialKdoc = new DisplayableKdoc();

            List<FledgeApiModels.Documents.EditableDocu> invoiceDocumenten = new List<FledgeApiModels.Documents.EditableDocu>();
            List<FledgeApiModels.Documents.EditableDocu> extraInvoiceDocumenten = new List<FledgeApiModels.Documents.EditableDocu>();

            FledgeApiModels.InvoiceParseResult parseResultFinal = new FledgeApiModels.InvoiceParseResult();

            // uploaden in main directory kan nu niet, maar wellicht altijd in redirect directory
            string outputLocation;
            // Provisional folder computed with no link target, used until the proposal exists.
            // Paths are built by plain concatenation, so the value is expected to end with a
            // separator.
            outputLocation = Globals.ThisAddIn.BepaalUploadDirUniverseel(null);

            // Category for purchase invoices of the creditor's administration; every linking call
            // below uses it.
            string inkoopFactCategorie = Globals.ThisAddIn.DocumentCategorieVoorInkoopfacturen(pcrd.admi_num);

            bool valideInvoices = false;
            // Descending extension order puts ".xml" before ".pdf", so XML data is merged first.
            // Because merging keeps the first value found for each field, XML values take
            // precedence over PDF values.
            foreach (var attachment in pdf_xml_attachment_bundle.OrderByDescending(attachment => Path.GetExtension(attachment.FileName).ToLower()))  // xml moet eerst worden geparsed
            {
                if (attachment.IsAttachment && !string.IsNullOrWhiteSpace(Path.GetExtension(attachment.FileName)))
                {
                    string extentionToLower = Path.GetExtension(attachment.FileName).ToLower();
                    if (extentionToLower == ".pdf" || extentionToLower == ".xml")
                    {
                        FledgeApiModels.Documents.EditableDocu docuBijlage = new FledgeApiModels.Documents.EditableDocu();
                        docuBijlage.docu_num = -1; // ongebruikt nummer, maar zorgt ook voor onderscheid tussen bijlagen van .msg of .email
                        docuBijlage.UseMimeKit = true; // Deze bijlage zit ook in fledgeMessageMimekit en heeft daarom geen Outlook attachment nummer
                        docuBijlage.docu_bestandsnaam = attachment.FileName;
                        docuBijlage.docu_rapport = outputLocation + Path.GetFileName(attachment.FileName);

                        // Every PDF or XML file is added for linking whether or not it parsed as a
                        // valid invoice; validity only affects whether a proposal is created.
                        bool valideInvoice = BoekingsvoorstelParseAttachment(attachment, plnk, ikwhList, parseResultFinal);
                        invoiceDocumenten.Add(docuBijlage);
                        if (valideInvoice)
                        {
                            valideInvoices = true;
                        }
                    }
                }
            }

            // Extra attachments may have any extension and are never parsed. They are only linked
            // after the proposal exists.
            if (extra_bijlagen != null)
            {
                foreach (var attachment in extra_bijlagen)
                {
                    if (attachment.IsAttachment && !string.IsNullOrWhiteSpace(Path.GetExtension(attachment.FileName)))
                    {
                        FledgeApiModels.Documents.EditableDocu docuBijlage = new FledgeApiModels.Documents.EditableDocu();
                        docuBijlage.docu_num = -1; // ongebruikt nummer, maar zorgt ook voor onderscheid tussen bijlagen van .msg of .email
                        docuBijlage.UseMimeKit = true; // Deze bijlage zit ook in fledgeMessageMimekit en heeft daarom geen Outlook attachment nummer
                        docuBijlage.docu_bestandsnaam = attachment.FileName;
                        docuBijlage.docu_rapport = outputLocation + Path.GetFileName(attachment.FileName);

                        extraInvoiceDocumenten.Add(docuBijlage);
                    }
                }
            }

            // When no attachment supplied an invoice date, the mail's date, converted to local
            // time, is used.
            if (parseResultFinal.InvoiceDate == null)
            {
                DateTimeOffset mailDate = currentFledgeMimeMessage.Date;
                parseResultFinal.InvoiceDate = mailDate.LocalDateTime;
            }
            // als er wel geldige invoices waren, of er precies 1 bijlage (pdf of xml) was , dan boekingsvoorstel gaan maken:
            if (parseResultFinal.InvoiceAmount != null || (valideInvoices && pdf_xml_attachment_bundle.Count() == 1))
            {
                // A proposal is made when an amount was parsed, or when the bundle held exactly
                // one item and it was valid. For example, two valid PDFs without a parsed amount
                // give no proposal. The count is over the whole bundle, including items skipped
                // above.
                IfbhLogic ifbhLogic = new IfbhLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                ifbh = ifbhLogic.MaakNieuwBoekingsvoorstelVoorCrediteur(sender_email, pcrd.admi_num, pcrd.pcrd_crd_num, parseResultFinal);
                if (ifbh != null)
                {
                    // The line is built from the same merged parse result, and its return value is
                    // not used. The link descriptor then points at table "ifbh" with the
                    // proposal's administration and number.
                    ifbhLogic.MaakNieuweBoekingsvoorstelRegel(ifbh.admi_num, ifbh.ifbh_num, parseResultFinal);
                    partialKdoc.kdoc_gerelateerde_tabel = "ifbh";
                    partialKdoc.admi_num = ifbh.admi_num;
                    partialKdoc.kdoc_cnum_1 = ifbh.ifbh_num;

                    // update outputlocation met partialKdoc
                    outputLocation = Globals.ThisAddIn.BepaalUploadDirUniverseel(partialKdoc);

                    //uploadmap in pad + bestandsnaam zetten bij docu_rapport
                    // Als er al bestanden met gelijke naam worden overschreven door een gelijknamig bestand, met toevoegen nummer achteraan
                    foreach (var invoiceDocument in invoiceDocumenten)
                    {
                        // Existing files are not overwritten; a numeric suffix is added instead.
                        // If "factuur.pdf" and "factuur_1.pdf" exist, the target becomes
                        // "factuur_2.pdf". The counter restarts at 1 for each document.
                        invoiceDocument.docu_rapport = outputLocation + Path.GetFileName(invoiceDocument.docu_bestandsnaam);
                        int i = 1;
                        while (File.Exists(invoiceDocument.docu_rapport))
                        {
                            invoiceDocument.docu_rapport = Path.Combine(
                                outputLocation,
                                Path.GetFileNameWithoutExtension(invoiceDocument.docu_bestandsnaam)
                                + "_" + i.ToString()
                                + Path.GetExtension(invoiceDocument.docu_bestandsnaam)
                            );
                            i++;
                        }
                    }
                    // Same path rebuilding and suffix rule for the extra attachments.
                    foreach (var invoiceDocument in extraInvoiceDocumenten)
                    {
                        invoiceDocument.docu_rapport = outputLocation + Path.GetFileName(invoiceDocument.docu_bestandsnaam);
                        int i = 1;
                        while (File.Exists(invoiceDocument.docu_rapport))
                        {
                            invoiceDocument.docu_rapport = Path.Combine(
                                outputLocation,
                                Path.GetFileNameWithoutExtension(invoiceDocument.docu_bestandsnaam)
                                + "_" + i.ToString()
                                + Path.GetExtension(invoiceDocument.docu_bestandsnaam)
                            );
                            i++;
                        }
                    }

                    // Invoice attachments are linked first, then the mail itself, then the extras.
                    // All three calls share one partialKdoc whose description fields each linking
                    // call changes, so later calls start from what earlier calls left.
                    VerwerkBijlagenKoppelen(partialKdoc, invoiceDocumenten, inkoopFactCategorie);
                    VerwerkMailKoppelen(partialKdoc, inkoopFactCategorie, true);
                    if (extra_bijlagen != null)
                    {
                        VerwerkBijlagenKoppelen(partialKdoc, extraInvoiceDocumenten, inkoopFactCategorie);
                    }

                }
            }

            return ifbh;
        }

        /// <summary>
        /// Merges one attachment's analysis into finalParseResult, filling each field only while it
        /// is still empty, so the first attachment that provides a value wins. Currency is taken
        /// only together with the amount, and the due date only together with the invoice date.
        /// Returns the validity flag from the analyzer; nothing is merged when the analysis itself
        /// fails.
        /// </summary>
        private static bool BoekingsvoorstelParseAttachment(MimePart bijlage, Plnk plnk, List<Ikwh> ikwhList, FledgeApiModels.InvoiceParseResult finalParseResult)
        {
            bool valideInvoice = false;

            FledgeApiModels.InvoiceParseResult parseResult;

            if (AttachmentParsers.AnalyzeAttachmentAsInvoice(bijlage, plnk, ikwhList, out parseResult, out valideInvoice))
            {
                if (parseResult.InvoiceNumber != null && finalParseResult.InvoiceNumber == null)
                {
                    finalParseResult.InvoiceNumber = parseResult.InvoiceNumber;
                }

                if (parseResult.InvoiceAmount != null && finalParseResult.InvoiceAmount == null)
                {
                    finalParseResult.InvoiceAmount = parseResult.InvoiceAmount;

                    if (parseResult.currencyID != null && finalParseResult.currencyID == null)
                    {
                        finalParseResult.currencyID = parseResult.currencyID;
                    }
                }

                if (parseResult.InvoiceDate != null && finalParseResult.InvoiceDate == null)
                {
                    finalParseResult.InvoiceDate = parseResult.InvoiceDate;

                    if (parseResult.InvoiceDueDate != null && finalParseResult.InvoiceDueDate == null)
                    {
                        finalParseResult.InvoiceDueDate = parseResult.InvoiceDueDate;
                    }
                }

                if (parseResult.TaxSubtotals.Count > 0 && finalParseResult.TaxSubtotals.Count == 0)
                {

                    int i = 1;

                    // Entries with a percentage come first, then by percentage descending: 21,
                    // null, 9 becomes 21, 9, null.
                    var sortedListeBtw = parseResult.TaxSubtotals.OrderByDescending(t1 => t1.TaxPercent != null).ThenByDescending(t2 => t2.TaxPercent);

                    // Only the first five entries after sorting are kept; i keeps counting past
                    // five, but nothing more is added.
                    foreach (var taxSubTotal in sortedListeBtw)
                    {
                        // max 5 rijen, equivalent met database structuur van boekingsvoorsteldialoog
                        if (i <= 5)
                        {
                            finalParseResult.TaxSubtotals.Add(taxSubTotal);
                        }
                        i++;
                    }
                }

                if (parseResult.TotalTaxAmount != null && finalParseResult.TotalTaxAmount == null)
                {
                    finalParseResult.TotalTaxAmount = parseResult.TotalTaxAmount;
                }

                // Order lines are taken all from a single attachment, never mixed across
                // attachments, and only when none were merged yet.
                if (parseResult.PurchaseOrderLines.Count > 0 && finalParseResult.PurchaseOrderLines.Count == 0)
                {
                    foreach (var purchaseOrderLine in parseResult.PurchaseOrderLines)
                    {
                        finalParseResult.PurchaseOrderLines.Add(purchaseOrderLine);
                    }

                }
            }

            return valideInvoice;
        }
    }
}
