/*
 * Records order lines detected in a PDF by page, line and horizontal position, each with the
 * article type and Dart found there. OrderPDFLinesResult gathers the lines in a ConcurrentBag, so
 * several threads can add at once. The position classes describe a span on a page, carrying a
 * string or decimal value.
 */
using FledgeApiModels.Artikelen;
using System;
using System.Collections.Concurrent;

namespace OutlookConnect2.Helpers
{
    public class OrderPDFLine
    {
        public int Page { get; private set; }

        public int Line { get; private set; }

        public int XPos { get; private set; }

        public FoundArticleType ArticleType { get; private set; }

        public Dart DebtorArticleCode { get; private set; }

        /// <summary>
        /// Date and Quantity stay settable after construction, while the position and the article
        /// are fixed.
        /// </summary>
        public DateTime? Date { get; set; }

        public decimal? Quantity { get; set; }

        public OrderPDFLine(int page, int line, int xPos, FoundArticleType articleType, Dart debtorArticleCode)
        {
            Page = page;
            Line = line;
            XPos = xPos;
            ArticleType = articleType;
            DebtorArticleCode = debtorArticleCode;
        }
    }

    public class OrderPDFLinesResult
    {
        /// <summary>
        /// A ConcurrentBag keeps no insertion order, so readers must sort by Page and Line if order
        /// matters.
        /// </summary>
        public ConcurrentBag<OrderPDFLine> DetectedOrderLines { get; private set; }

        public OrderPDFLinesResult()
        {
            DetectedOrderLines = new ConcurrentBag<OrderPDFLine>();
        }

        public void Add(int page, int line, int xPos, FoundArticleType articleType, Dart debtorArticleCode)
        {
            var orderLine = new OrderPDFLine(page, line, xPos, articleType, debtorArticleCode);
            DetectedOrderLines.Add(orderLine);
        }

        public void Add(OrderPDFLine oPdfLine)
        {
            // A null line is ignored, whereas the five-argument Add always adds.
            if (oPdfLine != null)
            {
                DetectedOrderLines.Add(oPdfLine);
            }
        }
    }

    public class OrderPDFPosition
    {
        public int Page { get; set; }

        public int Line { get; set; }

        public int XPosBegin { get; set; }

        public int XPosEnd { get; set; }
    }

    public class OrderPDFStringValue : OrderPDFPosition
    {
        public string value { get; set; }
    }

    public class OrderPDFDecimalValue : OrderPDFPosition
    {
        public decimal? value { get; set; }
    }

    /// <summary>
    /// Adds no members; it only gives a distinct type.
    /// </summary>
    public class OrderPDFQuantityHeader : OrderPDFStringValue
    {
    }
}
