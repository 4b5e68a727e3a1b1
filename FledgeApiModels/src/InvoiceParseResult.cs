/*
 * Carries parsed invoice data: header values in InvoiceParseResult plus lists of tax subtotals and
 * purchase order lines. Every number and date is nullable, so a value absent from the source stays
 * null instead of reading as zero.
 */
using System;
using System.Collections.Generic;

namespace FledgeApiModels
{
    public class InvoiceTaxSubtotal
    {
        public decimal? TaxableAmount;
        public decimal? TaxAmount;
        /// <summary>
        /// The subtotal keeps its own currencyID, and nothing checks it against the one on
        /// InvoiceParseResult.
        /// </summary>
        public string currencyID;
        public string TaxID;
        public decimal? TaxPercent;
    }

    
    public class PurchaseOrderLine
    {
        public string PurchaseOrderNumber { get; set; }

        public int? PurchaseOrderLineNumber { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? Price { get; set; }

        public string SupplierDescription { get; set; }

        public int? SupplierLineNumber { get; set; }
    }

    public class InvoiceParseResult
    {
        public string InvoiceNumber;
        public decimal? InvoiceAmount;
        public string currencyID;
        public DateTime? InvoiceDate;
        public DateTime? InvoiceDueDate; 
        public decimal? TotalTaxAmount;
        public string TotalTaxCurrency;
        /// <summary>
        /// Both lists start empty on each new instance, so adding needs no null check, though as
        /// public fields they can still be set to null. Nothing checks that the subtotals add up to
        /// TotalTaxAmount.
        /// </summary>
        public List<InvoiceTaxSubtotal> TaxSubtotals = new List<InvoiceTaxSubtotal>();
        public List<PurchaseOrderLine> PurchaseOrderLines = new List<PurchaseOrderLine>(); 
    }

}
