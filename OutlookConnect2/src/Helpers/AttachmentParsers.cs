/*
 * Turns mail attachments into order and invoice data. EDIFACT and UBL XML are read element by
 * element, and PDF text is read through label patterns and by searching for the debtor's article
 * codes. The two public Analyze methods pick a reader by file extension, catch and log any
 * failure, and fill a result object. All readers share small helpers: Veld for EDI2XML fields, Pad
 * for UBL paths, Label and ZoekCode for PDF text, and LeesBedrag, LeesDatum and Getal, which give
 * null for text they cannot parse instead of throwing. Order lines are appended to
 * result.OrderLines, so several attachments can add to one result.
 */
using EDI2XML;
using FledgeApiModels;
using FledgeApiModels.Artikelen;
using FledgeApiModels.Orders;
using FledgeApiModels.Sys;
using FledgeMailTools;
using MimeKit;
using OutlookConnect.Common;
using PdfUtility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace OutlookConnect2.Helpers
{
    /// <summary>
    /// Reads order and invoice attachments: EDIFACT ORDERS (.edi), UBL 2 Order and Invoice (.xml)
    /// and the text of PDF files.
    /// </summary>
    public static class AttachmentParsers
    {
        /// <summary>
        /// UBL namespaces; Pad picks one of them from the cac: or cbc: prefix of each step.
        /// </summary>
        private static readonly XNamespace Cbc = "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2";
        private static readonly XNamespace Cac = "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2";

        /// <summary>
        /// LeesDatum tries these in order with the invariant culture. The single-digit day and
        /// month forms also accept two digits, and a bare eight-digit number that is a valid
        /// yyyyMMdd counts as a date.
        /// </summary>
        private static readonly string[] DatumFormaten = { "yyyyMMdd", "yyyyMMddHHmm", "yyyy-MM-dd", "d-M-yyyy", "d/M/yyyy", "d.M.yyyy", "d-M-yy", "d/M/yy", "d.M.yy" };
        /// <summary>
        /// Captures an amount that starts and ends with a digit, after an optional currency sign.
        /// For "Totaal: € 1.234,56." the group is "1.234,56", without the final full stop.
        /// </summary>
        private const string BedragPatroon = @"(?:EUR|€)?[ \t]*(-?\d(?:[\d.,]*\d)?)";
        /// <summary>
        /// Captures a date-like word such as d-M-yyyy or yyyy-MM-dd. The two separators need not
        /// match; LeesDatum later decides whether the word is a real date.
        /// </summary>
        private const string DatumPatroon = @"(\d{1,4}[-./]\d{1,2}[-./]\d{2,4})";

        /// <summary>
        /// Fills result from an .edi, .xml or .pdf order. Lines of a PDF are only found through
        /// the debtor's article codes, so without debiteurArtikelen a PDF gives no lines.
        /// </summary>
        public static void AnalyzeAttachmentAsOrder(MimePart attachment, List<Dart> debiteurArtikelen, OrderParseResult result)
        {
            // An unreadable attachment is logged and skipped, so the caller goes on with the next one.
            try
            {
                // The extension is compared in lower case, so "ORDER.PDF" is read as a PDF. A
                // missing file name or any other extension falls through and leaves result
                // unchanged.
                switch (Path.GetExtension(attachment.FileName)?.ToLower())
                {
                    case ".edi":
                        // EDIfact2XML reads from a file.
                        string ediBestand = Path.GetTempFileName();
                        // The temporary file is deleted in finally, also when saving or conversion
                        // throws.
                        try
                        {
                            attachment.OpslaanAls(ediBestand);
                            // The root of the converted document is read as the message that holds
                            // the BGM, DTM, RFF, FTX and LIN segments.
                            AnalyzeEdiOrder(new EDIfact2XML().ConvertToXML(ediBestand).Root, debiteurArtikelen, result);
                        }
                        finally
                        {
                            File.Delete(ediBestand);
                        }
                        break;
                    case ".xml":
                        var root = LeesXml(attachment).Root;
                        // Any other XML root, an invoice for example, is not an order and adds
                        // nothing.
                        if (root.Name.LocalName == "Order")
                        {
                            AnalyzeUblOrder(root, debiteurArtikelen, result);
                        }
                        break;
                    case ".pdf":
                        // A PDF without text is read as empty text, which yields no order number,
                        // no date and no lines.
                        AnalyzePdfOrder(PdfTekst(attachment) ?? "", debiteurArtikelen, result);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Lines added before the failure stay in result.
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// A scanned PDF has no text layer, so PdfToText gives nothing.
        /// </summary>
        public static bool AttachmentIsPdfScan(MimePart attachment)
        {
            // Null text and whitespace-only text both count as a scan.
            return string.IsNullOrWhiteSpace(PdfTekst(attachment));
        }

        /// <summary>
        /// Returns whether the .xml or .pdf attachment could be read; valideInvoice tells whether it
        /// is an invoice. Order lines are kept only for the purchase orders in ikwhList.
        /// </summary>
        public static bool AnalyzeAttachmentAsInvoice(MimePart attachment, Plnk plnk, List<Ikwh> ikwhList, out InvoiceParseResult parseResult, out bool valideInvoice)
        {
            parseResult = new InvoiceParseResult();
            valideInvoice = false;
            // A null list counts as no purchase orders. Only the order numbers are compared later.
            var inkooporders = (ikwhList ?? new List<Ikwh>()).Select(ikwh => ikwh.ikwh_num).ToList();
            try
            {
                switch (Path.GetExtension(attachment.FileName)?.ToLower())
                {
                    case ".xml":
                        var root = LeesXml(attachment).Root;
                        // Any readable XML returns true, but only an Invoice root fills
                        // parseResult and sets valideInvoice.
                        valideInvoice = root.Name.LocalName == "Invoice";
                        if (valideInvoice)
                        {
                            AnalyzeUblInvoice(root, inkooporders, parseResult);
                        }
                        return true;
                    case ".pdf":
                        // A scan gives no text and stays an empty, but valid, invoice.
                        string tekst = PdfTekst(attachment) ?? "";
                        // Domestic suppliers, EEG-country suppliers and an unknown supplier write
                        // amounts with a decimal comma. For all others, commas are thousands
                        // separators, so "1,234.56" becomes 1234.56.
                        bool decimaleKomma = plnk == null || plnk.plnk_binnenland || plnk.plnk_eeg_land;
                        parseResult.InvoiceNumber = Label(tekst, @"Factuurnummer|Factuurnr|Factuur nr|Invoice number|Invoice no|Invoice");
                        // \bDatum keeps the label from matching inside words such as Vervaldatum.
                        // Of all the labels, the one at the earliest position in the text wins.
                        parseResult.InvoiceDate = LeesDatum(Label(tekst, @"Factuurdatum|\bDatum|Invoice date", DatumPatroon));
                        parseResult.InvoiceDueDate = LeesDatum(Label(tekst, @"Vervaldatum|Uiterste betaaldatum|Due date|Payment due", DatumPatroon));
                        // Word boundaries keep \bTotaal from matching inside Subtotaal. As with
                        // the other labels, the earliest match in the text is used, whatever its
                        // place in this list.
                        parseResult.InvoiceAmount = LeesBedrag(Label(tekst, @"\bTotaal te betalen|\bTe betalen|\bTotaalbedrag|\bTotaal incl\.? BTW|\bTotaal|Amount due|\bTotal due|\bTotal amount|\bTotal incl\.? VAT|\bTotal", BedragPatroon), decimaleKomma);
                        // The first currency code or euro sign in the text sets the currency.
                        // Without one, the supplier's currency is used, which is null when plnk is
                        // null.
                        var valuta = Regex.Match(tekst, @"\b(EUR|USD|GBP|CHF)\b|€");
                        parseResult.currencyID = valuta.Success ? valuta.Value.Replace("€", "EUR") : plnk?.pvlk_valuta;
                        // A PDF gives no line details. Each purchase order number found as a whole
                        // word in the text adds one line that holds only that number.
                        parseResult.PurchaseOrderLines.AddRange(inkooporders.Where(num => ZoekCode(tekst, num) >= 0).Select(num => new PurchaseOrderLine { PurchaseOrderNumber = num }));
                        valideInvoice = true;
                        return true;
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            return false;
        }

        private static void AnalyzeEdiOrder(XElement unh, List<Dart> debiteurArtikelen, OrderParseResult result)
        {
            // Every field is read through Veld, so a missing segment gives null instead of
            // throwing.
            result.OrderNumber = Veld(unh.Element("BGM"), "1004");
            // The DTM with qualifier 137 gives the order date and the one with qualifier 2 gives
            // the delivery date. The same lookup is used for each line below.
            result.OrderDate = EdiDatum(unh, "137");
            result.DeliveryDate = EdiDatum(unh, "2");
            result.Reference = Veld(unh.Element("RFF"), "1154");
            result.Note = EdiTekst(unh);
            foreach (var lin in unh.Elements("LIN"))
            {
                // Article numbers with their kind: IN/BP the buyer's, SA the supplier's, DR a drawing.
                var codes = new[] { lin }.Concat(lin.Elements("PIA"))
                    .SelectMany(segment => Enumerable.Range(1, 5).Select(n => new { code = Veld(segment, "7140", n), soort = Veld(segment, "7143", n) }))
                    .Where(c => c.code != null).ToLookup(c => c.soort, c => c.code);
                // Code n and kind n come from the same repetition of 7140 and 7143, up to five per
                // segment. A lookup returns an empty sequence for an absent kind, so codes["DR"]
                // never throws. Only the QTY whose 6063 is 21 gives the quantity, and EDI numbers
                // are read with a decimal point.
                var regel = new OrderLine
                {
                    LineNumber = Getal(Veld(lin, "1082")),
                    Reference = Veld(lin.Element("RFF"), "1154"),
                    Quantity = LeesBedrag(Veld(lin.Elements("QTY").FirstOrDefault(qty => Veld(qty, "6063") == "21"), "6060"), false),
                    Price = LeesBedrag(Veld(lin.Element("PRI"), "5118"), false),
                    Drawing = codes["DR"].FirstOrDefault(),
                    Note = EdiTekst(lin),
                    DeliveryDate = EdiDatum(lin, "2")
                };
                // The buyer's code is the IN code, else the BP code. Each IMD gives up to two
                // description texts, and VoegRegelToe keeps the first three that are not blank.
                VoegRegelToe(result, debiteurArtikelen, regel, codes["IN"].Concat(codes["BP"]).FirstOrDefault(), codes["SA"].FirstOrDefault(),
                    lin.Elements("IMD").SelectMany(imd => new[] { Veld(imd, "7008"), Veld(imd, "7008", 2) }));
            }
        }

        private static void AnalyzeUblOrder(XElement order, List<Dart> debiteurArtikelen, OrderParseResult result)
        {
            // XElement casts give null for a missing element but throw on a malformed value. A
            // throw ends this attachment in the catch of AnalyzeAttachmentAsOrder.
            result.OrderNumber = (string)order.Element(Cbc + "ID");
            result.OrderDate = (DateTime?)order.Element(Cbc + "IssueDate");
            result.DeliveryDate = LeverDatum(order);
            // The reference is taken from the order itself, else from its OrderReference.
            result.Reference = (string)order.Element(Cbc + "CustomerReference") ?? (string)Pad(order, "cac:OrderReference", "cbc:CustomerReference");
            // All Note elements are joined by new lines; the result is null when none holds text.
            result.Note = Samen(order.Elements(Cbc + "Note").Select(note => note.Value));
            foreach (var orderLine in order.Elements(Cac + "OrderLine"))
            {
                var lineItem = orderLine.Element(Cac + "LineItem");
                var item = lineItem.Element(Cac + "Item");
                // Line-level delivery dates use the same RequestedDeliveryPeriod path as the
                // header.
                var regel = new OrderLine
                {
                    LineNumber = Getal((string)lineItem.Element(Cbc + "ID")),
                    Quantity = (decimal?)lineItem.Element(Cbc + "Quantity"),
                    Price = (decimal?)Pad(lineItem, "cac:Price", "cbc:PriceAmount"),
                    Drawing = (string)Pad(item, "cac:ItemSpecificationDocumentReference", "cbc:ID"),
                    Note = (string)orderLine.Element(Cbc + "Note"),
                    DeliveryDate = LeverDatum(lineItem)
                };
                // When Item is missing, ?. makes the whole description chain null, which
                // VoegRegelToe treats as no descriptions. Names come before descriptions in the
                // Description fields.
                VoegRegelToe(result, debiteurArtikelen, regel, (string)Pad(item, "cac:BuyersItemIdentification", "cbc:ID"), (string)Pad(item, "cac:SellersItemIdentification", "cbc:ID"),
                    item?.Elements(Cbc + "Name").Concat(item.Elements(Cbc + "Description")).Select(omschrijving => omschrijving.Value));
            }
        }

        /// <summary>
        /// A line holds an order line when it holds one of the debtor's codes; quantity (under the
        /// quantity header when there is one), price and date are taken from the rest of that line.
        /// </summary>
        private static void AnalyzePdfOrder(string tekst, List<Dart> debiteurArtikelen, OrderParseResult result)
        {
            // The first label in the text that is followed by a value with a digit gives the order
            // number; when there is none, the number is null.
            result.OrderNumber = Label(tekst, @"Inkoopordernummer|Ordernummer|Ordernr|Bestelnummer|Bestelnr|Order number|Order no|Purchase order|PO number");
            result.OrderDate = LeesDatum(Label(tekst, @"Orderdatum|Besteldatum|\bDatum|Order date", DatumPatroon));

            // Longer codes first, so "KL-100-A" is not taken for "KL-100".
            var artikelen = (debiteurArtikelen ?? new List<Dart>()).OrderByDescending(dart => dart.dart_part?.Length).ToList();
            // Codes with a null length sort last. gevonden collects the found lines, and regels
            // holds the price and description worked out for each of them.
            var gevonden = new OrderPDFLinesResult();
            var regels = new Dictionary<OrderPDFLine, OrderLine>();
            // The text is split into pages at form feeds and each page into lines at \r\n only.
            // Positions below are character indexes within a line, so column matching depends on
            // how the text keeps columns aligned.
            var paginas = tekst.Split('\f');
            for (int page = 0; page < paginas.Length; page++)
            {
                // The quantity header is forgotten at each new page and is replaced by any later
                // header line on the same page.
                OrderPDFQuantityHeader kopAantal = null;
                var lijnen = paginas[page].Split(new[] { "\r\n" }, StringSplitOptions.None);
                for (int line = 0; line < lijnen.Length; line++)
                {
                    var kop = Regex.Match(lijnen[line], @"\b(Aantal|Qty|Quantity|Menge|Anzahl)\b", RegexOptions.IgnoreCase);
                    // A header line is never searched for article codes.
                    if (kop.Success)
                    {
                        kopAantal = new OrderPDFQuantityHeader { Page = page, Line = line, XPosBegin = kop.Index, XPosEnd = kop.Index + kop.Length, value = kop.Value };
                        continue;
                    }

                    OrderPDFLine pdfRegel = null;
                    string code = null;
                    // Each line gives at most one order line. For each article in length order,
                    // the customer code is tried before our own code, and the first hit wins.
                    foreach (var dart in artikelen)
                    {
                        int xPos = ZoekCode(lijnen[line], dart.dart_part);
                        if (xPos >= 0)
                        {
                            code = dart.dart_part;
                            pdfRegel = new OrderPDFLine(page, line, xPos, FoundArticleType.CustomerArticleCode, dart);
                            break;
                        }
                        xPos = ZoekCode(lijnen[line], dart.part_code);
                        if (xPos >= 0)
                        {
                            code = dart.part_code;
                            pdfRegel = new OrderPDFLine(page, line, xPos, FoundArticleType.ArticleCode, dart);
                            break;
                        }
                    }
                    if (pdfRegel == null)
                    {
                        continue;
                    }

                    // The words after the code: dates, numbers and, before the first number, the description.
                    var getallen = new List<OrderPDFDecimalValue>();
                    var omschrijving = new List<string>();
                    // Only the text after the code is scanned, word by word. xPos turns a word's
                    // index back into a position in the whole line.
                    foreach (Match woord in Regex.Matches(lijnen[line].Substring(pdfRegel.XPos + code.Length), @"\S+"))
                    {
                        int xPos = pdfRegel.XPos + code.Length + woord.Index;
                        var datum = LeesDatum(woord.Value);
                        // A word counts as a number only if it is digits with dots and commas. Its
                        // decimal mark is whichever of the two comes last, so "12,50" gives 12.50
                        // and "1.250" gives 1.250.
                        var getal = Regex.IsMatch(woord.Value, @"^-?\d[\d.,]*$") ? LeesBedrag(woord.Value, woord.Value.LastIndexOf(',') > woord.Value.LastIndexOf('.')) : null;
                        // Dates are checked first, so a word that is both a date and a number is
                        // taken as a date. Only the first date on the line is kept.
                        if (datum != null)
                        {
                            pdfRegel.Date = pdfRegel.Date ?? datum;
                        }
                        else if (getal != null)
                        {
                            getallen.Add(new OrderPDFDecimalValue { Page = page, Line = line, XPosBegin = xPos, XPosEnd = xPos + woord.Length, value = getal });
                        }
                        else if (getallen.Count == 0)
                        {
                            // Words that are neither a date nor a number count as description only
                            // until the first number appears.
                            omschrijving.Add(woord.Value);
                        }
                    }
                    // The quantity is the first number whose span overlaps the header word. For
                    // example, header "Aantal" at 40–46 and "12" at 42–44 give quantity 12.
                    // Without a header or an overlap, the quantity is the first number.
                    var aantal = getallen.FirstOrDefault(g => kopAantal != null && g.XPosBegin <= kopAantal.XPosEnd && g.XPosEnd >= kopAantal.XPosBegin) ?? getallen.FirstOrDefault();
                    pdfRegel.Quantity = aantal?.value;
                    gevonden.Add(pdfRegel);
                    // The price is the first number to the right of the quantity. When there are
                    // no numbers, aantal is null, but the lambda never runs, so the price stays
                    // null.
                    regels[pdfRegel] = new OrderLine
                    {
                        Price = getallen.FirstOrDefault(g => g.XPosBegin > aantal.XPosBegin)?.value,
                        Description = Samen(omschrijving, " ")
                    };
                }
            }

            // Lines are numbered in reading order (page, line, position) and continue after lines
            // already in result. For example, two earlier lines make the first PDF line number 3.
            foreach (var pdfRegel in gevonden.DetectedOrderLines.OrderBy(r => r.Page).ThenBy(r => r.Line).ThenBy(r => r.XPos))
            {
                var regel = regels[pdfRegel];
                regel.LineNumber = result.OrderLines.Count + 1;
                // Both codes come from the matched debtor article, whichever of them was found in
                // the text.
                regel.ArticleCode = pdfRegel.DebtorArticleCode.part_code;
                regel.CustomerArticleCode = pdfRegel.DebtorArticleCode.dart_part;
                regel.Quantity = pdfRegel.Quantity;
                regel.DeliveryDate = pdfRegel.Date;
                result.OrderLines.Add(regel);
            }
        }

        private static void AnalyzeUblInvoice(XElement invoice, List<string> inkooporders, InvoiceParseResult parseResult)
        {
            parseResult.InvoiceNumber = (string)invoice.Element(Cbc + "ID");
            parseResult.InvoiceDate = (DateTime?)invoice.Element(Cbc + "IssueDate");
            // The due date is read at invoice level first, else from PaymentMeans.
            parseResult.InvoiceDueDate = (DateTime?)invoice.Element(Cbc + "DueDate") ?? (DateTime?)Pad(invoice, "cac:PaymentMeans", "cbc:PaymentDueDate");
            var payable = Pad(invoice, "cac:LegalMonetaryTotal", "cbc:PayableAmount");
            parseResult.InvoiceAmount = (decimal?)payable;
            // The currency is the currencyID attribute of PayableAmount; it is null when the
            // amount is missing.
            parseResult.currencyID = (string)payable?.Attribute("currencyID");
            // Only the first TaxTotal gives the total tax, while the subtotals below come from
            // every TaxTotal.
            var taxAmount = Pad(invoice, "cac:TaxTotal", "cbc:TaxAmount");
            parseResult.TotalTaxAmount = (decimal?)taxAmount;
            parseResult.TotalTaxCurrency = (string)taxAmount?.Attribute("currencyID");
            foreach (var subtotal in invoice.Elements(Cac + "TaxTotal").Elements(Cac + "TaxSubtotal"))
            {
                // The percent is read from the TaxCategory first, else directly under the
                // subtotal.
                parseResult.TaxSubtotals.Add(new InvoiceTaxSubtotal
                {
                    TaxableAmount = (decimal?)subtotal.Element(Cbc + "TaxableAmount"),
                    TaxAmount = (decimal?)subtotal.Element(Cbc + "TaxAmount"),
                    currencyID = (string)subtotal.Element(Cbc + "TaxAmount")?.Attribute("currencyID"),
                    TaxID = (string)Pad(subtotal, "cac:TaxCategory", "cbc:ID"),
                    TaxPercent = (decimal?)Pad(subtotal, "cac:TaxCategory", "cbc:Percent") ?? (decimal?)subtotal.Element(Cbc + "Percent")
                });
            }
            foreach (var invoiceLine in invoice.Elements(Cac + "InvoiceLine"))
            {
                // A line's own order reference takes precedence over the invoice's. Lines for
                // other or unknown purchase orders are dropped.
                var ordernummer = (string)Pad(invoiceLine, "cac:OrderLineReference", "cac:OrderReference", "cbc:ID") ?? (string)Pad(invoice, "cac:OrderReference", "cbc:ID");
                if (inkooporders.Contains(ordernummer))
                {
                    // The supplier description is the item Name, else its Description.
                    parseResult.PurchaseOrderLines.Add(new PurchaseOrderLine
                    {
                        PurchaseOrderNumber = ordernummer,
                        PurchaseOrderLineNumber = Getal((string)Pad(invoiceLine, "cac:OrderLineReference", "cbc:LineID")),
                        Quantity = (decimal?)invoiceLine.Element(Cbc + "InvoicedQuantity"),
                        Price = (decimal?)Pad(invoiceLine, "cac:Price", "cbc:PriceAmount"),
                        SupplierDescription = (string)Pad(invoiceLine, "cac:Item", "cbc:Name") ?? (string)Pad(invoiceLine, "cac:Item", "cbc:Description"),
                        SupplierLineNumber = Getal((string)invoiceLine.Element(Cbc + "ID"))
                    });
                }
            }
        }

        /// <summary>
        /// The debtor's article translates the customer's code into our article code; otherwise the
        /// supplier's code, or else the customer's own, is the article code.
        /// </summary>
        private static void VoegRegelToe(OrderParseResult result, List<Dart> debiteurArtikelen, OrderLine regel, string klantCode, string eigenCode, IEnumerable<string> omschrijvingen)
        {
            // Blank texts are dropped before the first three are spread over Description,
            // Description2 and Description3. Any further texts are ignored.
            var teksten = (omschrijvingen ?? new string[0]).Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
            regel.Description = teksten.ElementAtOrDefault(0);
            regel.Description2 = teksten.ElementAtOrDefault(1);
            regel.Description3 = teksten.ElementAtOrDefault(2);
            regel.CustomerArticleCode = klantCode;
            // Example: klantCode "abc" matches a debtor article with dart_part "ABC" and takes its
            // part_code. With no match, the supplier code is used, else "abc" itself.
            regel.ArticleCode = debiteurArtikelen?.FirstOrDefault(dart => klantCode != null && string.Equals(dart.dart_part, klantCode, StringComparison.OrdinalIgnoreCase))?.part_code ?? eigenCode ?? klantCode;
            // A line with neither an article code nor a quantity is a text line.
            regel.IsTextLine = regel.ArticleCode == null && regel.Quantity == null;
            result.OrderLines.Add(regel);
        }

        /// <summary>
        /// EDI2XML names a field "_" + its data element number, a repetition n > 1 with "_n" added.
        /// </summary>
        private static string Veld(XElement segment, string element, int n = 1)
        {
            // Example: element "7140" with n = 2 reads child "_7140_2". A null segment or a
            // missing child gives null.
            return (string)segment?.Element("_" + element + (n > 1 ? "_" + n : ""));
        }

        private static DateTime? EdiDatum(XElement groep, string soort)
        {
            // Picks the first DTM with the wanted 2005 qualifier and parses its 2380 value with
            // DatumFormaten. A missing DTM gives null.
            return LeesDatum(Veld(groep.Elements("DTM").FirstOrDefault(dtm => Veld(dtm, "2005") == soort), "2380"));
        }

        private static string EdiTekst(XElement groep)
        {
            // Up to five 4440 texts of one FTX are joined by spaces, and the FTX segments by new
            // lines. The result is null when nothing has text.
            return Samen(groep.Elements("FTX").Select(ftx => Samen(Enumerable.Range(1, 5).Select(n => Veld(ftx, "4440", n)), " ")));
        }

        private static DateTime? LeverDatum(XElement element)
        {
            var periode = Pad(element, "cac:Delivery", "cac:RequestedDeliveryPeriod");
            // StartDate is used, else EndDate. A missing period gives null through Pad.
            return (DateTime?)Pad(periode, "cbc:StartDate") ?? (DateTime?)Pad(periode, "cbc:EndDate");
        }

        /// <summary>
        /// Follows a path of UBL child names such as "cac:Price", "cbc:PriceAmount"; null when a step is missing.
        /// </summary>
        private static XElement Pad(XElement element, params string[] namen)
        {
            foreach (var naam in namen)
            {
                // The first four characters are the prefix, and any prefix other than cac: is read
                // as cbc:. A null element stays null to the end.
                element = element?.Element((naam.StartsWith("cac:") ? Cac : Cbc) + naam.Substring(4));
            }
            return element;
        }

        /// <summary>
        /// The value after the first of the labels on the same line, e.g. "Ordernummer: PO-12"
        /// gives "PO-12". By default the value must hold a digit.
        /// </summary>
        private static string Label(string tekst, string labels, string waarde = @"(\S*\d\S*)")
        {
            // The label may be followed by a dot, a colon or #, and spaces or tabs, but not by a
            // line break, so the value must be on the same line.
            var match = Regex.Match(tekst, @"(?:" + labels + @")\.?[ \t]*[:#]?[ \t]*" + waarde, RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>
        /// Position of the code as a whole word in the text, or -1.
        /// </summary>
        private static int ZoekCode(string tekst, string code)
        {
            // (?<!\w) and (?!\w) stop "A12" from matching inside "A123". "KL-100" still matches in
            // "KL-100-A", because a hyphen is not a word character. A blank code gives -1.
            var match = string.IsNullOrWhiteSpace(code) ? Match.Empty : Regex.Match(tekst, @"(?<!\w)" + Regex.Escape(code) + @"(?!\w)", RegexOptions.IgnoreCase);
            return match.Success ? match.Index : -1;
        }

        private static decimal? LeesBedrag(string tekst, bool decimaleKomma)
        {
            // With a decimal comma, "1.234,56" becomes "1234.56"; without one, "1,234.56" becomes
            // "1234.56". Null text fails TryParse and gives null.
            tekst = decimaleKomma ? tekst?.Replace(".", "").Replace(',', '.') : tekst?.Replace(",", "");
            return decimal.TryParse(tekst, NumberStyles.Number, CultureInfo.InvariantCulture, out var bedrag) ? bedrag : (decimal?)null;
        }

        private static DateTime? LeesDatum(string tekst)
        {
            // The whole text must match one of DatumFormaten exactly; anything else, null
            // included, gives null.
            return DateTime.TryParseExact(tekst, DatumFormaten, CultureInfo.InvariantCulture, DateTimeStyles.None, out var datum) ? datum : (DateTime?)null;
        }

        private static int? Getal(string tekst)
        {
            // Parsed with the current culture: "10" gives 10, while "10.0" or null gives null.
            return int.TryParse(tekst, out var getal) ? getal : (int?)null;
        }

        private static string Samen(IEnumerable<string> teksten, string scheiding = null)
        {
            var gevuld = teksten.Where(t => !string.IsNullOrWhiteSpace(t)).ToList();
            // Returns null when every text is blank. Texts are joined by new lines unless a
            // separator is given.
            return gevuld.Count > 0 ? string.Join(scheiding ?? Environment.NewLine, gevuld) : null;
        }

        private static XDocument LeesXml(MimePart bijlage)
        {
            using (var stream = new MemoryStream())
            {
                // The content is decoded from its transfer encoding into memory and rewound before
                // loading.
                bijlage.Content.DecodeTo(stream);
                stream.Position = 0;
                return XDocument.Load(stream);
            }
        }

        private static string PdfTekst(MimePart bijlage)
        {
            using (var stream = new MemoryStream())
            {
                bijlage.Content.DecodeTo(stream);
                stream.Position = 0;
                // PdfConverter wants the folder the add-in is installed in.
                return new PdfConverter(Path.GetDirectoryName(new Uri(typeof(AttachmentParsers).Assembly.CodeBase).LocalPath)).PdfToText(stream);
            }
        }
    }
}
