namespace OutlookConnect2.Helpers
{
    /// <summary>
    /// How an article was recognised on a PDF order line: by the debtor's own code for it
    /// (Dart.dart_part) or by our article code (Dart.part_code).
    /// </summary>
    public enum FoundArticleType
    {
        CustomerArticleCode,
        ArticleCode
    }
}
