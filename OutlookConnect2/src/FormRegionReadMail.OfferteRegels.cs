/*
 * Turns an incoming mail into quote lines (Vofr) for one quote header, using the parsed order
 * lines and the mail's attachments. Attachments are first grouped into bundles keyed by base file
 * name. Bundles that AttachmentBundleBelongsToHeader accepts go to the header output. A line is
 * created for each parsed order line, and each remaining bundle is then matched to one of those
 * lines through a cascade of lookups and linked to it. Bundles that match nothing become extra
 * order lines, which the final loop creates with their files. Order lines are mutated along the
 * way: AlreadyCreatedVofrNum is set and lines are appended.
 */
namespace OutlookConnect2
{
    using MimeKit;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using FledgeApiModels;
    using FledgeApiModels.Artikelen;
    using FledgeApiModels.Orders;
    using FledgeMailTools;
    using OutlookConnect.Common;

    internal partial class FormRegionReadMail
    {
        /// <summary>
        /// Returns the created lines keyed by vofr_num; the out parameter receives the bundles
        /// classified as header bundles.
        /// </summary>
        private Dictionary<int, Vofr> MaakOfferteRegels(FledgeMimeMessage theMail, int admi_num, string vofh_num, OrderParseResult orderParseResult, List<Dart> debiteurArtikelen, out Dictionary<string, List<MimePart>> header_attachment_bundles)
        {
            header_attachment_bundles = new Dictionary<string, List<MimePart>>();
            var algExtensies = GetAlgemeneExtensies();
            var tekExtensies = GetTekeningExtensies();

            // Both extension sets are built once here and passed to every helper so that bundling
            // and classification use the same lists.
            var pdf_tek_attachment_bundles = MaakAttachmentBundels(theMail, algExtensies, tekExtensies);
            // Sorts keys that start with a digit first, then alphabetically; for example "B",
            // "123", "A1" become "123", "A1", "B".
            foreach (var baseFilename in pdf_tek_attachment_bundles.Keys.OrderByDescending(x => x.Length > 0 && char.IsNumber(x, 0)).ThenBy(x => x))
            {
                if (AttachmentBundleBelongsToHeader(pdf_tek_attachment_bundles, baseFilename, algExtensies, tekExtensies))
                {
                    header_attachment_bundles.Add(baseFilename, pdf_tek_attachment_bundles[baseFilename]);
                }
            }

            // A null parse result is replaced with an empty one so the loops below work; the new
            // instance exists only inside this method.
            if (orderParseResult == null)
            {
                orderParseResult = new OrderParseResult();
            }
            Dictionary <int, Vofr> vofr_dict = new Dictionary <int, Vofr>();
            foreach(var orderLine in orderParseResult.OrderLines)
            {
                // No bundle is passed here, so no files are linked yet; files are attached later
                // by the matching loop.
                var maakRegel = MaakOfferteRegel(admi_num, vofh_num, orderLine.Drawing, null, orderLine);
                // A line whose creation returned null is skipped and gets no
                // AlreadyCreatedVofrNum.
                if (maakRegel == null) continue;
                vofr_dict[maakRegel.vofr_num] = maakRegel;
                // Records the created number so the drawing and article-code fallbacks in the
                // matching loop can find this line again.
                orderLine.AlreadyCreatedVofrNum = maakRegel.vofr_num;
            }
            var gevondenTekeningen = pdf_tek_attachment_bundles.Keys.OrderBy(x => x);
            foreach (var baseFilename in gevondenTekeningen)
            {
                // The same classification as in the first loop is run again, so PDF inspection and
                // its temp files are repeated per call.
                if (AttachmentBundleBelongsToHeader(pdf_tek_attachment_bundles, baseFilename, algExtensies, tekExtensies))
                {
                    continue; //we negeren alle pdf's zonder tekening
                }

                // With no lines created, a bundle is not linked to anything; it either becomes a
                // new order line or fills the drawing of a line with the same article code
                // (case-insensitive).
                if(vofr_dict.Count == 0)
                {
                    bool drawingFound = orderParseResult.OrderLines.Any(x => string.Equals(x.Drawing, baseFilename, StringComparison.InvariantCultureIgnoreCase));
                    bool articleFound = orderParseResult.OrderLines.Any(x => string.Equals(x.ArticleCode, baseFilename, StringComparison.InvariantCultureIgnoreCase));
                    if (!drawingFound && !articleFound)
                    {
                        OrderLine unusedOrderLine = new OrderLine();
                        unusedOrderLine.Drawing = baseFilename;
                        // Continues numbering after the highest existing line number; for example
                        // 10 and 20 give 21. An empty list or all-null numbers give null, so
                        // numbering starts at 1.
                        unusedOrderLine.LineNumber = (orderParseResult.OrderLines.Max(x => x.LineNumber) ?? 0) + 1;
                        orderParseResult.OrderLines.Add(unusedOrderLine);
                    }
                    else if (articleFound)
                    {
                        // Only the first line with that article code is updated, and only if it
                        // has no drawing yet.
                        var articleOrderLine = orderParseResult.OrderLines.Where(x => string.Equals(x.ArticleCode, baseFilename, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (articleOrderLine != null && string.IsNullOrEmpty(articleOrderLine.Drawing))
                        {
                            articleOrderLine.Drawing = baseFilename;
                        }
                    }
                }
                else
                {
                    // Exact, case-sensitive match on drawing number is tried first; each later
                    // step only runs while nothing has been found.
                    var found = vofr_dict.Values.Where(x => x.vofr_teknr == baseFilename).FirstOrDefault();

                    if(found == null)
                    {
                        // Next, any line whose first description contains the base name; the first
                        // such line in dictionary order wins.
                        found = vofr_dict.Values.Where(x => x.vofr_oms_1 != null && x.vofr_oms_1.Contains(baseFilename)).FirstOrDefault();
                    }

                    if (found == null && debiteurArtikelen != null)
                    {
                        // Looks up a debtor article whose drawing number equals the base name and
                        // then takes the created line with the same part code.
                        var existingDart = debiteurArtikelen.Where(x => x.Teknr == baseFilename).FirstOrDefault();

                        if(existingDart != null)
                        {
                            found = vofr_dict.Values.Where(x => x.part_code == existingDart.part_code).FirstOrDefault();
                        }
                    }

                    if (found == null)
                    {
                        found = vofr_dict.Values.Where(x => x.vofr_oms_3 != null && x.vofr_oms_3.Contains(baseFilename)).OrderByDescending(x => x.vofr_num).FirstOrDefault();
                    }

                    if (found == null)
                    {
                        // Same rule on the order code (bestelkode): substring match, highest
                        // vofr_num first.
                        found = vofr_dict.Values.Where(x => x.vofr_bestelkode != null && x.vofr_bestelkode.Contains(baseFilename)).OrderByDescending(x => x.vofr_num).FirstOrDefault();
                    }
                    if (found == null && debiteurArtikelen != null)
                    {
                        // A debtor article whose part code equals the base name is tried next; the
                        // one with the highest ID is used.
                        var existingDart = debiteurArtikelen.Where(x => x.part_code == baseFilename).OrderByDescending(x => x.ID).FirstOrDefault();
                        if (existingDart != null)
                        {
                            found = vofr_dict.Values.Where(x => x.part_code == existingDart.part_code).FirstOrDefault();
                        }
                    }
                    if (found == null)
                    {
                        // Last resort: order lines whose drawing, or else article code, equals the
                        // name case-insensitively, mapped back through AlreadyCreatedVofrNum.
                        var foundOrderLine = orderParseResult.OrderLines.Where(x => string.Equals(x.Drawing, baseFilename, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
                        if (foundOrderLine != null)
                        {
                            found = vofr_dict[foundOrderLine.AlreadyCreatedVofrNum];
                        }
                        if (found == null)
                        {
                            // With several lines sharing the article code, the one with the
                            // highest ArticleCodeSuffix is used.
                            foundOrderLine = orderParseResult.OrderLines.Where(x => string.Equals(x.ArticleCode, baseFilename, StringComparison.InvariantCultureIgnoreCase)).OrderByDescending(x => x.ArticleCodeSuffix).FirstOrDefault();
                            if (foundOrderLine != null)
                            {
                                found = vofr_dict[foundOrderLine.AlreadyCreatedVofrNum];
                            }
                        }
                    }
                    if(found != null)
                    {
                        //Bestanden koppelen aan offerte-lijn
                        MaakOfferteRegelDocumentKoppelingen(found.admi_num, found.vofh_num, found.vofr_num, pdf_tek_attachment_bundles[baseFilename]);
                    }
                    else
                    {
                        // An unmatched bundle becomes a new order line carrying the name as
                        // drawing, numbered after the current maximum; the loop below creates it
                        // with its files.
                        OrderLine unusedOrderLine = new OrderLine();
                        unusedOrderLine.Drawing = baseFilename;
                        unusedOrderLine.LineNumber = (orderParseResult.OrderLines.Max(x => x.LineNumber) ?? 0) + 1;
                        orderParseResult.OrderLines.Add(unusedOrderLine);
                    }
                }
            }
            // Creates a line for each order line that is still new (IsNewLine). The bundle is
            // looked up by drawing number first and then by article code. With no match, the line
            // is created without files.
            foreach (var orderLine in orderParseResult.OrderLines.Where(x => IsNewLine(x)))
            {

                List<MimePart> attachment_bundle;
                if (!string.IsNullOrEmpty(orderLine.Drawing) && pdf_tek_attachment_bundles.ContainsKey(orderLine.Drawing))
                {
                    attachment_bundle = pdf_tek_attachment_bundles[orderLine.Drawing];
                }
                else if (!string.IsNullOrEmpty(orderLine.ArticleCode) && pdf_tek_attachment_bundles.ContainsKey(orderLine.ArticleCode))
                {
                    attachment_bundle = pdf_tek_attachment_bundles[orderLine.ArticleCode];
                }
                else
                {
                    attachment_bundle = new List<MimePart>();
                }
                // MaakOfferteRegel links the bundle only when the line was created and the bundle
                // is not empty.
                var maakRegel = MaakOfferteRegel(admi_num, vofh_num, orderLine.Drawing, attachment_bundle, orderLine);
                if (maakRegel == null) continue;
                // Storing by vofr_num replaces any entry with the same number.
                vofr_dict[maakRegel.vofr_num] = maakRegel;
            }
            return vofr_dict;
        }

        /// <summary>
        /// CAD and 3D model extensions; a bundle containing any of these counts as a drawing
        /// bundle. Values are lowercase and the callers lower-case the extension before the lookup.
        /// </summary>
        private static HashSet<string> GetTekeningExtensies()
        {
            return new HashSet<string>() { ".dwg", ".dwf", ".dwfx", ".dwt", ".dxf", ".cad", ".stp", ".step", ".sldasm", ".sldprt", ".qif", ".jt", ".stl", ".sat" };
        }

        /// <summary>
        /// General document extensions; these are bundled too, but they do not make a bundle a
        /// drawing bundle.
        /// </summary>
        private static HashSet<string> GetAlgemeneExtensies()
        {
            return new HashSet<string>() { ".pdf", ".xml", ".edi" };
        }

        /// <summary>
        /// Groups usable attachments by file name without extension, so "4711.pdf" and "4711.dwg"
        /// end up in one bundle "4711". Keys use the default case-sensitive comparer.
        /// </summary>
        private Dictionary<string, List<MimePart>> MaakAttachmentBundels(FledgeMimeMessage theMail, HashSet<string> algExtensies, HashSet<string> tekExtensies)
        {
            Dictionary<string, List<MimePart>> pdf_tek_attachment_bundles = new Dictionary<string, List<MimePart>>();
            foreach (var attachment in theMail.EchteAttachments)
            {
                if (attachment.IsAttachment)
                {
                    // Attachments without an extension, or with one outside both sets, are left
                    // out of every bundle.
                    if (!string.IsNullOrWhiteSpace(Path.GetExtension(attachment.FileName)))
                    {
                        if (algExtensies.Contains(Path.GetExtension(attachment.FileName).ToLower()) || tekExtensies.Contains(Path.GetExtension(attachment.FileName).ToLower()))
                        {
                            // PDFs whose names look like general, purchase or sales terms and
                            // conditions, in Dutch, English or German, are not bundled.
                            if (!Regex.Match(attachment.FileName, ".*(Alg|Inkoop|Verkoop).*Voorwaarde.*\\.pdf", RegexOptions.IgnoreCase).Success &&
                                !Regex.Match(attachment.FileName, ".*terms.*conditions.*\\.pdf", RegexOptions.IgnoreCase).Success &&
                                !Regex.Match(attachment.FileName, ".*Allgemein.*Bedingung.*\\.pdf", RegexOptions.IgnoreCase).Success)
                            {
                                var baseFilename = Path.GetFileNameWithoutExtension(attachment.FileName);
                                // Strips a leading "PurchaseOrder" (optionally preceded by a dash
                                // and followed by a space), so "PurchaseOrder 4711.pdf" joins
                                // bundle "4711".
                                baseFilename = Regex.Replace(baseFilename, @"^-?PurchaseOrder ?", "", RegexOptions.IgnoreCase);

                                if (!pdf_tek_attachment_bundles.ContainsKey(baseFilename))
                                {
                                    pdf_tek_attachment_bundles[baseFilename] = new List<MimePart>();
                                }
                                pdf_tek_attachment_bundles[baseFilename].Add(attachment);
                            }

                        }
                    }
                }
            }
            return pdf_tek_attachment_bundles;
        }

        /// <summary>
        /// Decides whether a bundle is kept out of line matching; baseFilename must be a key of the
        /// dictionary, or the indexer throws. If the mail has any CAD file, bundles without one
        /// return true. If it has none, bundles with a general file return true. In both cases the
        /// result is false when one of the bundle's PDFs is recognised as a CAD drawing. Example:
        /// "4711.pdf", "4711.dwg" and "order.pdf" give false for "4711" and true for "order",
        /// unless order.pdf was produced by a CAD tool.
        /// </summary>
        public bool AttachmentBundleBelongsToHeader(Dictionary<string, List<MimePart>> pdf_tek_attachment_bundles, string baseFilename, HashSet<string> algExtensies, HashSet<string> tekExtensies)
        {
            bool result = false; //(hopefully) sensible default

            // Checked across all bundles of the mail, not just this one, so one CAD file anywhere
            // changes how every other bundle is classified.
            bool tekAttachmentExists = pdf_tek_attachment_bundles.Any(bundle => bundle.Value.Any(allAtts => tekExtensies.Contains(Path.GetExtension(allAtts.FileName).ToLower())));
            bool isTekAttachment = pdf_tek_attachment_bundles[baseFilename].Any(thisAtts => tekExtensies.Contains(Path.GetExtension(thisAtts.FileName).ToLower()));
            bool isAlgAttachment = pdf_tek_attachment_bundles[baseFilename].Any(thisAtts => algExtensies.Contains(Path.GetExtension(thisAtts.FileName).ToLower()));

            bool algIsNotAttached = tekAttachmentExists && !isTekAttachment;
            bool tekIsAttached = tekAttachmentExists ? false : isAlgAttachment;

            bool thisBundleIsCadDrawing = false;

            //Bij pdf die niet als tekening is herkend (dus geen eigen CAD-bestand), check op CAD-tekening
            if (!isTekAttachment)
            {
                // Each PDF of a bundle without a CAD file is inspected, and each inspection writes
                // and deletes a temp file.
                foreach (var pdf in pdf_tek_attachment_bundles[baseFilename].Where(attachment => Path.GetExtension(attachment.FileName).ToLower() == ".pdf"))
                {
                    thisBundleIsCadDrawing |= PdfAttachmentIsCadDrawing(pdf);
                    if (thisBundleIsCadDrawing)
                    {
                        tekIsAttached = false;
                    }
                }
            }

            if (!thisBundleIsCadDrawing)
            {
                if ((algIsNotAttached) || (tekIsAttached)) //bij een alg-bijlage zit standaard is tekening niet bijgevoegd. Bij een PDF zit de tek gewoon in de attachment (>98%), vandaar deze inverse werkwijze
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Detects a CAD-generated PDF by scanning its raw text line by line for creator or
        /// producer markers of several CAD tools, or a title ending in .PLO. The first hit stops
        /// the scan.
        /// </summary>
        private bool PdfAttachmentIsCadDrawing(MimePart bijlage)
        {
            bool result = false;
            if (Path.GetExtension(bijlage.FileName).ToLower() != ".pdf")
            {
                return false;
            }

            int increment = 1;
            string tempFolder = Path.GetTempPath();
            string fileName = Path.GetFileName(bijlage.FileName);
            string tempFile = Path.Combine(tempFolder, fileName);
            // Avoids overwriting an existing temp file by adding a counter; if "a.pdf" and
            // "a_1.pdf" exist, "a_2.pdf" is used.
            while (File.Exists(tempFile))
            {
                tempFile = Path.Combine(tempFolder, Path.GetFileNameWithoutExtension(fileName) + "_" + increment.ToString() + Path.GetExtension(fileName));
                increment++;
            }

            bijlage.OpslaanAls(tempFile);
            // When saving produced no file, the scan is skipped and the result stays false.
            if (File.Exists(tempFile))
            {
                string pattern = @"<xmp:CreatorTool>SOLIDWORKS|<pdf:Producer>SOLIDWORKS|/Creator\s+\(SOLIDWORKS|/Producer\s+\(SOLIDWORKS|" +
                    @"<xmp:CreatorTool>SOLID\s?EDGE|<pdf:Producer>SOLID\s?EDGE|/Creator\s+\(SOLID\s?EDGE|/Producer\s+\(SOLID\s?EDGE|" +
                    @"<xmp:CreatorTool>AUTOCAD|<pdf:Producer>AUTOCAD|/Creator\s+\(AUTOCAD|/Producer\s+\(AUTOCAD|" +
                    @"<xmp:CreatorTool>AUTODESK|<pdf:Producer>AUTODESK|/Creator\s+\(AUTODESK|/Producer\s+\(AUTODESK|" +
                    @"<pdf:Producer>Creo Elements|/Producer\s+\(Creo Elements|" +
                    @"/Title\s+\(.*\.PLO\)";


                Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
                using (StreamReader reader = new StreamReader(tempFile))
                {
                    string line = null;

                    while ((line = reader.ReadLine()) != null)
                    {
                        Match match = regex.Match(line);
                        if (match.Success)
                        {
                            result = true;
                            break;
                        }
                    }
                }
                File.Delete(tempFile);
                increment = 1;
                // Deletion is retried up to 10 more times with 200 ms pauses, about 2 seconds at
                // most, for a file that is still present after the first delete.
                while (File.Exists(tempFile) && increment <= 10)
                {
                    System.Threading.Thread.Sleep(200);
                    File.Delete(tempFile);
                    increment++;
                }
            }
            return result;
        }

        /// <summary>
        /// Builds a line from the order line's fields, creates it through the web API client using
        /// the add-in's access token and URL, and then links the given files to the created line.
        /// It returns null when the API returns null.
        /// </summary>
        private Vofr MaakOfferteRegel(int admi_num, string vofh_num, string teknr, List<MimePart> pdf_tek_attachment_bundle, OrderLine orderLine)
        {
            Vofr createdOfferRegel = null;
            WebApiClient.Logic.Orders.VofhLogic vofhLogic = new WebApiClient.Logic.Orders.VofhLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
            Vofr theOfferRegel = new Vofr();
            theOfferRegel.admi_num = admi_num;
            theOfferRegel.vofh_num = vofh_num;
            theOfferRegel.vofr_teknr = teknr;

            if (orderLine != null)
            {
                if (orderLine.Quantity != null)
                {
                    theOfferRegel.vofr_aantal = (decimal)orderLine.Quantity;
                }
                theOfferRegel.vofr_oms_1 = orderLine.Description;
                theOfferRegel.vofr_oms_2 = orderLine.Description2;
                theOfferRegel.vofr_oms_3 = orderLine.Description3;
                theOfferRegel.vofr_referentie = orderLine.Reference;
                theOfferRegel.vofr_memo = orderLine.Note;
                theOfferRegel.vofr_dat_planning = orderLine.DeliveryDate;
                theOfferRegel.vofr_bestelkode = orderLine.ArticleCode;

                if (orderLine.IsTextLine)
                {
                    // Text lines are stored with function code 2.
                    theOfferRegel.vofr_funktie = 2;
                    if (string.IsNullOrEmpty(theOfferRegel.vofr_oms_1) && string.IsNullOrEmpty(theOfferRegel.vofr_oms_2) && string.IsNullOrEmpty(theOfferRegel.vofr_oms_3) && !string.IsNullOrEmpty(theOfferRegel.vofr_memo))
                    {
                        //spreid memoregels: max 3x 80 char invullen
                        var wrappedLines = Helper.Wrap(theOfferRegel.vofr_memo, 70).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                        int wrappedLineCount = wrappedLines.Count();
                        if (wrappedLineCount >= 1)
                        {
                            theOfferRegel.vofr_oms_1 = Helper.SafeSubstring(wrappedLines[0], 0, 80);
                        }
                        if (wrappedLineCount >= 2)
                        {
                            theOfferRegel.vofr_oms_2 = Helper.SafeSubstring(wrappedLines[1], 0, 80);
                        }
                        if (wrappedLineCount >= 3)
                        {
                            theOfferRegel.vofr_oms_3 = Helper.SafeSubstring(wrappedLines[2], 0, 80);
                        }
                        // Split always yields at least one element, so the else branch only runs
                        // for more than three pieces. Example: five pieces put pieces 1 to 3 in
                        // the descriptions and leave pieces 4 and 5 as the memo.
                        if (wrappedLineCount >= 1 && wrappedLineCount <= 3)
                        {
                            theOfferRegel.vofr_memo = "";
                        }
                        else
                        {
                            theOfferRegel.vofr_memo = String.Join(Environment.NewLine, wrappedLines.Skip(3));
                        }

                    }
                }
            }
            createdOfferRegel = vofhLogic.MaakNieuweOfferteregel(theOfferRegel);

            // Files are linked only to a line that was actually created, and only when there are
            // files to link.
            if (createdOfferRegel != null && pdf_tek_attachment_bundle != null && pdf_tek_attachment_bundle.Count > 0)
            {
                //Bestanden koppelen aan offerte-lijn
                MaakOfferteRegelDocumentKoppelingen(createdOfferRegel.admi_num, createdOfferRegel.vofh_num, createdOfferRegel.vofr_num, pdf_tek_attachment_bundle);
            }
            return createdOfferRegel;
        }
    }
}
