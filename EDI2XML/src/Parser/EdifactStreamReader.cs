/*
 * Parses EDIFACT text into segments, data elements and components in a single pass, one character
 * at a time. ReadUNA looks at the first nine characters. If they form a UNA header, they set the
 * separators, release character, decimal mark and terminator. Otherwise those characters are
 * queued and replayed before the rest of the stream, and the caller's default settings apply. A
 * two-state machine decides whether a data-element separator ends the segment tag or a data
 * element. Component separators and terminators flush the buffered text through
 * StringBuilderHelper.Cut.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EDI2XML.Parser
{
    /// <summary>
    /// Parser for edifact files
    /// </summary>
    public class EdifactStreamReader
    {
        /// <summary>
        /// Current settings
        /// </summary>
        public EdifactParseSettings Settings { get; private set; }
        
        public EdifactStreamReader()
        {
            this.Settings = new EdifactParseSettings();
        }

        private EdifactParseSettings ReadUNA(StreamReader sr, out Queue<char> charsNeedProcessing)
        {
            EdifactParseSettings settings = null;
            charsNeedProcessing = new Queue<char>();

            // Nine characters is the length of a full UNA header. Positions 3 to 6 and 8 give the
            // component separator, data-element separator, decimal mark, release character and
            // terminator. Position 7 is read but not used.
            char[] unaBuffer = new char["UNA:+.? '".Length];
            int result = sr.ReadBlock(unaBuffer, 0, unaBuffer.Length);
            // All nine characters must be read and must begin with "UNA". A file shorter than nine
            // characters, or one that starts with another tag, falls through.
            if (result == unaBuffer.Length && unaBuffer[0] == 'U' && unaBuffer[1] == 'N' && unaBuffer[2] == 'A')
            {
                settings = new EdifactParseSettings()
                {
                    ComponentDataElementSeparator = unaBuffer[3],
                    SegmentTagDataElementSeparator = unaBuffer[4],
                    DecimalNotification = unaBuffer[5],
                    ReleaseCharacter = unaBuffer[6],
                    SegmentTerminator = unaBuffer[8]
                };
            }
            else
            {
                // not UNA or wrong length
                for (int i = 0; i < result; i++)
                {
                    // The characters already read are kept so that a file starting with, say, UNB
                    // loses none of its text.
                    charsNeedProcessing.Enqueue(unaBuffer[i]);
                }
            }

            return settings;
        }

        /// <summary>
        /// Reads an edifact file from input stream
        /// </summary>
        /// <param name="sr">Input stream</param>
        /// <returns>Parsed message from the input stream</returns>
        public EdifactModel Read(StreamReader sr)
        {
            // The reader's own Settings serve as the default; EDIfact2XML also reads them directly
            // when UNA is null.
            return this.Read(sr, this.Settings);
        }

        /// <summary>
        /// Reads an edifact file from input stream
        /// </summary>
        /// <param name="sr">Input stream</param>
        /// <param name="defaultSettings">Settings to use if there is no UNA segment</param>
        /// <returns>Parsed message from the input stream</returns>
        public EdifactModel Read(StreamReader sr, EdifactParseSettings defaultSettings)
        {
            EdifactModel message = new EdifactModel();
            EdifactSegmentModel segment = new EdifactSegmentModel();
            EdifactDataElement dataElement = new EdifactDataElement();
            bool escape = false;
            ParserState state = ParserState.Tag;
            StringBuilder temporaryString = new StringBuilder();
            Queue<char> charsNeedProcessing;
            // message.UNA stays null when there is no header, which tells callers the defaults
            // were used.
            EdifactParseSettings settings = ReadUNA(sr, out charsNeedProcessing);
            message.UNA = settings;
            if (settings == null)
            {
                settings = defaultSettings;
            }

            int charInt;
            // Queued characters are used first. A dequeued char never converts to -1, so only the
            // stream can end the loop.
            while ((charInt = charsNeedProcessing.Count > 0 ? charsNeedProcessing.Dequeue() : sr.Read()) != -1)
            {
                char c = (char)charInt;
                bool storeCharacter = false;     // only store characters that are not syntax characters

                // The character after a release character is stored literally, even if it is a
                // separator, and the release character itself is never stored; "?+" yields "+".
                if (escape == true)
                {
                    storeCharacter = true;      // store explicit character if last character is release
                    escape = false;
                }
                else if (c == settings.ReleaseCharacter)       // next character should be stored explicit
                {
                    escape = true;
                }
                else if (c == settings.SegmentTagDataElementSeparator)
                {
                    // In Tag state the first separator ends the tag. After that, each separator
                    // closes the current data element with its last component, so "QTY+21:10'"
                    // gives tag QTY and one element holding 21 and 10.
                    switch (state)
                    {
                        case ParserState.Tag:
                            segment.SegmentType = StringBuilderHelper.Cut(temporaryString);
                            state = ParserState.DataElement;        // next data element
                            break;
                        case ParserState.DataElement:
                            dataElement.Components.Add(StringBuilderHelper.Cut(temporaryString));
                            segment.DataElements.Add(dataElement);
                            dataElement = new EdifactDataElement();
                            break;
                    }
                }
                else if (c == settings.ComponentDataElementSeparator)
                {
                    dataElement.Components.Add(StringBuilderHelper.Cut(temporaryString));
                }
                else if (c == settings.SegmentTerminator) // next segment
                {
                    // A terminator reached with no separator since the segment began means the
                    // buffered text is only the tag.
                    if (segment.SegmentType == null)
                    {
                        segment.SegmentType = StringBuilderHelper.Cut(temporaryString);
                    }
                    else
                    {
                        dataElement.Components.Add(StringBuilderHelper.Cut(temporaryString));
                        segment.DataElements.Add(dataElement);
                        dataElement = new EdifactDataElement();
                    }

                    // A segment is added only when its terminator arrives, so text after the last
                    // terminator never becomes a segment.
                    message.Segments.Add(segment);
                    segment = new EdifactSegmentModel();
                    state = ParserState.Tag;                  // next segment
                }
                else if (c == '\n' || c == '\r')        // ignore new lines
                {

                }
                else
                {
                    // Anything else, spaces included, belongs to the current tag or value;
                    // unescaped line breaks are the only characters dropped.
                    storeCharacter = true;
                }

                if (storeCharacter)
                {
                    temporaryString.Append(c);
                }
            }

            return message;
        }

        enum ParserState
        {
            Tag,
            DataElement   // Data element
        }
    }

    /// <summary>
    /// Cut returns the buffered text and empties the buffer, so each tag or component starts from
    /// nothing.
    /// </summary>
    static class StringBuilderHelper
    {
        internal static string Cut(StringBuilder stringBuilder)
        {
            string result = stringBuilder.ToString();
            stringBuilder.Clear();
            return result;
        }
    }
}
