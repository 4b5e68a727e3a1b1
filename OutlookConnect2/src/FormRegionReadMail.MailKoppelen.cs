/*
 * Links the Outlook mail shown in this read form region to a document record through a web API
 * client, and prepares the remaining MIME attachments for linking to a target document.
 * VerwerkMailKoppelen first settles a document category and makes sure the currentMailItem and
 * currentFledgeMimeMessage fields are set. It then either adds a link to a document number already
 * recorded in the mail's link info, or registers a new document and saves the message as an .eml
 * file in an upload directory. On success it can also store a plain-text copy of the body through
 * PlaintextMailbodyOpslaanEnKoppelen, and it refreshes the list of links. Failures are gathered in
 * one list and shown together in FormSendError; one specific COM error makes the method fetch the
 * mail item again and call itself with a lower retry count. OfferteKoppelOverigeBijlagen gives
 * each attachment a path that does not clash with existing files or with other attachments, then
 * passes the list to VerwerkBijlagenKoppelen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;

namespace OutlookConnect2
{
    partial class FormRegionReadMail
    {
        /// <summary>
        /// partialKdoc describes the link target and is filled and changed along the way. dcat_code
        /// is used only when it matches a known category; otherwise the combo box decides. A null
        /// maxRetries becomes 2 once the retryable COM error occurs.
        /// </summary>
        private void VerwerkMailKoppelen(FledgeApiModels.Documents.Kdoc partialKdoc, string dcat_code = "", bool alsoSavePlaintextMailbody = false, int? maxRetries = null)
        {
            // Every stage adds its failures here. A non-empty list at the end opens FormSendError
            // instead of the success notice.
            List<Exception> exceptions = new List<Exception>();

            String dcatCodeToUse = null;
            if (!String.IsNullOrWhiteSpace(dcat_code))
            {
                // Both sides are lowercased, so "ABC" matches a category "abc". A code that is not
                // in documentCategorieen is ignored and the combo box supplies the category.
                if (Globals.ThisAddIn.documentCategorieen.Any(d => d.dcat_code.ToLower() == dcat_code.ToLower()))
                {
                    dcatCodeToUse = dcat_code;
                }
            }
            if (String.IsNullOrWhiteSpace(dcatCodeToUse))
            {
                try
                {
                    if (comboBoxCategorie.SelectedValue == null)
                    {
                        try
                        {
                            // The empty catch swallows a failure here, for example when the list
                            // is empty. SelectedValue then stays null, and the ToString call below
                            // throws into the outer catch, which shows the category error.
                            comboBoxCategorie.SelectedIndex = 0; // !impliciet set SelectedValue       
                        }
                        catch { }
                    }
                    dcatCodeToUse = comboBoxCategorie.SelectedValue.ToString();
                    // The fallback order is the given code, then the combo box value, then the
                    // saved setting. If all three are empty, the ArgumentNullException below sends
                    // control to the error message.
                    if (String.IsNullOrEmpty(dcatCodeToUse))
                    {
                        dcatCodeToUse = Properties.Settings.Default.dcat_code;
                    }
                    if (String.IsNullOrEmpty(dcatCodeToUse))
                    {
                        throw new ArgumentNullException("comboBoxCategorie.SelectedValue", "Geen documentcategorie geselecteerd");
                    }
                }
                catch (Exception ex)
                {
                    // These log lines record which of the possible sources was null. The method
                    // then returns before it touches the mail item or the API.
                    OutlookConnect.Common.Logger.Log("Fout bij koppelen van ontvangen/bestaande mail, documentcategorie: " + ex.Message);
                    OutlookConnect.Common.Logger.Log("comboBoxCategorie.SelectedValue = " + (comboBoxCategorie.SelectedValue == null ? "null" : "niet null"));
                    OutlookConnect.Common.Logger.Log("Settings.Default.dcat_code = " + (Properties.Settings.Default.dcat_code == null ? "null" : Properties.Settings.Default.dcat_code));
                    OutlookConnect.Common.Logger.Log("bindingSourceDcat.Current = " + (bindingSourceDcat.Current == null ? "null" : "niet null"));
                    String foutmelding = string.Format("Fout bij koppelen van e-mail:\n\n");
                    foutmelding += string.Format("Kan geselecteerde documentcategorie niet bepalen\n");
                    foutmelding += String.Format("Controleer er wel een documentcategorie is geselecteerd");
                    MessageBox.Show(foutmelding, "Mail koppelen mislukt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // An existing currentMailItem means the existing currentFledgeMimeMessage is used as
            // it is. Only when the field is null is the item taken from the form region and a new
            // MIME message built from it, with no RFC822 copy saved.
            if (currentMailItem == null)
            {
                if (base.OutlookItem != null) { currentMailItem = (Microsoft.Office.Interop.Outlook.MailItem)base.OutlookItem; }
                if (currentMailItem == null)
                {
                    OutlookConnect.Common.Logger.Log("Fout bij koppelen van ontvangen/bestaande mail, currentMailItem is null");
                    String foutmelding = string.Format("Fout bij koppelen van e-mail:\n\n");
                    foutmelding += String.Format("Er kan geen toegang worden verkregen tot deze e-mail");
                    MessageBox.Show(foutmelding, "Mail koppelen mislukt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    currentFledgeMimeMessage = OutlookConnect2.Helpers.OutlookHelper
                        .ConvertMailItemToRFC822((Microsoft.Office.Interop.Outlook.MailItem)base.OutlookItem, alsoSaveMailAsRFC822: false);
                }
            }
            // This is cleared in the finally block, which covers every exit from here on,
            // including the return when the user declines a second copy.
            currentFledgeMimeMessage.DoNotDispose = true;
            // Descriptions and memo of partialKdoc are filled from the sender, the recipients, CC,
            // the subject and the body before any API call, so both the existing-document path and
            // the new-document path send them.
            OutlookConnect.Common.Helper
                .VulOmschrijvingenEnMemoMetEmailInfo(
                    partialKdoc, 
                    currentFledgeMimeMessage.From.ToString(), 
                    currentFledgeMimeMessage.To.ToString(),
                    currentFledgeMimeMessage.Cc.ToString(),
                    currentFledgeMimeMessage.Subject, 
                    currentFledgeMimeMessage.GetHtmlOrTextBody(onlyHtml: false));



            String uploadDirUniverseel = null; // Takes in account the admi
            String uploadFilePath = null; //aan uploadDirUniverseel hangt uploadFileName
            String uploadFileName = null;
            
            FledgeApiModels.Documents.DisplayableKdoc createdKdoc = null;
            int existsDocu_num = 0;
            bool alreadyShown = false;


            WebApiClient.Logic.Documents.DocuLogic docuLogic = null;
            string plainTextMailBody = null;
            string mailSubject = null;
            DateTime datum = default(DateTime);
            try
            {
                if (String.IsNullOrEmpty(currentMailItem.EntryID))
                {
                    _ = currentMailItem.Sent;
                }

                // KoppelInfoBestaand holds the earlier links as admi_num/docu_num pairs. The last
                // pair that matches partialKdoc.admi_num wins: with pairs (5,100) and (5,120) and
                // admi_num 5, existsDocu_num becomes 120.
                if (!String.IsNullOrWhiteSpace(currentFledgeMimeMessage.KoppelInfoBestaand))
                {
                    List<OutlookConnect.Common.DocumentParameter> documentParameters = OutlookConnect.Common.Helper.GetDocumentParameters(currentFledgeMimeMessage.KoppelInfoBestaand);
                    foreach (var doc in documentParameters)
                    {
                        if (partialKdoc.admi_num == doc.admi_num)
                        {
                            existsDocu_num = doc.docu_num;
                        }
                    }
                }
                
                docuLogic = new WebApiClient.Logic.Documents.DocuLogic
                (
                    Globals.ThisAddIn.GetApiAccessToken(),
                    Globals.ThisAddIn.apiURL
                );

                // An earlier document number survives only if the API returns authorized kdocs for
                // it. If one of them has the same link target, No ends the method and Yes resets
                // the number to 0, so a new copy is saved. If none has the same target, the number
                // is kept and a further link to that document is made.
                if (existsDocu_num > 0)
                {
                    var bestaandeKdocs = docuLogic.GetKdocAuthorizedList(partialKdoc.admi_num, existsDocu_num);
                    if (bestaandeKdocs != null && bestaandeKdocs.Count > 0)
                    {
                        if(bestaandeKdocs.Where(kdoc=> WebApiClient.Logic.Documents.DocuLogic.IsKoppeldoelGelijk(kdoc, partialKdoc)).FirstOrDefault() != null)
                        {
                            FledgeApiModels.Documents.DisplayableKdoc displayableKdoc = OutlookConnect.Common.Helper.BufferCopy<FledgeApiModels.Documents.DisplayableKdoc>(partialKdoc);
                            var result = MessageBox.Show(String.Format("Deze mail is al gekoppeld aan: {0}.\nWilt een kopie van deze mail koppelen in Fledge?", displayableKdoc.Omschrijving),
                                "Mail is reeds gekoppeld", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if(result != DialogResult.Yes)
                            {
                                return;
                            }
                            else
                            {
                                existsDocu_num = 0;
                            }
                        }                        
                    }
                    else
                    {
                        existsDocu_num = 0;
                    }
                }

                // A positive number only creates a link record on the existing document. No file
                // is written and plainTextMailBody stays null, so no plain-text copy follows.
                if(existsDocu_num > 0)
                {
                    partialKdoc.docu_num = existsDocu_num;
                    createdKdoc = OutlookConnect.Common.Helper.BufferCopy<FledgeApiModels.Documents.DisplayableKdoc>(docuLogic.CreateKdoc(partialKdoc));
                    // A docu_num of 0 from the API counts as failure. The exception reaches the
                    // general catch, which records it and rolls back.
                    if (createdKdoc.docu_num == 0) throw new ArgumentException("Geen documentnr ontvangen bij het koppelen", "docu_num");

                    currentMailItem.Save();
                    System.Windows.Forms.Application.DoEvents();
                }
                else
                {
                    // For a new document the directory is chosen from partialKdoc, and a unique
                    // .eml name is built from the message date and subject. Name and directory are
                    // joined by plain concatenation, so the directory string has to carry its own
                    // trailing separator.
                    uploadDirUniverseel = Globals.ThisAddIn.BepaalUploadDirUniverseel(partialKdoc);
                    OutlookConnect.Common.Helper.CreateDirectoryStructure(uploadDirUniverseel);
                    uploadFileName = OutlookConnect.Common.Helper.SetUniekeBestandsNaam(uploadDirUniverseel, currentFledgeMimeMessage.Date.LocalDateTime, currentFledgeMimeMessage.Subject, ".eml");
                    uploadFilePath = uploadDirUniverseel + uploadFileName;

                    // The document is registered before OpslaanAls writes the .eml. Each catch
                    // below therefore passes uploadFilePath and createdKdoc to
                    // TerugdraaienDocumentKoppelingIndienNietOpgeslagen, so a failed save can undo
                    // the link.
                    createdKdoc = OutlookConnect.Common.Helper.BufferCopy<FledgeApiModels.Documents.DisplayableKdoc>(docuLogic.KoppelDocument(partialKdoc, uploadFileName, uploadFilePath, dcatCodeToUse));
                    if (createdKdoc.docu_num == 0) throw new ArgumentException("Geen documentnr ontvangen bij het koppelen", "docu_num");

                    if (currentMailItem.Saved == false)
                    {
                        OutlookConnect.Common.Logger.Log("Mail is gewijzigd door iets anders dan OutlookConnect");
                    }

                    // The new pair is written to BillingInformation and to the MIME message only
                    // when the item is not read-only. The success path below reads the links back
                    // from the MIME message to refresh the list view.
                    bool isMailItemReadOnly = OutlookConnect2.Helpers.OutlookHelper.IsMailItemReadOnly(currentMailItem);
                    if (!isMailItemReadOnly)
                    {
                        currentMailItem.BillingInformation = OutlookConnect.Common.Helper.AddDocumentParameter(
                        currentMailItem.BillingInformation, createdKdoc.admi_num, createdKdoc.docu_num);

                        currentFledgeMimeMessage.KoppelInfoBestaand = OutlookConnect.Common.Helper.AddDocumentParameter(
                        currentFledgeMimeMessage.KoppelInfoBestaand, createdKdoc.admi_num, createdKdoc.docu_num);

                            currentMailItem.Save();
                    }

                    System.Windows.Forms.Application.DoEvents(); // Meestal niet verplicht, maar toch doen vanwege mogelijk falen van de save hierboven
                    currentFledgeMimeMessage.OpslaanAls(uploadFilePath, stripUnsentHeader: true);
                    // Body, subject and local date are kept for the optional .txt copy, which is
                    // made after the try block. The body uses the text part where one exists,
                    // stripped of HTML, with CRLF line breaks.
                    plainTextMailBody = OutlookConnect.Common.Helper.StripHTML(currentFledgeMimeMessage.GetHtmlOrTextBody(preferText: true), "\r\n");
                    mailSubject = currentFledgeMimeMessage.Subject;
                    datum = currentFledgeMimeMessage.Date.LocalDateTime;
                }
            }
            catch (System.IO.DirectoryNotFoundException ex)
            {
                OutlookConnect.Common.Logger.Log("Fout (DirectoryNotFoundException) bij koppelen van ontvangen/bestaande mail: " + ex.ToString());
                ThisAddIn.TerugdraaienDocumentKoppelingIndienNietOpgeslagen(exceptions, uploadFilePath, createdKdoc, docuLogic);
                String foutmelding = string.Format("Fout bij opslaan van e-mail:\n\n{0}"+
                    "\nControleer of u toegang heeft tot deze map.\nIndien het om een netwerkschijf gaat, controleer ook of er in de verkenner geen rood kruisje doorheen staat.", ex.Message);
                MessageBox.Show(foutmelding, "Mail opslaan mislukt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                alreadyShown = true;
            }
            catch (UnauthorizedAccessException ex)
            {
                OutlookConnect.Common.Logger.Log("Fout (UnauthorizedAccessException) bij koppelen van ontvangen/bestaande mail: " + ex.ToString());
                ThisAddIn.TerugdraaienDocumentKoppelingIndienNietOpgeslagen(exceptions, uploadFilePath, createdKdoc, docuLogic);
                String foutmelding = string.Format("Fout bij opslaan van e-mail:\n\n");
                if(uploadDirUniverseel != null) foutmelding += string.Format("Map: {0}\n", uploadDirUniverseel);
                foutmelding += string.Format("{0}\nControleer of u mag opslaan in deze map.", ex.Message);
                MessageBox.Show(foutmelding, "Mail opslaan mislukt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                alreadyShown = true;
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                OutlookConnect.Common.Logger.Log("Fout (COMException) bij koppelen van ontvangen/bestaande mail: " + ex.Message);
                if (uploadFilePath != null)
                { OutlookConnect.Common.Logger.Log("Bestand bestaat: " + (System.IO.File.Exists(uploadFilePath) ? "ja" : "nee") + ": " + uploadFilePath); }
                ThisAddIn.TerugdraaienDocumentKoppelingIndienNietOpgeslagen(exceptions, uploadFilePath, createdKdoc, docuLogic);

                // The first failure gets two further attempts. Each recursive call passes the
                // decremented count, 2 then 1, and a failure at 0 is recorded. Only this one error
                // code is retried.
                if (maxRetries == null) maxRetries = 2;
                if (ex.ErrorCode == -2147221239
                    && maxRetries != null && maxRetries >= 1)
                {                    
                    OutlookConnect.Common.Logger.Log("Start hernieuwde poging tot koppelen, probeer nog " +maxRetries +" keer");
                    maxRetries = maxRetries - 1;

                    try
                    {
                        // EntryID and the parent folder's StoreID are read before the COM object
                        // is released, because the released item can no longer be used. Without a
                        // StoreID, the lookup below uses the EntryID alone.
                        String entryID = currentMailItem.EntryID;
                        String storeID = null;
                        var parentFolder = currentMailItem.Parent as Outlook.Folder;
                        if (parentFolder != null) { storeID = parentFolder.StoreID; }

                        System.Runtime.InteropServices.Marshal.ReleaseComObject(currentMailItem);
                        currentMailItem = null;
                        System.Threading.Thread.Sleep(200);

                        if (Globals.ThisAddIn.outlookNameSpace == null) Globals.ThisAddIn.outlookNameSpace = Globals.ThisAddIn.Application.GetNamespace("MAPI");
                        if (String.IsNullOrEmpty(storeID))
                        {
                            currentMailItem = Globals.ThisAddIn.outlookNameSpace.GetItemFromID(entryID);
                        }
                        else
                        {
                            currentMailItem = Globals.ThisAddIn.outlookNameSpace.GetItemFromID(entryID, storeID);
                        }

                        // The retry passes dcatCodeToUse, so it uses the category already chosen.
                        // The inner call does its own reporting, so alreadyShown keeps this call
                        // silent. If fetching the item fails, the original COM exception is
                        // recorded and ex2 is only logged.
                        VerwerkMailKoppelen(partialKdoc, dcatCodeToUse, alsoSavePlaintextMailbody, maxRetries);
                        alreadyShown = true;
                    }
                    catch (Exception ex2)
                    {
                        OutlookConnect.Common.Logger.Log("Fout bij opnieuw ophalen van ontvangen/bestaande mail: " + ex2.Message);
                        exceptions.Add(ex);
                    }
                }
                else
                {
                    exceptions.Add(ex); // de COMexception
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including a docu_num of 0, is added before the rollback, so
                // the error form appears even when the rollback succeeds.
                OutlookConnect.Common.Logger.Log("Fout bij koppelen van ontvangen/bestaande mail: " + ex.Message);

                if (uploadFilePath != null)
                { OutlookConnect.Common.Logger.Log("Bestand bestaat: " + (System.IO.File.Exists(uploadFilePath) ? "ja" : "nee") + ": " + uploadFilePath); }

                exceptions.Add(ex);
                ThisAddIn.TerugdraaienDocumentKoppelingIndienNietOpgeslagen(exceptions, uploadFilePath, createdKdoc, docuLogic);
            }
            finally
            {
                currentFledgeMimeMessage.DoNotDispose = false;
            }
            

            // Runs only when nothing failed and no message was shown; a declined copy has already
            // returned. The plain-text copy is made only for a new document. An error while
            // refreshing is added to the list, although the link itself has already been made.
            if (exceptions.Count == 0 && !alreadyShown)
            {
                try
                {
                    if (existsDocu_num == 0 && alsoSavePlaintextMailbody)
                    {
                        PlaintextMailbodyOpslaanEnKoppelen(docuLogic, partialKdoc, dcatCodeToUse, uploadDirUniverseel, plainTextMailBody, mailSubject, datum);
                    }
                    var documentParameters = OutlookConnect.Common.Helper.GetDocumentParameters(currentFledgeMimeMessage.KoppelInfoBestaand);
                    var koppelingen = HaalGekoppeldeDocumentenOp(documentParameters);
                    BindListviewKoppelingen(koppelingen);
                    OutlookConnect2.Helpers.OutlookHelper.ToonMelding(this, false, string.Format("Document {0} is aangemaakt in Fledge.", createdKdoc.docu_num), string.Format("Deze is gekoppeld aan {0}", createdKdoc.Omschrijving));
                }
                catch(Exception ex)
                {
                    OutlookConnect.Common.Logger.Log("Fout bij ophalen koppelingsinfo na koppelen: " + ex.Message);
                    exceptions.Add(ex);
                }
            }
            if (exceptions.Count > 0)
            {
                Forms.FormSendError formSendError = new Forms.FormSendError(exceptions);
                formSendError.Show();
            }
        }

        /// <summary>
        /// Writes the body as a UTF-8 .txt file in the same upload directory, with a unique name
        /// from the date and subject. It then links the file in the same category, using a
        /// BufferCopy of partialKdoc. A null body returns at once. Errors are only logged and never
        /// reach the caller's list, so the mail link is still reported as a success.
        /// </summary>
        private void PlaintextMailbodyOpslaanEnKoppelen(WebApiClient.Logic.Documents.DocuLogic docuLogic, FledgeApiModels.Documents.Kdoc partialKdoc,
            string geselecteerdeCategorie, string uploadDir, string plainTextMailBody, string mailSubject, DateTime datum)
        {
            String uploadFilePath = null;
            try
            {
                if(plainTextMailBody == null)
                {
                    return;
                }

                String uploadFileName = OutlookConnect.Common.Helper.SetUniekeBestandsNaam(uploadDir, datum, mailSubject, ".txt");
                uploadFilePath = uploadDir + uploadFileName;


                FledgeApiModels.Documents.Kdoc copyKdoc = OutlookConnect.Common.Helper.BufferCopy<FledgeApiModels.Documents.Kdoc>(partialKdoc);
                System.IO.File.WriteAllText(uploadFilePath, plainTextMailBody, System.Text.Encoding.UTF8);

                var plainttextBodyMetBronDocu = OutlookConnect.Common.Helper.BufferCopy<FledgeApiModels.Documents.DisplayableKdoc>(docuLogic.KoppelDocument(copyKdoc, uploadFileName, uploadFilePath, geselecteerdeCategorie));
                if (plainttextBodyMetBronDocu.docu_num == 0)
                    throw new ArgumentException("Geen documentnr ontvangen bij het koppelen", "docu_num");
            }
            catch (Exception ex)
            {
                OutlookConnect.Common.Logger.Log("Fout bij koppelen van ontvangen/bestaande mailbody: " + ex.Message);
                if (uploadFilePath != null)
                { OutlookConnect.Common.Logger.Log("Bestand bestaat: " + (System.IO.File.Exists(uploadFilePath) ? "ja" : "nee") + ": " + uploadFilePath); }
            }

        }

        /// <summary>
        /// Works in two passes: the first decides which MIME parts become documents, and the second
        /// gives each one its final path. Each entry gets docu_num 0 and UseMimeKit true.
        /// </summary>
        private void OfferteKoppelOverigeBijlagen(FledgeApiModels.Documents.DisplayableKdoc koppelTarget, Dictionary<string, List<MimeKit.MimePart>> header_attachment_bundles)
        {
            List<FledgeApiModels.Documents.EditableDocu> BijlagenNaarFinaleLocatieTeKopieren = new List<FledgeApiModels.Documents.EditableDocu>();

            String uploadDirUniverseel = Globals.ThisAddIn.BepaalUploadDirUniverseel(null);
            foreach (string baseFilename in header_attachment_bundles.Keys)
            {
                // Sorting descending on a bool puts the .pdf parts first, and the ordering keeps
                // the rest in their original order. Because of ToLower, [a.docx, b.PDF] becomes
                // [b.PDF, a.docx].
                foreach (var attachment in header_attachment_bundles[baseFilename].OrderByDescending(attachment => System.IO.Path.GetExtension(attachment.FileName).ToLower() == ".pdf"))
                {
                    String bijlageBestandsnaam = System.IO.Path.GetFileName(attachment.FileName);
                    // Parts that are not attachments, or whose file name has no extension, are
                    // skipped.
                    if (attachment.IsAttachment && !String.IsNullOrWhiteSpace(System.IO.Path.GetExtension(bijlageBestandsnaam)))
                    {
                        FledgeApiModels.Documents.EditableDocu docu = new FledgeApiModels.Documents.EditableDocu();
                        docu.docu_num = 0;
                        docu.UseMimeKit = true;
                        docu.docu_bestandsnaam = bijlageBestandsnaam;
                        docu.docu_rapport = uploadDirUniverseel + bijlageBestandsnaam;

                        BijlagenNaarFinaleLocatieTeKopieren.Add(docu);
                    }  
                }
            }

            // The paths from the first pass, built with the directory for a null target, are all
            // replaced here with the directory for koppelTarget.
            uploadDirUniverseel = Globals.ThisAddIn.BepaalUploadDirUniverseel(koppelTarget);
            foreach (var doc in BijlagenNaarFinaleLocatieTeKopieren)
            {
                doc.docu_rapport = uploadDirUniverseel + doc.docu_bestandsnaam;
                int conflictTeller = 1;
                // A name clash adds _1, _2 and so on before the extension, e.g. scan.pdf becomes
                // scan_1.pdf, then scan_2.pdf. A path given to an earlier attachment of this batch
                // counts as taken, so two attachments with the same name get different paths.
                while (System.IO.File.Exists(doc.docu_rapport) || BijlagenNaarFinaleLocatieTeKopieren.TakeWhile(eerder => eerder != doc).Any(eerder => eerder.docu_rapport == doc.docu_rapport))
                {
                    doc.docu_rapport = System.IO.Path.Combine(uploadDirUniverseel, 
                        System.IO.Path.GetFileNameWithoutExtension(doc.docu_bestandsnaam) + "_" + conflictTeller.ToString() 
                        + System.IO.Path.GetExtension(doc.docu_bestandsnaam));
                    conflictTeller++;
                }
            }
            // Each entry now has docu_num 0 and a path that is unique among existing files and
            // within this batch.
            VerwerkBijlagenKoppelen(koppelTarget, BijlagenNaarFinaleLocatieTeKopieren, "");
        }
    }
}
