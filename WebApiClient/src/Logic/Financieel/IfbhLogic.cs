/*
 * Turns a parsed invoice into a booking proposal header for a creditor, then into one proposal
 * line per order line, posting each to the API. The lines method needs an ifbh_num in its path, so
 * the header has to exist before lines are added to it. Any status other than Created throws an
 * HttpException whose message is the API's validation result, not the status name.
 */
using FledgeApiModels;
using FledgeApiModels.Financieel;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace WebApiClient.Logic.Financieel
{
	public class IfbhLogic : BaseLogic
	{
		#region Constructor(s)
		public IfbhLogic(string access_token, string api_BaseUrl)
			: base(access_token, api_BaseUrl)
		{
		}
		#endregion Constructor(s)

		#region Methoden
		public Ifbh MaakNieuwBoekingsvoorstelVoorCrediteur(string sender_email, int admi_num, int pcrd_crd_num, InvoiceParseResult invoiceParseResult)
		{
			// Om een nieuw boekingsvoorstel te maken zijn alleen de administratie en de body nodig.
			string api_PostPath = $"/api/Ifbh/{admi_num}";

			// Note: In de methode MaakNieuweBoekingsvoorstelRegel worden Ifbr's aangemaakt.
			var ifbhDTO = new IfbhDTO();
			// Amounts, currency, dates and the invoice number are copied from the parse result
			// unchanged. The sender address is stored with the header.
			ifbhDTO.admi_num = admi_num;
			ifbhDTO.ifbh_crd_num = pcrd_crd_num;
			ifbhDTO.ifch_bdr_betaal = invoiceParseResult.InvoiceAmount;
			ifbhDTO.ifch_pvlk_kode = invoiceParseResult.currencyID;
			ifbhDTO.ifbh_dat_factuur = invoiceParseResult.InvoiceDate;
			ifbhDTO.ifbh_dat_betaal = invoiceParseResult.InvoiceDueDate;
			ifbhDTO.ifbh_email = sender_email;
			ifbhDTO.ifbh_fac_lev = invoiceParseResult.InvoiceNumber;

			// TaxSubtotals must not be null. Up to five subtotals fill numbered slots 1 to 5 in
			// list order, and any beyond the fifth are not sent. With none, only the invoice's
			// total tax goes into the first tax-amount slot, leaving its base amount and
			// percentage at their defaults. Example: three subtotals fill slots 1 to 3 and leave
			// slots 4 and 5 at their defaults.
			int taxSubTotalCount = invoiceParseResult.TaxSubtotals.Count;
			if (taxSubTotalCount == 0)
			{
				ifbhDTO.ifch_bdr_btw_1 = invoiceParseResult.TotalTaxAmount;
			}

			if (taxSubTotalCount >= 1)
			{
				ifbhDTO.ifch_bdr_gdr_1 = invoiceParseResult.TaxSubtotals[0].TaxableAmount;
				ifbhDTO.ifch_perc_btw_1 = invoiceParseResult.TaxSubtotals[0].TaxPercent;
				ifbhDTO.ifch_bdr_btw_1 = invoiceParseResult.TaxSubtotals[0].TaxAmount;
			}

			if (taxSubTotalCount >= 2)
			{
				ifbhDTO.ifch_bdr_gdr_2 = invoiceParseResult.TaxSubtotals[1].TaxableAmount;
				ifbhDTO.ifch_perc_btw_2 = invoiceParseResult.TaxSubtotals[1].TaxPercent;
				ifbhDTO.ifch_bdr_btw_2 = invoiceParseResult.TaxSubtotals[1].TaxAmount;
			}

			if (taxSubTotalCount >= 3)
			{
				ifbhDTO.ifch_bdr_gdr_3 = invoiceParseResult.TaxSubtotals[2].TaxableAmount;
				ifbhDTO.ifch_perc_btw_3 = invoiceParseResult.TaxSubtotals[2].TaxPercent;
				ifbhDTO.ifch_bdr_btw_3 = invoiceParseResult.TaxSubtotals[2].TaxAmount;
			}

			if (taxSubTotalCount >= 4)
			{
				ifbhDTO.ifch_bdr_gdr_4 = invoiceParseResult.TaxSubtotals[3].TaxableAmount;
				ifbhDTO.ifch_perc_btw_4 = invoiceParseResult.TaxSubtotals[3].TaxPercent;
				ifbhDTO.ifch_bdr_btw_4 = invoiceParseResult.TaxSubtotals[3].TaxAmount;
			}

			if (taxSubTotalCount >= 5)
			{
				ifbhDTO.ifch_bdr_gdr_5 = invoiceParseResult.TaxSubtotals[4].TaxableAmount;
				ifbhDTO.ifch_perc_btw_5 = invoiceParseResult.TaxSubtotals[4].TaxPercent;
				ifbhDTO.ifch_bdr_btw_5 = invoiceParseResult.TaxSubtotals[4].TaxAmount;
			}

			HttpStatusCode httpStatusCode = PostToApi(api_PostPath, ifbhDTO, out Ifbh returnedIfbh, out object validationResult);
			if (httpStatusCode == HttpStatusCode.Created)
			{
				return returnedIfbh;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (validationResult).ToString());
			}
		}

		/// <summary>
		/// Lines are posted one at a time in the invoice's order-line order. The first failure
		/// throws, so lines posted before it stay created on the API but are not returned. An
		/// invoice without order lines makes no calls and gives an empty list.
		/// </summary>
		public List<Ifbr> MaakNieuweBoekingsvoorstelRegel(int admi_num, string ifbh_num, InvoiceParseResult invoiceParseResult)
		{
			string api_PostPath = $"/api/Ifbr/{admi_num}/{ifbh_num}";
			List<Ifbr> returnedIfbrs = new List<Ifbr>();

			// Boekingsvoorstelregels aanmaken bij de API
			foreach (var purchaseOrderLine in invoiceParseResult.PurchaseOrderLines)
			{
				var ifbrDTO = new IfbrDTO();
				ifbrDTO.admi_num = admi_num;
				ifbrDTO.ifbh_num = ifbh_num;
				// Order number and line number link each proposal line to a purchase order line.
				// Quantity and price are the invoiced values.
				ifbrDTO.ifcr_order_num = purchaseOrderLine.PurchaseOrderNumber;
				ifbrDTO.ifcr_order_regel = purchaseOrderLine.PurchaseOrderLineNumber;
				ifbrDTO.ifcr_aantal = purchaseOrderLine.Quantity;
				ifbrDTO.ifcr_prijs_ink_fact = purchaseOrderLine.Price;

				// The supplier's own description and line number are kept alongside the matched
				// order line.
				ifbrDTO.ifbr_oms_lev = purchaseOrderLine.SupplierDescription;
				ifbrDTO.ifbr_regel_lev = purchaseOrderLine.SupplierLineNumber;

				// POST doen
				HttpStatusCode httpStatusCode = PostToApi(api_PostPath, ifbrDTO, out Ifbr returnedIfbr, out object validationResult);
				if (httpStatusCode == HttpStatusCode.Created)
				{
					returnedIfbrs.Add(returnedIfbr);
				}
				else
				{
					throw new System.Web.HttpException((int)httpStatusCode, (validationResult).ToString());
				}
			}

			return returnedIfbrs;
		}
		#endregion Methoden
	}
}
