/*
 * Runs IfbhLogic, PopcLogic and PopdLogic against the ApiServer with the token from ApiTest. The
 * tests build a Boekingsvoorstel with its rules from a parsed invoice and read the open items of a
 * creditor and of a debtor.
 */
using System;
using System.Linq;
using FledgeApiModels;
using WebApiClient.Logic.Financieel;
using Xunit;

namespace WebApiClient.Tests
{
    public class FinancieelTests : ApiTest
    {
        [Theory]
        [InlineData(0, new[] { 21.0, 0, 0, 0, 0 })]
        [InlineData(6, new[] { 1.0, 2, 3, 4, 5 })]
        public void Boekingsvoorstel_VultDeVijfBtwVakkenEnMaaktRegels(int subtotalen, double[] btw)
        {
            // With no subtotals, TotalTaxAmount 21 goes into the first btw field. With six
            // subtotals whose tax is 1 to 6, the first five fill the five fields and
            // ifch_bdr_gdr_5 gets the fifth taxable amount, 100 × 5 = 500, so the sixth subtotal
            // has no field.
            var factuur = new InvoiceParseResult { InvoiceNumber = "F-88240", InvoiceAmount = 121m, currencyID = "EUR", InvoiceDate = new DateTime(2025, 2, 20), TotalTaxAmount = 21m };
            for (int i = 1; i <= subtotalen; i++)
                factuur.TaxSubtotals.Add(new InvoiceTaxSubtotal { TaxableAmount = 100m * i, TaxPercent = i, TaxAmount = i });
            factuur.PurchaseOrderLines.Add(new PurchaseOrderLine { PurchaseOrderNumber = "24301", PurchaseOrderLineNumber = 1, Quantity = 2, Price = 50m });
            factuur.PurchaseOrderLines.Add(new PurchaseOrderLine { SupplierDescription = "Vrachtkosten", Price = 0m });
            var logic = new IfbhLogic(token, url);

            var ifbh = logic.MaakNieuwBoekingsvoorstelVoorCrediteur("facturen@staalhandel-devries.nl", 1, 30002, factuur);
            Assert.Equal(btw.Select(b => (decimal)b), new[] { ifbh.ifch_bdr_btw_1, ifbh.ifch_bdr_btw_2, ifbh.ifch_bdr_btw_3, ifbh.ifch_bdr_btw_4, ifbh.ifch_bdr_btw_5 });
            Assert.Equal(subtotalen == 0 ? 0m : 500m, ifbh.ifch_bdr_gdr_5);

            // Both order lines become rules numbered 1 and 2 under the new ifbh_num, including the
            // zero-priced line that has no order number.
            var regels = logic.MaakNieuweBoekingsvoorstelRegel(1, ifbh.ifbh_num, factuur);
            Assert.Equal(new[] { 1, 2 }, regels.Select(r => r.ifbr_num));
            Assert.All(regels, r => Assert.Equal(ifbh.ifbh_num, r.ifbh_num));
        }

        [Fact]
        public void OpenPosten_AlleenOpenVanCrediteurEnDebiteur()
        {
            // Single requires exactly one open item, for relation 1002 on the creditor side and
            // relation 1001 on the debtor side.
            var popc = new PopcLogic(token, url).OpenPostenVanRelatie(1, 1002).Single();
            var popd = new PopdLogic(token, url).OpenPostenVanRelatie(1, 1001).Single();

            Assert.Equal(("I24-0012", "24301"), (popc.popc_boekstuk, popc.inkooporders));
            Assert.Equal(("V24-0031", "24101"), (popd.popd_boekstuk, popd.verkooporders));
        }
    }
}
