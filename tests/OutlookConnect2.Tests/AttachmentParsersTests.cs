/*
 * Tests AttachmentParsers on order and invoice attachments in EDIFACT, UBL XML and PDF. An EDIFACT
 * order and an equivalent UBL order must give the same OrderParseResult. A UBL invoice is built
 * from the Btw and Regel helpers, and Darts links customer part codes (dart_part) to own article
 * codes (part_code). Bijlage wraps bytes in a MimePart with a file name, and Pdf builds a one-page
 * PDF with PdfPig from lines of text. Further cases cover invoice amounts in EU and non-EU
 * notation, text-less PDFs counted as scans, and XML that is neither an order nor an invoice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FledgeApiModels;
using FledgeApiModels.Artikelen;
using FledgeApiModels.Orders;
using FledgeApiModels.Sys;
using MimeKit;
using OutlookConnect2.Helpers;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace OutlookConnect2.Tests
{
    public class AttachmentParsersTests
    {
        const string Ns = "xmlns:cac='urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2' xmlns:cbc='urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2'";

        const string Edi = "UNA:+.? 'UNB+UNOC:3+8712345000004:14+8798765000002:14+240115:1030+1'UNH+1+ORDERS:D:96A:UN'BGM+220+PO-4711+9'" +
            "DTM+137:20240115:102'RFF+CR:PROJ-7'LIN+1++KL-100:IN'IMD+F++:::Flens DN50'QTY+21:4'DTM+2:20240201:102'PRI+AAA:12.5'" +
            "LIN+2++ZZ-9:IN'PIA+5+ART-9:SA'IMD+F++:::Pakking'QTY+21:10'PRI+AAA:0.75'UNS+S'UNT+15+1'UNZ+1+1'";

        /// <summary>
        /// This mirrors Edi field for field, with SellersItemIdentification taking the role of PIA.
        /// PriceAmount "12.50" must still come out as 12.5.
        /// </summary>
        const string Ubl = "<Order xmlns='urn:oasis:names:specification:ubl:schema:xsd:Order-2' " + Ns + "><cbc:ID>PO-4711</cbc:ID><cbc:IssueDate>2024-01-15</cbc:IssueDate><cbc:CustomerReference>PROJ-7</cbc:CustomerReference>" +
            "<cac:OrderLine><cac:LineItem><cbc:ID>1</cbc:ID><cbc:Quantity>4</cbc:Quantity><cac:Delivery><cac:RequestedDeliveryPeriod><cbc:StartDate>2024-02-01</cbc:StartDate></cac:RequestedDeliveryPeriod></cac:Delivery>" +
            "<cac:Price><cbc:PriceAmount>12.50</cbc:PriceAmount></cac:Price><cac:Item><cbc:Name>Flens DN50</cbc:Name><cac:BuyersItemIdentification><cbc:ID>KL-100</cbc:ID></cac:BuyersItemIdentification></cac:Item></cac:LineItem></cac:OrderLine>" +
            "<cac:OrderLine><cac:LineItem><cbc:ID>2</cbc:ID><cbc:Quantity>10</cbc:Quantity><cac:Price><cbc:PriceAmount>0.75</cbc:PriceAmount></cac:Price><cac:Item><cbc:Name>Pakking</cbc:Name>" +
            "<cac:BuyersItemIdentification><cbc:ID>ZZ-9</cbc:ID></cac:BuyersItemIdentification><cac:SellersItemIdentification><cbc:ID>ART-9</cbc:ID></cac:SellersItemIdentification></cac:Item></cac:LineItem></cac:OrderLine></Order>";

        /// <summary>
        /// The subtotal taxes add up to the total: 21.00 + 4.50 = 25.50. PayableAmount carries
        /// currencyID USD while the taxes carry EUR, and the expected currency is USD. The two
        /// lines reference IK-100 and IK-999.
        /// </summary>
        static readonly string Factuur = "<Invoice xmlns='urn:oasis:names:specification:ubl:schema:xsd:Invoice-2' " + Ns + "><cbc:ID>F-2024-001</cbc:ID><cbc:IssueDate>2024-01-20</cbc:IssueDate><cbc:DueDate>2024-02-19</cbc:DueDate>" +
            "<cac:TaxTotal><cbc:TaxAmount currencyID='EUR'>25.50</cbc:TaxAmount>" + Btw("100.00", "21.00", "21") + Btw("50.00", "4.50", "9") + "</cac:TaxTotal>" +
            "<cac:LegalMonetaryTotal><cbc:PayableAmount currencyID='USD'>175.50</cbc:PayableAmount></cac:LegalMonetaryTotal>" +
            Regel("1", "IK-100") + Regel("2", "IK-999") + "</Invoice>";

        static string Btw(string grondslag, string bedrag, string percentage) =>
            $"<cac:TaxSubtotal><cbc:TaxableAmount>{grondslag}</cbc:TaxableAmount><cbc:TaxAmount currencyID='EUR'>{bedrag}</cbc:TaxAmount><cac:TaxCategory><cbc:ID>S</cbc:ID><cbc:Percent>{percentage}</cbc:Percent></cac:TaxCategory></cac:TaxSubtotal>";

        static string Regel(string id, string order) =>
            $"<cac:InvoiceLine><cbc:ID>{id}</cbc:ID><cbc:InvoicedQuantity>4</cbc:InvoicedQuantity><cac:OrderLineReference><cbc:LineID>3</cbc:LineID><cac:OrderReference><cbc:ID>{order}</cbc:ID></cac:OrderReference></cac:OrderLineReference>" +
            "<cac:Item><cbc:Name>Flens</cbc:Name></cac:Item><cac:Price><cbc:PriceAmount>25</cbc:PriceAmount></cac:Price></cac:InvoiceLine>";

        static readonly List<Dart> Darts = new List<Dart> { new Dart { dart_part = "KL-100", part_code = "ART-1" }, new Dart { dart_part = "KB-5", part_code = "ART-5" } };

        static MimePart Bijlage(string naam, byte[] inhoud) => new MimePart { FileName = naam, Content = new MimeContent(new MemoryStream(inhoud)) };

        /// <summary>Each line at its own height; "|" separates cells placed in columns 90 points apart.</summary>
        static MimePart Pdf(params string[] lijnen)
        {
            var builder = new PdfDocumentBuilder();
            var pagina = builder.AddPage(PageSize.A4);
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            for (int l = 0; l < lijnen.Length; l++)
            {
                var cellen = lijnen[l].Split('|');
                for (int c = 0; c < cellen.Length; c++)
                {
                    // PDF y runs upward, so each line sits 20 points below the previous one,
                    // starting at 780. Cell c starts at x = 50 + 90c; for example,
                    // "Artikel|Omschrijving" puts Artikel at x 50 and Omschrijving at x 140.
                    pagina.AddText(cellen[c], 10, new PdfPoint(50 + 90 * c, 780 - 20 * l), font);
                }
            }
            return Bijlage("bijlage.pdf", builder.Build());
        }

        [Theory]
        [InlineData("order.edi", Edi)]
        [InlineData("order.xml", Ubl)]
        public void EdiEnUblOrder_GevenDezelfdeOrder(string naam, string inhoud)
        {
            var result = new OrderParseResult();
            AttachmentParsers.AnalyzeAttachmentAsOrder(Bijlage(naam, Encoding.UTF8.GetBytes(inhoud)), Darts, result);

            Assert.Equal(("PO-4711", new DateTime(2024, 1, 15), "PROJ-7"), (result.OrderNumber, result.OrderDate.Value, result.Reference));
            Assert.Equal(new[] { "1 ART-1 KL-100 4 12.5 Flens DN50 01-02", "2 ART-9 ZZ-9 10 0.75 Pakking " },
                result.OrderLines.Select(r => $"{r.LineNumber} {r.ArticleCode} {r.CustomerArticleCode} {r.Quantity:0.##} {r.Price:0.##} {r.Description} {r.DeliveryDate:dd-MM}"));
        }

        [Fact]
        public void PdfOrder_VindtRegelsAlleenViaDebiteurCodes()
        {
            // The size column comes before the quantity; the quantity is the number under "Aantal".
            var pdf = Pdf("Ordernummer: PO-4711", "Orderdatum: 15-01-2024", "Artikel|Omschrijving|Maat|Aantal|Prijs|Leverdatum",
                "KL-100|Flens|50|4|12,50|01-02-2024", "XX-999|Onbekend|10|2|3,00|01-02-2024", "ART-5|Bout|M8|100|0,10");

            var result = new OrderParseResult();
            AttachmentParsers.AnalyzeAttachmentAsOrder(pdf, Darts, result);
            // Only rows whose first cell is known in Darts become lines. KL-100 matches as
            // dart_part and ART-5 as part_code, each filling in the other code. XX-999 is skipped
            // and the remaining lines are numbered 1 and 2. Prices "12,50" and "0,10" become 12.5
            // and 0.1. The size M8 is appended to the description, while the size 50 is not.
            Assert.Equal(("PO-4711", new DateTime(2024, 1, 15)), (result.OrderNumber, result.OrderDate.Value));
            Assert.Equal(new[] { "1 ART-1 KL-100 4 12.5 Flens 01-02", "2 ART-5 KB-5 100 0.1 Bout M8 " },
                result.OrderLines.Select(r => $"{r.LineNumber} {r.ArticleCode} {r.CustomerArticleCode} {r.Quantity:0.##} {r.Price:0.##} {r.Description} {r.DeliveryDate:dd-MM}"));

            result = new OrderParseResult();
            // With a null Darts list no row can be matched, so the same PDF yields no order lines.
            AttachmentParsers.AnalyzeAttachmentAsOrder(pdf, null, result);
            Assert.Empty(result.OrderLines);
        }

        [Fact]
        public void UblFactuur_GeeftBedragenDatumsBtwEnBekendeInkooporders()
        {
            // Plnk is null here. Only IK-100 is in the list of known purchase orders, so the
            // IK-999 line is dropped.
            Assert.True(AttachmentParsers.AnalyzeAttachmentAsInvoice(Bijlage("f.xml", Encoding.UTF8.GetBytes(Factuur)), null,
                new List<Ikwh> { new Ikwh { ikwh_num = "IK-100" } }, out var factuur, out var valide));

            Assert.True(valide);
            // The amount and currency come from PayableAmount (175.50 USD), the dates from
            // IssueDate and DueDate, and the tax total from TaxTotal.
            Assert.Equal(("F-2024-001", 175.50m, "USD", new DateTime(2024, 1, 20), new DateTime(2024, 2, 19), 25.50m),
                (factuur.InvoiceNumber, factuur.InvoiceAmount.Value, factuur.currencyID, factuur.InvoiceDate.Value, factuur.InvoiceDueDate.Value, factuur.TotalTaxAmount.Value));
            Assert.Equal(new[] { "S 21 100 21", "S 9 50 4.5" }, factuur.TaxSubtotals.Select(t => $"{t.TaxID} {t.TaxPercent:0.##} {t.TaxableAmount:0.##} {t.TaxAmount:0.##}"));
            var orderRegel = Assert.Single(factuur.PurchaseOrderLines);
            // PurchaseOrderLineNumber 3 comes from OrderLineReference/LineID. SupplierLineNumber 1
            // comes from the invoice line's own ID.
            Assert.Equal(("IK-100", 3, 4m, 25m, "Flens", 1),
                (orderRegel.PurchaseOrderNumber, orderRegel.PurchaseOrderLineNumber.Value, orderRegel.Quantity.Value, orderRegel.Price.Value, orderRegel.SupplierDescription, orderRegel.SupplierLineNumber.Value));
        }

        [Theory]
        [InlineData("1.234,56", false)]
        [InlineData("1,234.56", true)]
        public void PdfFactuur_LeestBedragInNotatieVanLand(string bedrag, bool buitenEu)
        {
            var pdf = Pdf("Factuurnummer: F-88", "Factuurdatum: 20-01-2024", "Vervaldatum: 19-02-2024", "Uw order IK-100", "Totaal te betalen:|" + bedrag);

            // plnk_eeg_land true means the EU notation "1.234,56" and false means "1,234.56"; both
            // must give 1234.56. The PDF states no currency, and the expected EUR matches
            // pvlk_valuta. Only IK-100 appears in the text, so IK-200 is not linked.
            Assert.True(AttachmentParsers.AnalyzeAttachmentAsInvoice(pdf, new Plnk { plnk_eeg_land = !buitenEu, pvlk_valuta = "EUR" },
                new List<Ikwh> { new Ikwh { ikwh_num = "IK-100" }, new Ikwh { ikwh_num = "IK-200" } }, out var factuur, out var valide));

            Assert.Equal(("F-88", 1234.56m, "EUR", new DateTime(2024, 1, 20), new DateTime(2024, 2, 19), "IK-100"),
                (factuur.InvoiceNumber, factuur.InvoiceAmount.Value, factuur.currencyID, factuur.InvoiceDate.Value, factuur.InvoiceDueDate.Value, factuur.PurchaseOrderLines.Single().PurchaseOrderNumber));
        }

        [Fact]
        public void PdfZonderTekst_IsScan()
        {
            // A PDF with no text counts as a scan, and a single word of text is enough to make it
            // not one.
            Assert.True(AttachmentParsers.AttachmentIsPdfScan(Pdf()));
            Assert.False(AttachmentParsers.AttachmentIsPdfScan(Pdf("Factuur")));
        }

        [Theory]
        [InlineData("<Catalogue><ID>1</ID></Catalogue>")]
        [InlineData("<Invoice><ID>1</Invoice>")]
        public void XmlDieGeenOrderOfFactuurIs_IsNietValide(string inhoud)
        {
            var xml = Encoding.UTF8.GetBytes(inhoud);
            // Both XML samples go through both parsers without throwing. The second sample is not
            // well-formed because its ID element is never closed.
            AttachmentParsers.AnalyzeAttachmentAsInvoice(Bijlage("c.xml", xml), null, null, out var factuur, out var valide);
            var result = new OrderParseResult();
            AttachmentParsers.AnalyzeAttachmentAsOrder(Bijlage("c.xml", xml), Darts, result);

            // Nothing is filled in: the invoice is not valid and neither number is set.
            Assert.False(valide);
            Assert.Null(factuur.InvoiceNumber);
            Assert.Null(result.OrderNumber);
        }
    }
}
