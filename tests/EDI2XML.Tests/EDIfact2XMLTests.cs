/*
 * Tests EDIfact2XML by writing EDIFACT text to a temporary file, converting it and reading back
 * the EdiXML tree or the XML string. Convert returns the converter so that later assertions, or a
 * second conversion on the same instance, can use it. The checks cover the root and its header
 * elements, the nesting of segment groups, the rewriting of decimal commas, and the exceptions
 * raised for an unknown release, an unplaceable segment and a missing message header.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using EDI2XML;
using Xunit;

namespace EDI2XML.Tests
{
    public class EDIfact2XMLTests
    {
        /// <summary>
        /// The finally block deletes the temporary file even when ConvertToXML throws, so failing
        /// cases leave nothing behind. Passing an existing converter runs a second conversion on
        /// that same instance.
        /// </summary>
        private static EDIfact2XML Convert(string edi, EDIfact2XML converter = null)
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, edi);
                converter = converter ?? new EDIfact2XML();
                converter.ConvertToXML(path);
                return converter;
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData("96A")]
        [InlineData("98B")]
        public void ConvertToXML_OrdersNestsGroupsAndRewritesDecimals(string release)
        {
            // The UNA string makes ',' the decimal mark and '?' the release character. "ABC?+1" is
            // therefore the literal value "ABC+1" and not two fields. Both releases must give the
            // same tree.
            var converter = Convert("UNA:+,? '\r\n" +
                "UNB+UNOC:3+5412345000013:14+5400000000001:14+240101:1200+17'\r\n" +
                "UNH+1+ORDERS:D:" + release + ":UN'BGM+220+PO123+9'DTM+137:20240101:102'" +
                "NAD+BY+5412345000013::9'CTA+PD+:J. Jansen'COM+0123456789:TE'NAD+SU+5400000000001::9'" +
                "LIN+1++4000862141404:EN'PIA+1+ABC?+1:SA'IMD+F++:::Bout, M8'QTY+21:12,50'PRI+AAA:2,5'" +
                "LIN+2++4000862141411:EN'QTY+21:3'UNS+S'CNT+2:2'UNT+17+1'UNZ+1+17'");

            XElement root = converter.EdiXML.Root;
            Assert.Equal("UNH", root.Name.LocalName);
            Assert.Equal("ORDERS", (string)root.Element("_0065"));
            // The UNB envelope and the UNT/UNZ trailers are not in the tree. The UNH header
            // components come first, then the top-level segments in file order. CTA, COM, PIA,
            // IMD, QTY and PRI sit inside their group's first segment.
            Assert.Equal(new[] { "_0062", "_0065", "_0052", "_0054", "_0051", "BGM", "DTM", "NAD", "NAD", "LIN", "LIN", "UNS", "CNT" },
                root.Elements().Select(e => e.Name.LocalName));

            // Empty components add no element; the CTA group sits in the NAD group.
            XElement buyer = root.Element("NAD");
            Assert.Equal(new[] { "_3035", "_3039", "_3055", "CTA" }, buyer.Elements().Select(e => e.Name.LocalName));
            Assert.Equal("J. Jansen", (string)buyer.Element("CTA").Element("_3412"));
            // COM nests one level deeper, under CTA, not directly under NAD.
            Assert.Equal("0123456789", (string)buyer.Element("CTA").Element("COM").Element("_3148"));

            XElement line = root.Element("LIN");
            Assert.Equal(new[] { "_1082", "_7140", "_7143", "PIA", "IMD", "QTY", "PRI" }, line.Elements().Select(e => e.Name.LocalName));
            Assert.Equal("ABC+1", (string)line.Element("PIA").Element("_7140"));
            Assert.Equal("Bout, M8", (string)line.Element("IMD").Element("_7008"));
            // Only the decimal mark changes: "12,50" becomes "12.50" with its trailing zero kept,
            // and "2,5" becomes "2.5".
            Assert.Equal("12.50", (string)line.Element("QTY").Element("_6060"));
            Assert.Equal("2.5", (string)line.Element("PRI").Element("_5118"));

            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", converter.GetXMLString());
        }

        [Fact]
        public void ConvertToXML_MessageWithoutEnvelope()
        {
            // With no UNA and no UNB the message still converts, and UNH is still the root.
            var converter = Convert("UNH+1+ORDERS:D:96A:UN'BGM+220+PO123+9'UNT+3+1'");

            Assert.Equal(new[] { "_0062", "_0065", "_0052", "_0054", "_0051", "BGM" }, converter.EdiXML.Root.Elements().Select(e => e.Name.LocalName));
        }

        [Fact]
        public void ConvertToXML_SecondFileOfUnknownReleaseOnTheSameInstance_Fails()
        {
            // The first conversion uses release 96A. The second conversion on the same instance
            // uses 97A and must fail with the D97A ORDERS message.
            var converter = Convert("UNB+UNOC:3+A+B+240101:1200+1'UNH+1+ORDERS:D:96A:UN'BGM+220+1'UNT+3+1'UNZ+1+1'");

            var ex = Assert.ThrowsAny<Exception>(() => Convert("UNB+UNOC:3+A+B+240101:1200+2'UNH+1+ORDERS:D:97A:UN'BGM+220+2'UNT+3+1'UNZ+1+2'", converter));
            Assert.Contains("Unknown structure of EDI file: D97A ORDERS", ex.Message);
        }

        [Fact]
        public void RecordDefs_CodeListInPlaceOfTheLength()
        {
            // The definition is JSON. Field 1001 has a code list where field 1000 has a length of
            // [35], and the assertion shows that a code list gives Length 0.
            var defs = new Versions.EDISpecs_RecordDefs("{\"BGM\": [[\"C002\", \"C\", [[\"1001\", \"C\", [\"COM\", \"ORD\"], \"AN\"], [\"1000\", \"C\", [35], \"AN\"]]]]}");

            Assert.Equal(new[] { 0, 35 }, defs.EDI_recorddefs.EDItags.Single().Fields.Select(f => f.Length));
        }

        [Theory]
        [InlineData("UNB+UNOC:3+A+B+240101:1200+1'UNH+1+ORDERS:D:97A:UN'BGM+220+1'UNT+3+1'UNZ+1+1'", "Unknown structure of EDI file: D97A ORDERS")]
        [InlineData("UNB+UNOC:3+A+B+240101:1200+1'UNH+1+ORDERS:D:96A:UN'BGM+220+1'XYZ+1'UNT+4+1'UNZ+1+1'", "Cannot determine parent of tag: XYZ")]
        [InlineData("UNB+UNOC:3+A+B+240101:1200+1'BGM+220+1'UNZ+1+1'", "EDI message type/version/release is null")]
        public void ConvertToXML_Fails(string edi, string message)
        {
            // There are three cases: release 97A has no structure, segment XYZ has no place in the
            // ORDERS structure, and without UNH there is no type, version or release.
            var ex = Assert.ThrowsAny<Exception>(() => Convert(edi));
            Assert.Contains(message, ex.Message);
        }
    }
}
