using System;
using System.IO;
using EDI2XML;
using PdfUtility;

namespace ConvertFile
{
    /// <summary>
    /// Example: prints the XML of an EDIFACT file (.edi) or the text of a PDF file (.pdf).
    /// With -old the PDF goes through the external tool in &lt;folder&gt;/Resources\pdftotext.exe.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1 && !(args.Length == 3 && args[1] == "-old"))
            {
                Console.Error.WriteLine(@"Usage: ConvertFile.exe <file.edi> | <file.pdf> [-old <folder with Resources\pdftotext.exe>]");
                return 1;
            }

            string bestand = args[0];
            if (Path.GetExtension(bestand).ToLower() == ".edi")
            {
                EDIfact2XML edi = new EDIfact2XML();
                edi.ConvertToXML(bestand);
                Console.WriteLine(edi.GetXMLString());
            }
            else if (args.Length == 3)
            {
                // The installation folder is an absolute path, as in a deployed installation.
                Console.Write(new PdfConverter(Path.GetFullPath(args[2])).PdfToText_OLD(bestand, Console.WriteLine, Console.Error.WriteLine));
            }
            else
            {
                Console.Write(new PdfConverter(null).PdfToText(bestand));
            }
            return 0;
        }
    }
}
