/*
 * Checks the two text extraction paths of PdfConverter against PDFs built in memory with PdfPig.
 * PdfToText reads a path or a stream, lays words out in fixed character columns by their x
 * position, writes lines top to bottom and adds a form feed after each page that has text. A PDF
 * without any text gives null. PdfToText_OLD runs pdftotext.exe from a Resources folder under the
 * directory given to the constructor. The tests check that it leaves an existing .txt untouched,
 * passes a flood of warning lines to a callback without blocking and reports a missing executable
 * as FileNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PdfUtility;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace PdfUtility.Tests
{
    public class PdfConverterTests
    {
        // Op een A4 (595 punten breed, 158 kolommen) is één kolom 595 / 158 punten.
        private const double Kolom = 595.0 / 158;

        /// <summary>
        /// Expected text of one page. "Artikel" starts at column 10 and is padded to column 100,
        /// where "Prijs" starts (10 + 90). "Schroef" starts at column 20 and is padded to column 80
        /// for "Moer" (20 + 60). Each line ends in CRLF.
        /// </summary>
        private static readonly string Pagina =
            new string(' ', 10) + "Artikel".PadRight(90) + "Prijs\r\n" +
            new string(' ', 20) + "Schroef".PadRight(60) + "Moer\r\n";

        /// <summary>
        /// Een A4-PDF met per pagina, als die tekst heeft, twee regels met elk twee woorden op vaste kolommen;
        /// de onderste regel wordt eerst geschreven.
        /// </summary>
        private static byte[] MaakPdf(params bool[] paginaMetTekst)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (bool metTekst in paginaMetTekst)
            {
                var page = builder.AddPage(PageSize.A4);
                if (metTekst)
                {
                    // The lower line (y 700) is written before the upper one (y 800), so the
                    // expected order shows that lines are sorted by height, not by drawing order.
                    // An x of 20 × Kolom, about 75.3 points, maps back to column 20.
                    page.AddText("Schroef", 10, new PdfPoint(20 * Kolom, 700), font);
                    page.AddText("Moer", 10, new PdfPoint(80 * Kolom, 700), font);
                    page.AddText("Artikel", 10, new PdfPoint(10 * Kolom, 800), font);
                    page.AddText("Prijs", 10, new PdfPoint(100 * Kolom, 800), font);
                }
            }
            return builder.Build();
        }

        [Fact]
        public void PdfToText_RegelsVanBovenNaarOnderInKolommenEnFormFeedPerPaginaMetTekst()
        {
            string pad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            // The pages are with text, without text and with text. The blank middle page adds no
            // form feed, so the result holds two page texts and two \f.
            byte[] pdf = MaakPdf(true, false, true);
            File.WriteAllBytes(pad, pdf);
            var converter = new PdfConverter(null);
            try
            {
                Assert.Equal(Pagina + "\f" + Pagina + "\f", converter.PdfToText(pad));
            }
            finally
            {
                File.Delete(pad);
            }
            // The same converter instance is reused for a stream, which has to give text identical
            // to the file path.
            Assert.Equal(Pagina + "\f" + Pagina + "\f", converter.PdfToText(new MemoryStream(pdf)));
            // A single blank page has no text at all, so the result is null and not an empty
            // string.
            Assert.Null(converter.PdfToText(new MemoryStream(MaakPdf(false))));
        }

        [Fact]
        public void PdfToText_OLD_LeestTekstVanHetProgrammaEnLaatBestaandeTxtStaan()
        {
            string naam = Guid.NewGuid().ToString();
            string pad = Path.Combine(Path.GetTempPath(), naam + ".pdf");
            // A .txt with the PDF's base name already exists. The assertions show that it is not
            // overwritten and that no name with an _1 suffix is created.
            string bezet = Path.Combine(Path.GetTempPath(), naam + ".txt");
            File.WriteAllBytes(pad, MaakPdf(true));
            File.WriteAllText(bezet, "bezet");
            try
            {
                string tekst = new PdfConverter(AppDomain.CurrentDomain.BaseDirectory).PdfToText_OLD(pad);

                Assert.Matches(@"Artikel +Prijs", tekst);
                Assert.Equal("bezet", File.ReadAllText(bezet));
                Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), naam + "_1.txt")));
            }
            finally
            {
                File.Delete(pad);
                File.Delete(bezet);
            }
        }

        [Fact]
        public void PdfToText_OLD_BeschadigdePdfMetVeelWaarschuwingen()
        {
            // Elke onbekende operator op de pagina geeft een regel op stderr, samen meer dan een pipe vasthoudt.
            string inhoud = "BT /F1 12 Tf 72 712 Td (Hallo) Tj ET" + string.Concat(Enumerable.Repeat(" xx", 5000));
            string pad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            // A minimal PDF written by hand: catalog, page tree, one A4 page with Helvetica, and a
            // content stream whose Length comes from the string. It has no xref table.
            File.WriteAllText(pad, "%PDF-1.4\n1 0 obj<</Type/Catalog/Pages 2 0 R>>endobj\n2 0 obj<</Type/Pages/Kids[3 0 R]/Count 1>>endobj\n" +
                "3 0 obj<</Type/Page/Parent 2 0 R/MediaBox[0 0 595 842]/Contents 4 0 R/Resources<</Font<</F1<</Type/Font/Subtype/Type1/BaseFont/Helvetica>>>>>>>>endobj\n" +
                "4 0 obj<</Length " + inhoud.Length + ">>stream\n" + inhoud + "\nendstream endobj\ntrailer<</Root 1 0 R>>\n%%EOF\n");
            var fouten = new List<string>();
            try
            {
                // Running on a task with a bounded wait turns a hang into a failed assertion
                // instead of a stuck test run. fouten.Add receives each reported error line.
                var taak = Task.Run(() => new PdfConverter(AppDomain.CurrentDomain.BaseDirectory).PdfToText_OLD(pad, null, fouten.Add));

                Assert.True(taak.Wait(TimeSpan.FromSeconds(60)));
                Assert.Contains("Hallo", taak.Result);
                // The check reads the second collected line, so at least two lines must arrive.
                Assert.Contains("Unknown operator 'xx'", fouten[1]);
            }
            finally
            {
                File.Delete(pad);
            }
        }

        [Fact]
        public void PdfToText_OLD_ZonderProgrammaGeeftFileNotFound()
        {
            string map = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

            // The folder is a random path that does not exist. x.pdf does not exist either, yet
            // FileName names the executable, so the executable is checked first.
            var ex = Assert.Throws<FileNotFoundException>(() => new PdfConverter(map).PdfToText_OLD("x.pdf"));

            // The expected path joins the folder with Resources\pdftotext.exe, written with a
            // backslash.
            Assert.Equal(Path.Combine(map, @"Resources\pdftotext.exe"), ex.FileName);
        }
    }
}
