/*
 * Turns a PDF into plain text that roughly keeps the page layout, by one of two routes. The older
 * route runs an external pdftotext.exe from the installation folder, writes its output to a temp
 * file, reads it back and deletes the file. The newer route opens the document with PdfPig and
 * sends both public overloads into one shared conversion. That conversion gives each text line a
 * row 8 points tall and a character column on a fixed grid. It merges rows that sit nearly on top
 * of each other, then joins the rows with CRLF and ends each page with a form feed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.PageSegmenter;
using UglyToad.PdfPig.DocumentLayoutAnalysis.ReadingOrderDetector;
using UglyToad.PdfPig.DocumentLayoutAnalysis.WordExtractor;

namespace PdfUtility
{
   public class PdfConverter
   {
      /// <summary>
      /// Installation root, read only by the external-tool route to find Resources\pdftotext.exe.
      /// </summary>
      private string PathToDeployedInstallation;

      public PdfConverter(string pathToDeployedInstallation)
      {
         PathToDeployedInstallation = pathToDeployedInstallation;
      }

      /// <summary>
      /// Runs pdftotext with UTF-8 encoding and table layout, and passes any non-blank stdout or
      /// stderr to the optional callbacks. It returns the text of the generated file, or null when
      /// the tool wrote no file.
      /// </summary>
      public string PdfToText_OLD(string pathToPDF, Action<string> methodLogStdOut = null, Action<string> methodLogStdError = null)
      {
         string text = null;
         string pathToPdfToText = Path.Combine(PathToDeployedInstallation, @"Resources\pdftotext.exe");
         if (!File.Exists(pathToPdfToText))
         {
            throw new FileNotFoundException(String.Format("Kan pdftotext niet vinden op deze locatie: {0}", pathToPdfToText), pathToPdfToText);
         }
         string tmpDir = Path.GetTempPath();
         int count = 1;
         // Probes for a free temp name, so an existing "name.txt" leads to "name_1.txt", then
         // "name_2.txt", and so on; the tool never overwrites a file it does not own.
         string pathToOutputFile = Path.Combine(tmpDir, Path.GetFileNameWithoutExtension(pathToPDF) + ".txt");
         while (File.Exists(pathToOutputFile))
         {
            pathToOutputFile = Path.Combine(tmpDir, Path.GetFileNameWithoutExtension(pathToPDF) + "_" + count + ".txt");
            count++;
         }

         ProcessStartInfo processInfo = new ProcessStartInfo(pathToPdfToText, String.Format(@"-enc UTF-8 -table ""{0}"" ""{1}""", pathToPDF, pathToOutputFile));
         processInfo.RedirectStandardOutput = true;
         processInfo.RedirectStandardError = true;
         processInfo.UseShellExecute = false;
         processInfo.CreateNoWindow = true;
         using (Process p = new Process())
         {
            p.StartInfo = processInfo;
            p.Start();
            // Both outputs are read while the tool runs, so a full pipe buffer never blocks it
            // before it exits.
            Task<string> stdOutTask = p.StandardOutput.ReadToEndAsync();
            Task<string> stdErrorTask = p.StandardError.ReadToEndAsync();
            p.WaitForExit();

            string stdOut = stdOutTask.Result;
            if (!string.IsNullOrWhiteSpace(stdOut) && methodLogStdOut != null)
            {
               methodLogStdOut("PDF to text output:");
               methodLogStdOut(stdOut);
            }
            string stdError = stdErrorTask.Result;
            if (!string.IsNullOrWhiteSpace(stdError) && methodLogStdError != null)
            {
               methodLogStdError("PDF to text error:");
               methodLogStdError(stdError);
            }
         }

         // The temp file is deleted right after it is read, so only a missing file gives a null
         // result.
         if (File.Exists(pathToOutputFile))
         {
            text = File.ReadAllText(pathToOutputFile);
            File.Delete(pathToOutputFile);
         }

         return text;
      }

      public string PdfToText(string pathToPDF)
      {
         // The document is disposed once the text string is built, so nothing returned keeps the
         // file open.
         using (var document = PdfDocument.Open(pathToPDF))
         {
            return PdfDocumentToText(document);
         }
      }

      public string PdfToText(Stream stream)
      {
         using (var document = PdfDocument.Open(stream))
         {
            return PdfDocumentToText(document);
         }
      }

      private string PdfDocumentToText(PdfDocument document)
      {
         // Stays null, not empty, unless at least one page produces rows.
         string text = null;

         if (document == null)
         {
            return text;
         }

         string[] punctuation = new string[] { ".", "," };
         string[] cannotStartWord = new string[] { ")", "]", "!", "?", ";", ":" };
         string[] cannotEndWord = new string[] { "(", "[" };

         var nearestOptions = new NearestNeighbourWordExtractor.NearestNeighbourWordExtractorOptions()
         {
            FilterPivot = (pivot) => !string.IsNullOrWhiteSpace(pivot.Value) && !punctuation.Contains(pivot.Value),
            Filter = (pivot, candidate) =>
            {
               if (string.IsNullOrWhiteSpace(candidate.Value)) return false;
               if (cannotEndWord.Contains(candidate.Value)) return false;
               if (cannotStartWord.Contains(pivot.Value)) return false;
               return true;
            }
         };
         var nearestExtractor = new NearestNeighbourWordExtractor(nearestOptions);

         foreach (var page in document.GetPages())
         {
            // All three maps are keyed by row number, which is the distance from the top of the
            // page divided by 8 points and rounded.
            Dictionary<int, string> lines = new Dictionary<int, string>();
            var decimalLineNumbersPerLineNumber = new Dictionary<int, List<double>>();
            Dictionary<int, double> averageHeightForLinePos = new Dictionary<int, double>();

            // Sets the width of the column grid: portrait pages get 158 character columns and
            // landscape pages 223, so one column is the page width divided by this count.
            int NumberOfCharactersPerLine = page.Height >= page.Width ? 158 : 223;

            var words = page.GetWords(NearestNeighbourWordExtractor.Instance);

            // Splits the words into blocks with a minimum width of 4, and the rendering-order
            // detector then orders the blocks; a later line in that order overwrites the cells of
            // an earlier one where they overlap.
            var pageSegmenter = new RecursiveXYCut(new RecursiveXYCut.RecursiveXYCutOptions() { MinimumWidth = 4 });
            var textBlocks = pageSegmenter.GetBlocks(words);

            var orderedByDefault = RenderingReadingOrderDetector.Instance.Get(textBlocks);

            foreach (var block in orderedByDefault)
            {
               foreach (var line in block.TextLines)
               {
                  // Lines that start past the right edge of the page are left out entirely.
                  if (line.BoundingBox.Left <= page.Width)
                  {
                     // Example: page height 842 and line centroid Y 700 give (842-700)/8 = 17.75,
                     // which rounds to row 18; the unrounded 17.75 is kept for the merge step
                     // further down.
                     var decimalLineNumber = (page.Height - line.BoundingBox.Centroid.Y) / 8;
                     var lineNumber = (int)Math.Round(decimalLineNumber, 0);
                     if (!decimalLineNumbersPerLineNumber.ContainsKey(lineNumber))
                     {
                        decimalLineNumbersPerLineNumber[lineNumber] = new List<double>();
                     }
                     decimalLineNumbersPerLineNumber[lineNumber].Add(decimalLineNumber);
                     // A line is placed word by word, not as one string, if its box is more than
                     // 1.7 times the summed word widths, if it has 2–3 words and is more than 1.3
                     // times, or if it has at most 3 words and one of them is digits followed by
                     // 1–5 letters.
                     bool widelySpacedWords = line.Words.Count >= 2 && line.BoundingBox.Width > 1.7 * line.Words.Sum(w => w.BoundingBox.Width);//doorsluiging <-> periodiek onderhoud
                     bool fewSpacedWords = line.Words.Count >= 2 && line.Words.Count <= 3 && line.BoundingBox.Width > 1.3 * line.Words.Sum(w => w.BoundingBox.Width);//pechverkeer <-> ongeval
                     bool codeWithNumber = line.Words.Count <= 3 && line.Words.Any(w => System.Text.RegularExpressions.Regex.Match(w.Text, @"^-?\d+[a-z]{1,5}$", RegexOptions.IgnoreCase).Success);//K20 80 <-> K0 480 || S20 400 <-> S0 1000
                     if (widelySpacedWords || fewSpacedWords || codeWithNumber)
                     {
                        foreach (var word in line.Words)
                        {
                           string wordText = word.Text;
                           // Dots and commas are removed only for the pattern test; the text that
                           // gets placed comes from word.Text or from the letters.
                           wordText = Regex.Replace(wordText, @"[\.,]", "", RegexOptions.IgnoreCase);
                           // Rebuilds a digits-then-letters word from its letters and adds one
                           // space before the first letter character that sits more than 8.3
                           // points right of the letter before it. Example: "20S" with the S 10
                           // points after the 0 becomes "20 S".
                           if (word.Letters.Count > 2 && System.Text.RegularExpressions.Regex.Match(wordText, @"^\d+[a-z]{1,5}$", RegexOptions.IgnoreCase).Success)
                           {
                              wordText = "";
                              double previousX = word.BoundingBox.Left;
                              bool foundWhitespace = false;
                              for (int i = 0; i < word.Letters.Count; i++)
                              {
                                 if (!foundWhitespace && System.Text.RegularExpressions.Regex.Match(word.Letters[i].Value, @"^[a-z]$", RegexOptions.IgnoreCase).Success && word.Letters[i].Location.X - previousX > 8.3)
                                 {
                                    wordText += " ";
                                    foundWhitespace = true;
                                 }
                                 wordText += word.Letters[i].Value;
                                 previousX = word.Letters[i].Location.X;
                              }
                           }
                           else
                           {
                              wordText = word.Text;
                           }

                           // Example: width 595 over 158 columns is about 3.766 points per column,
                           // so a word at left 100 lands in column round(26.55) = 27.
                           int left = (int)Math.Round(word.BoundingBox.Left / (page.Width / NumberOfCharactersPerLine), 0);
                           double wordPointSize = Math.Abs(word.Letters.Average(l => Math.Abs(l.PointSize)));
                           // Small text is pushed right by 7 divided by its point size. Example:
                           // column 27 at 5 pt gives 189/5.0 = 37.8, which truncates to 37.
                           if (wordPointSize > 0 && wordPointSize <= 6)
                           {
                              left = (int)(left * 7 / wordPointSize);
                           }
                           if (!lines.ContainsKey(lineNumber))
                           {
                              lines[lineNumber] = "";
                           }
                           // Padding guarantees the row is at least left + length long, so Remove
                           // never goes past the end; the new text then overwrites whatever was
                           // already in those cells.
                           if (lines[lineNumber].Length < left + wordText.Length)
                           {
                              lines[lineNumber] = lines[lineNumber].PadRight(left + wordText.Length);
                           }
                           lines[lineNumber] = lines[lineNumber].Remove(left, wordText.Length).Insert(left, wordText);
                        }
                     }
                     else
                     {
                        string lineText = line.Text;
                        lineText = Regex.Replace(lineText, @"[\.,]", "", RegexOptions.IgnoreCase);

                        int left;
                        // A line of digits only is aligned right: its column is the right edge's
                        // column minus the original text length (dots and commas included), and
                        // never less than 0.
                        if (System.Text.RegularExpressions.Regex.Match(lineText, @"^\d+$", RegexOptions.IgnoreCase).Success)
                        {
                           left = (int)Math.Round(line.BoundingBox.Right / (page.Width / NumberOfCharactersPerLine), 0);
                           left -= line.Text.Length;
                           if (left < 0)
                           {
                              left = 0;
                           }
                        }
                        else
                        {
                           left = (int)Math.Round(line.BoundingBox.Left / (page.Width / NumberOfCharactersPerLine), 0);
                        }

                        // Applies the same letter-gap rebuild as for single words, but across all
                        // words of the line, and a space is added at most once per line.
                        if (lineText.Length > 2 && System.Text.RegularExpressions.Regex.Match(lineText, @"^\d+[a-z]{1,5}$", RegexOptions.IgnoreCase).Success)
                        {
                           lineText = "";
                           double previousX = line.BoundingBox.Left;
                           bool foundWhitespace = false;
                           foreach (var word in line.Words)//In sommig bestanden (C1-Meldingsformulier-Infrastructuur.pdf) gaat het fout (grote witruimte buiten woorden) als er geen woorden worden gebruikt
                           {
                              for (int i = 0; i < word.Letters.Count; i++)
                              {
                                 if (!foundWhitespace && System.Text.RegularExpressions.Regex.Match(word.Letters[i].Value, @"^[a-z]$", RegexOptions.IgnoreCase).Success && word.Letters[i].Location.X - previousX > 8.3)
                                 {
                                    lineText += " ";
                                    foundWhitespace = true;
                                 }
                                 lineText += word.Letters[i].Value;
                                 previousX = word.Letters[i].Location.X;
                              }
                           }
                        }
                        else
                        {
                           lineText = line.Text;
                        }

                        // The point size is the average, over the words, of each word's average
                        // letter size; it scales the column the same way as for single words.
                        double linePointSize = Math.Abs(line.Words.Average(w => w.Letters.Average(l => Math.Abs(l.PointSize))));
                        if (linePointSize > 0 && linePointSize <= 6)
                        {
                           left = (int)(left * 7 / linePointSize);
                        }
                        if (!lines.ContainsKey(lineNumber))
                        {
                           lines[lineNumber] = "";
                        }
                        if (lines[lineNumber].Length < left + lineText.Length)
                        {
                           lines[lineNumber] = lines[lineNumber].PadRight(left + lineText.Length);
                        }
                        lines[lineNumber] = lines[lineNumber].Remove(left, lineText.Length).Insert(left, lineText);
                     }
                  }
               }
            }

            // The average of the unrounded positions in a row shows where its text really sits,
            // and this decides whether two adjacent rows should merge.
            foreach (int key in decimalLineNumbersPerLineNumber.Keys)
            {
               averageHeightForLinePos[key] = decimalLineNumbersPerLineNumber[key].Average();
            }
            int prevLine = -1;
            List<int> linesToRemove = new List<int>();
            foreach (int line in lines.Keys.OrderBy(r => r))
            {
               // Rows merge only if the current row's average is less than 0.2 rows below the
               // previous row's. Example: 17.45 and then 17.55 differ by 0.1, so the current row
               // becomes a candidate.
               if (prevLine >= 0 && averageHeightForLinePos[line] - averageHeightForLinePos[prevLine] < 0.2)//Meer dan 0.2 inconsitent bij tabellen
               {
                  bool moveToPreviousLine = true;
                  // Scans the shared columns from right to left. The merge is blocked if both rows
                  // have a character in the same column, or if a word edge in the current row
                  // touches a character of the previous row one column further out.
                  for (int i = Math.Min(lines[line].Length, lines[prevLine].Length), n = i; i-- > 0;)
                  {
                     if (lines[line][i] != ' ' && lines[prevLine][i] != ' ')
                     {
                        moveToPreviousLine = false;//Voorkom dat tekst in het midden van een wit vlak wordt geplaatst
                        break;
                     }
                     else if (i > 0 && lines[line][i - 1] == ' ' && lines[line][i] != ' ' && lines[prevLine][i - 1] != ' ')
                     {
                        moveToPreviousLine = false;//Voorkom dat tekst in het midden van een wit vlak wordt geplaatst
                        break;
                     }
                     else if (i < n - 1 && lines[line][i + 1] == ' ' && lines[line][i] != ' ' && lines[prevLine][i + 1] != ' ')
                     {
                        moveToPreviousLine = false;//Voorkom dat tekst in het midden van een wit vlak wordt geplaatst
                        break;
                     }
                  }
                  // Copies the current row's non-space characters into the previous row, padded to
                  // fit, and empties the current row.
                  if (moveToPreviousLine)
                  {
                     StringBuilder prevValue = new StringBuilder(lines[prevLine].PadRight(lines[line].Length));
                     for (int i = 0, n = lines[line].Length; i < n; i++)
                     {
                        if (lines[line][i] != ' ')
                        {
                           prevValue[i] = lines[line][i];
                        }
                     }
                     lines[prevLine] = prevValue.ToString();
                     lines[line] = "";
                     linesToRemove.Add(line);
                  }
               }
               // The previous row pointer moves on even after a merge, so an emptied row can take
               // in the text of the next close row.
               prevLine = line;
            }
            foreach (int lineNumber in linesToRemove)
            {
               // Only rows that are still empty are removed, since a row emptied by one merge may
               // have been refilled by the next.
               if (lines[lineNumber] == "")
               {
                  lines.Remove(lineNumber);
               }
            }

            string pageText = "";
            // Rows are written in ascending order; missing row numbers produce no blank lines.
            foreach (var line in lines.Keys.OrderBy(r => r))
            {
               pageText += lines[line] + "\r\n";
            }
            if (!string.IsNullOrEmpty(pageText))
            {
               if (text == null)
               {
                  text = "";
               }
               // A form feed ends each page that has text, and pages without rows add nothing.
               text += pageText + "\x0c";//Beter dan "\r\n\r\n\r\n\r\n\r\n", want je kan zien dat het een nieuwe pagina is
            }
         }

         return text;
      }
   }
}
