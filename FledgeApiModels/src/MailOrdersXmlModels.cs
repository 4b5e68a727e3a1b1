/*
 * Holds the result of reading an order as a header with nullable fields plus a list of lines. Both
 * classes use public fields rather than properties. The constructors set the header values to null
 * and OrderLines to an empty list, so a parser can add lines immediately. Each line starts with
 * IsTextLine false and AlreadyCreatedVofrNum 0.
 */
using System;
using System.Collections.Generic;

namespace FledgeApiModels
{
    /// <summary>
    /// eenvoudige gegevens van een bestelling uit een e-mail
    /// die kunnen verwerkt worden in Fledge
    /// </summary>
    public class OrderParseResult
    {
        /// <summary>
        /// These are public fields, not properties. Mappers that only bind properties will not fill
        /// or emit them.
        /// </summary>
        public string OrderNumber;
        public DateTime? OrderDate;
        public DateTime? DeliveryDate;
        public string Reference;
        public string Note;
        public List<OrderLine> OrderLines;

        public OrderParseResult()
        {
            OrderNumber = null;
            OrderDate = null;
            DeliveryDate = null;
            Reference = null;
            Note = null;

            // This is the only member created up front. Callers can call OrderLines.Add without a
            // null check unless they later assign null themselves.
            OrderLines = new List<OrderLine>();
        }
    }

    public class OrderLine
    {
        /// <summary>
        /// LineNumber, Quantity, Price and DeliveryDate are nullable, so "not found" stays null
        /// rather than becoming 0 or a default date.
        /// </summary>
        public int? LineNumber;
        public string ArticleCode;
        /// <summary>
        /// ArticleCodeSuffix is not assigned in the constructor, but as a string field it still
        /// starts null like the others.
        /// </summary>
        public string ArticleCodeSuffix;
        public string CustomerArticleCode;
        public string Reference;
        public decimal? Quantity;
        public decimal? Price;
        public string Description;
        public string Description2;
        public string Description3;
        public string Drawing;
        public string Note;
        public DateTime? DeliveryDate;
        public bool IsTextLine;

        /// <summary>
        /// This is a non-nullable int, so 0 is the value a new line carries until something assigns
        /// another number.
        /// </summary>
        public int AlreadyCreatedVofrNum;

        public OrderLine()
        {
            LineNumber = null;
            ArticleCode = null;
            CustomerArticleCode = null;
            Reference = null;
            Quantity = null;
            Price = null;
            Description = null;
            Description2 = null;
            Description3 = null;
            Drawing = null;
            Note = null;
            DeliveryDate = null;
            IsTextLine = false;

            AlreadyCreatedVofrNum = 0;
        }
    }
}
