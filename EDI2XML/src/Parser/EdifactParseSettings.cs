namespace EDI2XML.Parser
{
    /// <summary>
    /// Service string advice (UNA). A new instance holds the UN/EDIFACT defaults, as set by "UNA:+.? '".
    /// </summary>
    public class EdifactParseSettings
    {
        public char ComponentDataElementSeparator { get; set; } = ':';
        public char SegmentTagDataElementSeparator { get; set; } = '+';
        public char DecimalNotification { get; set; } = '.';
        public char ReleaseCharacter { get; set; } = '?';
        public char SegmentTerminator { get; set; } = '\'';
    }
}
