/*
 * Handles the clicks on an Outlook read-mail form region. One handler turns the open mail into a
 * new ticket or a reply to an existing one. Another turns the mail's invoice attachments into
 * booking proposals for the supplier of the selected relation. The rest ask the server, through
 * PushLogic, to open a linked record. Each handler reads the selected relation and administration
 * from the form's binding sources and builds its API logic object from a freshly fetched access
 * token and the add-in's API URL. The two longer handlers collect exceptions and show the
 * error-sending form only after their finally block has reset the cursor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FledgeApiModels.Documents;
using FledgeApiModels.Financieel;
using FledgeApiModels.Relatie;
using FledgeApiModels.Sys;
using FledgeMailTools;
using Microsoft.Office.Tools.Outlook;
using MimeKit;
using Outlook = Microsoft.Office.Interop.Outlook;
using WebApiClient.Logic.Orders;
using WebApiClient.Logic.Relatie;
using WebApiClient.Logic.Sys;
using OutlookConnect.Common;
using OutlookConnect2.Helpers;

namespace OutlookConnect2
{
    partial class FormRegionReadMail : Microsoft.Office.Tools.Outlook.FormRegionBase
    {
        #region Handlers

        /// <summary>
        /// The subject decides the path: a ticket reference in it makes this a reply to that
        /// ticket, otherwise a new ticket is made for the selected relation. Either way the mail is
        /// then linked to the ticket and a confirmation is shown.
        /// </summary>
        private void buttonNieuweCall_Click(object sender, EventArgs e)
        {
            // Exceptions are gathered here instead of being shown inside the catch, so the error
            // form opens after the cursor has been reset.
            List<Exception> exceptionlist = new List<Exception>();
            try
            {
                buttonNieuweCall.Cursor = Cursors.WaitCursor;
                // With no relation selected this cast yields null and the new-ticket path throws
                // on prel_num; the catch below reports that through the error form.
                Prel selectedKoppelRelatie = (Prel)this.bindingSourceKoppelRelatie.Current;
                Admi selectedAdministratie = (Admi)this.bindingSourceAdministratie.Current;

                var isCallReactie = false;
                var phda_num = 0;
                // Accepts "Call 12:", "Call: 12", "Ticket 12:" and "Ticket: 12" in any case; a
                // null subject is matched as empty text.
                var calldetails_regExp = Regex.Match(currentMailItem.Subject ?? "", @"(Call \d+:)|(Call: \d+)|(Ticket \d+:)|(Ticket: \d+)", RegexOptions.IgnoreCase);
                // Every match is visited and each overwrites phda_num, so the last reference wins:
                // "Ticket 12: fw Call: 34" gives 34.
                while (calldetails_regExp.Success)
                {
                    isCallReactie = true;
                    var callnr_regExp = Regex.Match(calldetails_regExp.Value, @"\d+", RegexOptions.IgnoreCase);
                    if (callnr_regExp.Success)
                    {
                        // If the digits do not fit in an int, TryParse sets phda_num to 0 while
                        // isCallReactie stays true.
                        int.TryParse(callnr_regExp.Value, out phda_num);
                    }
                    calldetails_regExp = calldetails_regExp.NextMatch();
                }

                if (!isCallReactie)      // Nieuwe Call
                {
                    // New-ticket path: the ticket gets the relation, a contact person, the subject
                    // as description and the mail text as memo.
                    var phdaLogic = new PhdaLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);

                    // automatisch van secr+email pknp_num opzoeken
                    RelatieLogic relLogic = new RelatieLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                    // Only contacts not marked out of service are considered. The first one whose
                    // email equals the add-in's address, ignoring case, is chosen; otherwise the
                    // first such contact is used. If there are none, 0 is used. Example: contacts
                    // 5 (other mail), 7 (out of service, matching) and 9 (matching) give 9.
                    var pknps = relLogic.GetAllPknp(selectedKoppelRelatie.prel_num);
                    var pknp_num = 0;
                    var pknp_num_start = 0;
                    foreach (Pknp pknp in pknps.Where(pknp => !pknp.pknp_uit_dienst))        // selecteer eerst de medewerkers die nog werkzaam zijn.
                    {
                        if (pknp_num_start == 0)
                        {
                            pknp_num_start = pknp.pknp_num;
                        }        // gebruik 1e pknp_num als structurele functionaris.

                        if ((!string.IsNullOrWhiteSpace(pknp.pknp_email)) && (pknp.pknp_email.ToLowerInvariant() == this.emailadresOutlookConnect.ToLowerInvariant()))
                        {
                            pknp_num = pknp.pknp_num;
                            break;
                        }
                    }
                    if (pknp_num == 0) { pknp_num = pknp_num_start; }

                    var phda = new Phda();
                    phda.prel_num = selectedKoppelRelatie.prel_num;
                    phda.pknp_num = pknp_num;
                    phda.phda_oms = currentMailItem.Subject;
                    phda.phda_zichtbaar = true;
                    // The HTML body is preferred and stripped to text with newline separators; the
                    // plain body is used only when the HTML body is blank.
                    string body = (string.IsNullOrWhiteSpace(currentMailItem.HTMLBody) ? currentMailItem.Body : Helper.StripHTML(currentMailItem.HTMLBody, "\n"));
                    // The trimmed text is passed with start 0 and length 5000 as the memo.
                    phda.phda_memo = Helper.SafeSubstring(body.Trim(), 0, 5000);
                    // A null result skips the refresh, the link and the message, so nothing is
                    // shown to the user.
                    Phda phdaReturn = phdaLogic.MaakNieuweCallVoorRelatie(phda);
                    if (phdaReturn != null)
                    {
                        // The related-items list is refreshed before the mail is linked, so it
                        // already contains the new ticket.
                        RefreshPrelGerelateerdeItems();
                        // The link target is the ticket table "phda" with administration 0 and the
                        // call number in the first integer key; the listbox double-click handler
                        // has no case for "phda".
                        DisplayableKdoc kdocCall = new DisplayableKdoc();
                        kdocCall.kdoc_gerelateerde_tabel = "phda";
                        kdocCall.admi_num = 0;
                        kdocCall.kdoc_inum_1 = phdaReturn.phda_callnr;
                        VerwerkMailKoppelen(kdocCall);
                        MessageBox.Show(this, $"Ticket {phdaReturn.phda_callnr} is aangemaakt.", "Ticket aangemaakt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else // er is een Call nummer aanwezig, dan wordt er een Call reactie gemaakt.
                {
                    // Reply path: a reaction is added to the ticket number taken from the subject,
                    // using the same PhdaLogic class.
                    var phdoLogic = new PhdaLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);

                    var phdo = new Phdo();
                    // Unlike the new-ticket path, the HTML body is not stripped here; StripReply
                    // gets the raw HTML or the plain body.
                    string memo = (string.IsNullOrWhiteSpace(currentMailItem.HTMLBody) ? currentMailItem.Body : currentMailItem.HTMLBody);
                    memo = Helper.StripReply(memo);
                    phdo.phda_callnr = phda_num;
                    // The reaction text is stored as the external memo, passed with start 0 and
                    // length 5000 after trimming.
                    phdo.phdo_memo_extern = Helper.SafeSubstring(memo.Trim(), 0, 5000);
                    phdo.phdo_zichtbaar = true;
                    var phdoReturn = phdoLogic.MaakNieuweReactieOpCall(phdo);

                    if (phdoReturn != null)
                    {
                        DisplayableKdoc kdocCall = new DisplayableKdoc();
                        kdocCall.kdoc_gerelateerde_tabel = "phda";
                        kdocCall.admi_num = 0;
                        kdocCall.kdoc_inum_1 = phdoReturn.phda_callnr;
                        VerwerkMailKoppelen(kdocCall);
                        MessageBox.Show(this, $"Ticketreactie op ticket {phdoReturn.phda_callnr} is aangemaakt.", "Ticketreactie aangemaakt", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the full exception goes to the error form below.
                Logger.Log("Fout bij maken ticket: " + ex.Message);
                exceptionlist.Add(ex);
            }
            finally
            {
                buttonNieuweCall.Cursor = Cursors.Default;
            }
            if (exceptionlist.Count > 0)
            {
                var sendErrorBox = new OutlookConnect2.Forms.FormSendError(exceptionlist);
                sendErrorBox.Show();
            }
        }

        /// <summary>
        /// Acts only when IsRelatieGeselecteerd reports a selection. There is no try/catch here, so
        /// an exception from the push call leaves this handler with the wait cursor still set.
        /// </summary>
        private void buttonCRM_Click(object sender, EventArgs e)
        {
            if (IsRelatieGeselecteerd())
            {
                Prel selectedKoppelRelatie = (Prel)this.bindingSourceKoppelRelatie.Current;
                this.buttonCRM.Cursor = Cursors.WaitCursor;
                var pushLogic = new PushLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                pushLogic.OpenCRM(selectedKoppelRelatie.prel_num);
                // The 500 ms sleep runs on the UI thread, keeping the wait cursor visible while
                // the form does not respond.
                Thread.Sleep(500);
                this.buttonCRM.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the record that the related-items control marks as its link target, chosen by its
        /// table name and keyed by administration number and the first text key.
        /// </summary>
        private void buttonInfo_Click(object sender, EventArgs e)
        {
            var kdocTarget = toonPrelGerelateerdeItems.KoppelTarget;

            if (kdocTarget != null)
            {
                this.buttonInfo.Cursor = Cursors.WaitCursor;

                var pushLogic = new PushLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);

                // Only "vofh", "vorh", "torh" and "ikwh" are handled; any other table still shows
                // the wait cursor and the pause but opens nothing.
                if (kdocTarget.kdoc_gerelateerde_tabel == "vofh")
                {
                    pushLogic.OpenVofhW(kdocTarget.admi_num, kdocTarget.kdoc_cnum_1);
                }
                else if (kdocTarget.kdoc_gerelateerde_tabel == "vorh")
                {
                    pushLogic.OpenVorhW(kdocTarget.admi_num, kdocTarget.kdoc_cnum_1);
                }
                else if (kdocTarget.kdoc_gerelateerde_tabel == "torh")
                {
                    pushLogic.OpenTorhW(kdocTarget.admi_num, kdocTarget.kdoc_cnum_1);
                }
                else if (kdocTarget.kdoc_gerelateerde_tabel == "ikwh")
                {
                    pushLogic.OpenIkwhW(kdocTarget.admi_num, kdocTarget.kdoc_cnum_1);
                }

                Thread.Sleep(500);
                this.buttonInfo.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A double-click in the related-items grid behaves exactly like the info button, and only
        /// while that button is enabled.
        /// </summary>
        private void toonPrelGerelateerdeItems_celldoubleclicked(object sender, EventArgs e)
        {
            if (buttonInfo.Enabled)
            {
                buttonInfo_Click(sender, e);
            }
        }
        /// <summary>
        /// Finds the supplier account of the selected relation in the selected administration. It
        /// sorts the mail's attachments into invoice groups and other attachments and makes one
        /// booking proposal per group. It then reports each group's result and offers to open the
        /// first proposal that was created.
        /// </summary>
        private void buttonBoekingsvoorstel_Click(object sender, EventArgs e)
        {
            List<Exception> exceptionlist = new List<Exception>();
            try
            {
                Cursor = Cursors.WaitCursor;
                Prel selectedKoppelRelatie = (Prel)this.bindingSourceKoppelRelatie.Current;
                Admi selectedAdministratie = (Admi)this.bindingSourceAdministratie.Current;
                var pcrdLogic = new PcrdLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                // With no administration or relation selected, the null cast throws here and the
                // catch reports it.
                var pcrd = pcrdLogic.CrediteurVanRelatie(selectedAdministratie.admi_num, selectedKoppelRelatie.prel_num);
                if (pcrd == null)
                {
                    MessageBox.Show($"Kan geen crediteur vinden voor relatie {selectedKoppelRelatie.prel_num}.\nControleer of de juiste administratie is geselecteerd.", "Crediteur niet gevonden", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // The early returns still pass through finally, and the exception list is
                    // empty then, so only this message appears.
                    return;
                }

                if (pcrd.pcrd_blok_ink)
                {
                    MessageBox.Show($"Crediteur {pcrd.pcrd_crd_num} is geblokkeerd.\nEr wordt geen boekingsvoorstel aangemaakt.", "Crediteur is geblokkeerd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                var plnkLogic = new PlnkLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                var plnks = plnkLogic.ReadList(pcrd.plnk_num);
                // A null or empty list gives a null plnk, which is passed on to
                // MaakBoekingsvoorstel as is.
                var plnk = plnks?.FirstOrDefault();

                var ikwLogic = new IkwhLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                // The supplier's orders are fetched once and handed to every proposal.
                var ikws = ikwLogic.OrdersVanCrediteur(pcrd.admi_num, pcrd.pcrd_crd_num);

                // Groups are keyed by a normalised base name, so the PDF and XML of one invoice
                // share a group. For example, "Factuur 123.pdf" and "Factuur_123.xml" both become
                // "123" and give one proposal.
                Dictionary<string, List<MimePart>> invoiceattachments = new Dictionary<string, List<MimePart>>();
                var otherattachments = new List<MimePart>();

                // Only .pdf, .xml and .jpg attachments, compared without case, are considered;
                // anything else is ignored completely, not even kept as another attachment.
                foreach (MimePart att in currentFledgeMimeMessage.EchteAttachments)
                {
                    if (att.IsAttachment &&
                        !string.IsNullOrWhiteSpace(Path.GetExtension(att.FileName)) &&
                        (Path.GetExtension(att.FileName).ToLower() == ".pdf" ||
                        Path.GetExtension(att.FileName).ToLower() == ".xml" ||
                        Path.GetExtension(att.FileName).ToLower() == ".jpg"))
                    {
                        // JPG files and PDFs named like general terms and conditions go straight
                        // to the other attachments; these name patterns all require .pdf, so XML
                        // files never match them.
                        if (Path.GetExtension(att.FileName).ToLower() == ".jpg")
                        {
                            otherattachments.Add(att);
                        }
                        else if (Regex.Match(att.FileName, @".*Alg.*Voorwaarde.*\.pdf", RegexOptions.IgnoreCase).Success)
                        {
                            otherattachments.Add(att);
                        }
                        else if (Regex.Match(att.FileName, @".*koop.*Voorwaarde.*\.pdf", RegexOptions.IgnoreCase).Success)
                        {
                            otherattachments.Add(att);
                        }
                        else if (Regex.Match(att.FileName, @".*terms.*conditions.*\.pdf", RegexOptions.IgnoreCase).Success)
                        {
                            otherattachments.Add(att);
                        }
                        else if (Regex.Match(att.FileName, @".*Allgemein.*Bedingung.*\.pdf", RegexOptions.IgnoreCase).Success)
                        {
                            otherattachments.Add(att);
                        }
                        else if (Regex.Match(att.FileName, @"^OpenItems.*\.pdf", RegexOptions.IgnoreCase).Success)
                        {
                            otherattachments.Add(att);
                        }
                        else
                        {
                            // Whatever remains is checked against the companion-file rules below;
                            // any rule that matches sets isOtherAttachment so the file is not
                            // grouped as an invoice.
                            var basename = System.IO.Path.GetFileNameWithoutExtension(att.FileName);
                            var isOtherAttachment = false;

                            // Vaak komt ook de pdf van een embedded xml bestand mee als bijlage in kale vorm tevoorschijn.
                            // hierbij moetje eens kijken of bestand eindigt op " bijlage" , dan kijk je in de overige attachments naar een bestand <string zonder " bijlage">.pdf
                            // dit bestand wordt dan bij de andere attachments geparkeerd
                            if (basename.EndsWith(" bijlage", StringComparison.InvariantCultureIgnoreCase))
                            {
                                var refname = Regex.Replace(basename, " bijlage$", "", RegexOptions.IgnoreCase) + ".pdf";
                                foreach (MimePart otherpart in currentFledgeMimeMessage.EchteAttachments)
                                {
                                    if (otherpart.IsAttachment && !string.IsNullOrEmpty(otherpart.FileName) &&
                                        string.Equals(otherpart.FileName, refname, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        isOtherAttachment = true;
                                        otherattachments.Add(att);
                                        break;
                                    }
                                }
                            }
                            // bestanden die beginnen met 'post' worden bij de overige attachments gezet als er minimaal 2 pdf-bestanden zijn.
                            if (basename.StartsWith("post", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // The count covers every PDF attachment in the mail, including
                                // this one and the ones already set aside, so "post.pdf" plus any
                                // one other PDF is enough.
                                if (currentFledgeMimeMessage.EchteAttachments.Where(part => part.IsAttachment && !string.IsNullOrWhiteSpace(Path.GetExtension(part.FileName)) && Path.GetExtension(part.FileName).ToLower() == ".pdf")
                                    .Count() >= 2)
                                {
                                    otherattachments.Add(att);
                                    isOtherAttachment = true;
                                }
                            }
                            if (basename.StartsWith("CMR_", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // A "CMR_" file is set aside when at least one PDF not starting
                                // with "CMR_" exists.
                                if (currentFledgeMimeMessage.EchteAttachments.Where(part => part.IsAttachment && !string.IsNullOrWhiteSpace(Path.GetExtension(part.FileName)) && 
                                Path.GetExtension(part.FileName).ToLower() == ".pdf" && !part.FileName.StartsWith("CMR_", StringComparison.InvariantCultureIgnoreCase))
                                    .Count() >= 1)
                                {
                                    otherattachments.Add(att);
                                    isOtherAttachment = true;
                                }
                            }
                            // elke pdf-file wat eindigt op '_AGB' wordt gezien als een Algemene voorwaarden en gekoppeld op de overige attachments.
                            if (basename.EndsWith("_AGB", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Only when an attachment named like the base without "_AGB" plus
                                // ".pdf" exists: "123_AGB.pdf" is set aside if "123.pdf" is
                                // present, otherwise it is grouped as an invoice.
                                var refname = Regex.Replace(basename, "_AGB$", "", RegexOptions.IgnoreCase) + ".pdf";
                                foreach (MimePart otherpart in currentFledgeMimeMessage.EchteAttachments)
                                {
                                    if (otherpart.IsAttachment && !string.IsNullOrEmpty(otherpart.FileName) &&
                                        string.Equals(otherpart.FileName, refname, StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        isOtherAttachment = true;
                                        otherattachments.Add(att);
                                        break;
                                    }
                                }
                            }
                            if (isOtherAttachment == false)
                            {
                                // Removes an inner ".pdf" and the invoice words in four languages,
                                // each with an optional following "_" or space, then trailing
                                // "_ubl_" and "_nlcius". For example, "Invoice_A17_ubl_" becomes
                                // "A17".
                                basename = Regex.Replace(basename, @"\.pdf$", "", RegexOptions.IgnoreCase);
                                basename = Regex.Replace(basename, @"Factuur[_ ]?", "", RegexOptions.IgnoreCase);
                                basename = Regex.Replace(basename, @"Invoice[_ ]?", "", RegexOptions.IgnoreCase);
                                basename = Regex.Replace(basename, @"Rechnung[_ ]?", "", RegexOptions.IgnoreCase);
                                basename = Regex.Replace(basename, @"Facture[_ ]?", "", RegexOptions.IgnoreCase);
                                basename = Regex.Replace(basename, @"_ubl_$", "", RegexOptions.IgnoreCase);
                                basename = Regex.Replace(basename, @"_nlcius$", "", RegexOptions.IgnoreCase);
                                basename = basename.Trim();
                                // Files whose names normalise to the same key are added to one
                                // list and so end up in one proposal.
                                if (!invoiceattachments.ContainsKey(basename))
                                {
                                    invoiceattachments[basename] = new List<MimePart>();
                                }
                                invoiceattachments[basename].Add(att);
                            }
                        }
                    }
                }

                // With two or more groups, each group's first PDF is checked for being a scan.
                // Groups without a PDF are not checked.
                if (invoiceattachments.Count >= 2)
                {
                    // sommige attachments kunnen pdf-poststukken zijn, die mogen we negeren wanneer de andere attachments meerdere pdf's zijn,
                    // anders moet de eerste filteren op .pdf files.
                    var scans = new Dictionary<string, bool>();

                    foreach (string xkey in invoiceattachments.Keys)
                    {
                        var att = invoiceattachments[xkey].Where(p => p.FileName.EndsWith(".pdf", StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (att != null)
                        {
                            scans[xkey] = AttachmentParsers.AttachmentIsPdfScan(att);
                        }
                    }

                    // Scanned groups move to the other attachments only when at least one checked
                    // group is not a scan. If all are scans, or none are, every group stays.
                    // Example: "123" (text) and "scan01" (scan) leave only "123".
                    if (scans.Where(s => s.Value).Count() < scans.Count())
                    {
                        foreach (KeyValuePair<string, bool> entry in scans.Where(s => s.Value))
                        {
                            otherattachments.AddRange(invoiceattachments[entry.Key]);
                            invoiceattachments.Remove(entry.Key);
                        }
                    }
                }

                Dictionary<string, Ifbh> ifbhs = new Dictionary<string, Ifbh>();

                var isFirstInvoice = true;
                // Groups are processed in the dictionary's enumeration order. The other
                // attachments are passed to each call until one proposal is created; after that,
                // later calls get null.
                foreach (string bkey in invoiceattachments.Keys)
                {
                    var ifbh = MaakBoekingsvoorstel(emailadresOutlookConnect, pcrd, plnk, ikws,
                        invoiceattachments[bkey], isFirstInvoice ? otherattachments : null);

                    // Failed groups are stored as null so the summary can list them as not
                    // created.
                    ifbhs[bkey] = ifbh;

                    if (ifbh != null)
                    {
                        isFirstInvoice = false;
                    }
                }

                // With no invoice groups at all, no proposal is attempted and no message is shown.
                if (ifbhs.Count > 0)
                {
                    Ifbh firstOpenableDocument = null;
                    string boekStapel = "";
                    foreach (var ikey in ifbhs.Keys)
                    {
                        if (ifbhs[ikey] != null)
                        {
                            // Each line names the group key, that is the normalised file name, not
                            // the original attachment name.
                            boekStapel += $"Boekingsvoorstel {ifbhs[ikey].ifbh_num} aangemaakt voor: {ikey}\n";
                            if (firstOpenableDocument == null)
                            {
                                firstOpenableDocument = ifbhs[ikey];
                            }
                        }
                        else
                        {
                            boekStapel += $"Boekingsvoorstel NIET aangemaakt voor: {ikey}\n";
                        }
                    }

                    // Every group failed, so only the summary is shown as a warning, with no offer
                    // to open.
                    if (firstOpenableDocument == null)
                    {
                        MessageBox.Show(this,boekStapel, "Boekingsvoorstel aanmaken mislukt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        var dlgResult = MessageBox.Show(this,boekStapel + "\nWilt u deze nu openen in Fledge?", "Boekingsvoorstel aangemaakt", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dlgResult == DialogResult.Yes)
                        {
                            buttonBoekingsvoorstel.Cursor = Cursors.WaitCursor;
                            var boekLogic = new PushLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                            // Only the first created proposal is opened, by its administration and
                            // proposal number.
                            boekLogic.OpenInkBoekW(firstOpenableDocument.admi_num, firstOpenableDocument.ifbh_num);
                            Thread.Sleep(500);
                            buttonBoekingsvoorstel.Cursor = Cursors.Default;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged; the full exception goes to the error form shown
                // after the finally block.
                Logger.Log("Fout bij maken boekingsvoorstel: " + ex.Message);
                exceptionlist.Add(ex);
            }
            finally
            {
                // This resets the form's cursor; the button's own cursor is reset separately when
                // the open step runs.
                Cursor = Cursors.Default;
            }
            if (exceptionlist.Count > 0)
            {
                var sendErrorBox = new OutlookConnect2.Forms.FormSendError(exceptionlist);
                sendErrorBox.Show();
            }
        }

        /// <summary>
        /// Opens the linked record for the selected entry in the links list, by its table name.
        /// </summary>
        private void listBoxKoppelingen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            int index = listBoxKoppelingen.IndexFromPoint(e.Location);

            // The click must land on an item and something must be selected; the record opened is
            // the selected item, not necessarily the one at the click point.
            if (index != System.Windows.Forms.ListBox.NoMatches && listBoxKoppelingen.SelectedItems.Count > 0)
            {
                var itemSelect = listBoxKoppelingen.SelectedItem as DisplayableKdoc;

                if (itemSelect != null)
                {
                    this.listBoxKoppelingen.Cursor = Cursors.WaitCursor;
                    var pushLogic = new PushLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                    switch (itemSelect.kdoc_gerelateerde_tabel)
                    {
                        case "vofh":
                            pushLogic.OpenVofhW(itemSelect.admi_num, itemSelect.kdoc_cnum_1);
                            break;
                        case "vorh":
                            pushLogic.OpenVorhW(itemSelect.admi_num, itemSelect.kdoc_cnum_1);
                            break;
                        case "torh":
                            pushLogic.OpenTorhW(itemSelect.admi_num, itemSelect.kdoc_cnum_1);
                            break;
                        case "ikwh":
                            pushLogic.OpenIkwhW(itemSelect.admi_num, itemSelect.kdoc_cnum_1);
                            break;
                        // A relation link opens the CRM by its first integer key, not by
                        // administration and text key like the other cases.
                        case "prel":
                            pushLogic.OpenCRM(itemSelect.kdoc_inum_1);
                            break;
                        // Unknown tables, including "phda" ticket links, open nothing but still
                        // show the wait cursor and the pause.
                        default:
                            break;
                    }
                    Thread.Sleep(500);
                    this.listBoxKoppelingen.Cursor = Cursors.Default;
                }
            }
        }

        #endregion Handlers

        /// <summary>
        /// Designer components are disposed only on an explicit dispose, not from the finalizer
        /// path, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
