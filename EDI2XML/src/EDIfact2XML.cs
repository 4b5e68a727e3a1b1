/*
 * Converts an EDIFACT file into an XDocument. ConvertToXML first clears the instance fields, then
 * reads the file into a segment list, then takes the message type, version and release from the
 * UNH segment. It then loads the matching structure and record-definition resources, and finally
 * nests one XML element per segment. Each step reads what the previous one left in the fields and
 * throws if that is null, so the steps only work in this order. GetXMLString serialises the result
 * of the last conversion.
 */
using EDI2XML.Models;
using EDI2XML.Parser;
using EDI2XML.Versions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace EDI2XML
{
    public class EDIfact2XML
    {
        #region Properties
        public string EdiFile { get; private set; }
        public XDocument EdiXML { get; private set; }
        public string EDI_message_type { get; private set; }
        public string EDI_message_version { get; private set; }
        public string EDI_message_release { get; private set; }
        /// <summary>
        /// Character the file uses as a decimal mark; every numeric value has it replaced by '.' in
        /// the XML.
        /// </summary>
        public Char EDI_DecimalNotification { get; private set; }

        /// <summary>
        /// Segment list produced by ReadEDI; DetermineEDITypeAndVersion, Convert and BuildXML all
        /// read it.
        /// </summary>
        private EdifactModel preParsedEDI;
        private EDISpecs_Structure EDIstructure;
        private EDISpecs_RecordDefs EDIrecorddefs;
        #endregion

        public EDIfact2XML()
        {
            Initialize(null);
        }

        private void Initialize(string edifile)
        {
            this.EdiFile = edifile;
            this.EdiXML = null;
            this.preParsedEDI = null;
            this.EDI_message_type = null;
            this.EDI_message_version = null;
            this.EDI_message_release = null;
            this.EDIstructure = null;
            this.EDIrecorddefs = null;
            // '.' stays in effect only until ReadEDI overwrites it from the UNA header or from the
            // reader's default settings.
            this.EDI_DecimalNotification = '.';
        }

        public XDocument ConvertToXML(string edifile)
        {
            // Resetting every field means definitions or XML from an earlier call cannot leak into
            // this conversion, even when this run throws part way.
            this.Initialize(edifile);

            this.ReadEDI(this.EdiFile);
            this.DetermineEDITypeAndVersion();
            this.LoadEDIStructureDefinition();
            
            EdiXML = this.Convert();

            return EdiXML;
        }

        public string GetXMLString()
        {
            if (this.EdiXML == null) return null;
            // A plain StringWriter reports UTF-16, which XDocument.Save would write into the
            // declaration; this writer reports UTF-8 so the declaration matches the one built in
            // BuildXML.
            var utf8writer = new StringWriterUtf8();
            EdiXML.Save(utf8writer);
            return utf8writer.ToString();
        }

        private void ReadEDI(string edifile)
        {
            Encoding enc = Encoding.GetEncoding(1252);  // merendeel UN/EDIFACT files nemen dit als standaardencoding aan; NOTA: niet standaard voor UTF-8 en UTF-16
            EdifactStreamReader esr = new EdifactStreamReader();

            using (StreamReader sr = new StreamReader(edifile, enc))
            {
                preParsedEDI = esr.Read(sr);
                // The reader sets UNA only when the file starts with a complete UNA header;
                // otherwise the reader's own default settings supply the decimal mark.
                if (preParsedEDI.UNA != null)
                {
                    this.EDI_DecimalNotification = preParsedEDI.UNA.DecimalNotification;
                }
                else
                {
                    this.EDI_DecimalNotification = esr.Settings.DecimalNotification;
                }
            }
        }


        /// <summary>
        /// The reader consumes a UNA header, so it never appears as a segment; UNH is therefore
        /// either first or follows UNB. For UNH+1+ORDERS:D:96A:UN', DataElements[1] holds ORDERS,
        /// D, 96A and UN, giving type ORDERS, version D and release 96A. With fewer than two
        /// segments, or no UNH in either position, the three fields stay null and
        /// LoadEDIStructureDefinition throws.
        /// </summary>
        private void DetermineEDITypeAndVersion()
        {
            if (preParsedEDI == null)
            {
                throw new Exception("Can't determine EDI type: preparsed EDI data is null");
            }

            if (preParsedEDI.Segments.Count >= 2)
            {
                EdifactSegmentModel segment = null;

                if (preParsedEDI.Segments[0].SegmentType == "UNH")
                {
                    segment = preParsedEDI.Segments[0];
                }
                else if (preParsedEDI.Segments[1].SegmentType == "UNH")
                {
                    segment = preParsedEDI.Segments[1];
                }

                if (segment != null)
                {
                    EDI_message_type = segment.DataElements[1].Components[0];
                    EDI_message_version = segment.DataElements[1].Components[1];
                    EDI_message_release = segment.DataElements[1].Components[2];
                }
            }
        }


        private void LoadEDIStructureDefinition()
        {
            if (this.EDI_message_type == null || this.EDI_message_version == null || this.EDI_message_release == null)
            {
                throw new Exception("Can't load EDI structure: EDI message type/version/release is null");
            }

            string resourceName;
            
            object EDIbytes = null; 

            // Version and release are joined without a separator, so ORDERS D 96A looks up
            // "EDI_Structure_D96A_ORDERS".
            resourceName = "EDI_Structure_" + this.EDI_message_version + this.EDI_message_release + "_" + this.EDI_message_type;
            EDIbytes = EDI2XML.Properties.Resources.ResourceManager.GetObject(resourceName);
            if (EDIbytes != null)
            {
                EDIstructure = new EDISpecs_Structure(Encoding.UTF8.GetString((byte[])EDIbytes));
            }
    
            // Record definitions depend only on version and release, for example
            // "EDI_RecordDefs_D96A", and are shared by every message type of that release.
            resourceName = "EDI_RecordDefs_" + this.EDI_message_version + this.EDI_message_release;
            EDIbytes = EDI2XML.Properties.Resources.ResourceManager.GetObject(resourceName);
            if (EDIbytes != null)
            {
                EDIrecorddefs = new EDISpecs_RecordDefs(Encoding.UTF8.GetString((byte[])EDIbytes));
            }


            // Both lookups run before either check, so a missing structure is reported even when
            // the record definitions are missing too.
            if (EDIstructure == null)
            {
                throw new Exception("Unknown structure of EDI file: " + this.EDI_message_version + this.EDI_message_release + " " + this.EDI_message_type);
            }

            if (EDIrecorddefs == null)
            {
                throw new Exception("Unknown field definition of EDI file: " + this.EDI_message_version + this.EDI_message_release);
            }
        }


        private XDocument Convert()
        {   
            if (preParsedEDI == null || EDIstructure == null || EDIrecorddefs == null)
            {
                throw new Exception("Can't convert: EDI structure or preparsed EDI data is null");
            }

            XDocument doc = null;
            bool structureMatches = false;

            // Only indexes 0 to 2 are tried. Index 0 is skipped when it is UNA or UNB, index 1
            // when it is UNB after UNA. The first index not skipped must hold the structure's root
            // tag; anything else throws, so BuildXML runs at most once.
            for (int i=0; i < 3; i++) 
            {
                // check if first segment is UNA, then start at second
                if (i == 0 && (preParsedEDI.Segments[i].SegmentType == "UNA" || preParsedEDI.Segments[i].SegmentType == "UNB"))
                {
                    continue;
                }
                
                if (i == 1 && preParsedEDI.Segments[0].SegmentType == "UNA" && preParsedEDI.Segments[i].SegmentType == "UNB")
                {
                    continue;
                }

                EdifactSegmentModel startSegment = preParsedEDI.Segments[i];
                // BuildXML stops before this index, so the segment at endAtLine is never
                // converted. With UNB, UNH, …, UNT, UNZ, the index moves from UNZ to UNT, and both
                // UNT and UNZ are left out. If the last segment is not UNZ, only that last segment
                // is dropped.
                int endAtLine = preParsedEDI.Segments.Count -1;

                if (i == 0 || i == 1 || i == 2)
                {
                    if (startSegment.SegmentType == EDIstructure.EDI_structure.ID)
                    {   // check if structure matches
                        structureMatches = true;
                        if (preParsedEDI.Segments[endAtLine].SegmentType == "UNZ")
                        {   // remove end message tag
                            endAtLine--;
                        }
                    }
                }

                // Because this throws, the loop never moves past the first index it does not skip.
                if (!structureMatches) 
                {
                    throw new Exception("EDI file does not match structure of EDIFACT " + this.EDI_message_version + this.EDI_message_release + " " + this.EDI_message_type + ", at tag: " + startSegment.SegmentType);
                }

                if (structureMatches)
                {
                    doc = BuildXML(i, endAtLine);
                    break;
                }
            }

            return doc;
        }


        /// <summary>
        /// The stack mirrors the path of open XML elements as structure nodes. For each segment,
        /// the code searches the LEVEL list of the top node for the segment's tag. If the tag is
        /// not there, it pops the node and moves previousElement up to its parent, then searches
        /// again. Once a node matches, it is pushed and the new element is added under
        /// previousElement. For example, if the root lists BGM and DTM, then after BGM (which has
        /// no LEVEL) a DTM pops BGM, matches under the root and becomes BGM's sibling.
        /// </summary>
        private XDocument BuildXML(int startAtLine, int lastLineBeforeTrailer) 
        {
            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", null));
            Stack<EDISpecs_StructureModel> stack = new Stack<EDISpecs_StructureModel>();
            XElement previousElement = null;

            for (int i = startAtLine; i < lastLineBeforeTrailer; i++) 
            {
                EdifactSegmentModel regel = preParsedEDI.Segments[i];

                XElement currentElement = new XElement(regel.SegmentType);

                EDISpecs_StructureModel peekedModel;
                // Only the first segment reaches this branch. Its tag was already checked against
                // the root ID in Convert, so the root node is pushed unchecked and the element
                // becomes the document root.
                if (stack.Count == 0)
                {
                    peekedModel = null;
                    stack.Push(EDIstructure.EDI_structure);
                }
                else
                {
                    peekedModel = stack.Peek();

                    // zoek waar deze node thuishoort
                    EDISpecs_StructureModel foundModel = null;
                    while (foundModel == null)
                    {
                        // gaat wat in de diepte
                        if (peekedModel == null)
                        {
                            // An empty stack means no ancestor accepts the tag; the check below
                            // then throws.
                            break;
                        }

                        if (peekedModel.LEVEL != null)
                        {
                            foundModel = peekedModel.LEVEL.Where(tag => tag.ID == regel.SegmentType).FirstOrDefault();      
                        }

                        if (foundModel == null)
                        {
                            // niet gevonden, verlaat nested level
                            previousElement = previousElement.Parent;
                            stack.Pop();
                            if (stack.Count == 0)
                                peekedModel = null;
                            else
                                peekedModel = stack.Peek();
                        }
                    }

                    if (foundModel == null)
                        throw new Exception("Cannot determine parent of tag: " + regel.SegmentType);

                    stack.Push(foundModel);
                }

                if (doc.Root == null)
                    doc.Add(currentElement);
                else
                    previousElement.Add(currentElement);
                
                previousElement = currentElement;

                // The first definition whose TagName equals the segment tag is used; a tag with no
                // definition stops the whole conversion.
                EDISpecs_TagModel fieldRecord = EDIrecorddefs.EDI_recorddefs.EDItags.Where(tag => tag.TagName == regel.SegmentType).FirstOrDefault();
                if (fieldRecord == null) 
                {
                    throw new Exception("Unknown tag (no definition found): " + regel.SegmentType);
                }

                for (int field = 0; field < regel.DataElements.Count; field++) 
                {
                    // Data elements are numbered from 1 in the definitions, so position 0 looks up
                    // CategoryId 1. Each component is then taken by its position within that
                    // category's list.
                    List<EDISpecs_FieldModel> datafield = GetDataElementModel(fieldRecord, field + 1);

                    for (int subfield = 0; subfield < regel.DataElements[field].Components.Count; subfield++)
                    {
                        // Empty components produce no XML element, so an omitted value is absent
                        // rather than empty.
                        if (!String.IsNullOrEmpty(regel.DataElements[field].Components[subfield]))
                        {
                            // '#' cannot appear in an XML name, so it becomes '_', and the leading
                            // underscore gives every name a valid first character.
                            var fieldName = "_" + datafield[subfield].FieldName.Replace("#", "_");

                            // moet Nummeriek en niet leeg dan wijzigen?
                            if (datafield[subfield].DataType == "N" && !String.IsNullOrEmpty(regel.DataElements[field].Components[subfield]))     // decimalnotation alleen bij numeriek veld
                            {
                                // With ',' as the decimal mark, a numeric "12,5" becomes "12.5".
                                // The parsed segment is changed in place, not just the XML text.
                                regel.DataElements[field].Components[subfield] = regel.DataElements[field].Components[subfield].Replace(this.EDI_DecimalNotification, '.');
                            }

                            var xField = new XElement(fieldName, regel.DataElements[field].Components[subfield]);
                            currentElement.Add(xField);
                        }
                    }
                }
            }

            return doc;
        }

        /// <summary>
        /// Returns the definitions in their listed order, or an empty list when no field has that
        /// CategoryId.
        /// </summary>
        private List<EDISpecs_FieldModel> GetDataElementModel(EDISpecs_TagModel tagModel, int dataElementId) 
        {
            var resultList = tagModel.Fields.Where(f => f.CategoryId == dataElementId).ToList();
            return resultList;
        }

        public class StringWriterUtf8 : StringWriter
        {
            public StringWriterUtf8(StringBuilder sb) : base(sb) { }
            public StringWriterUtf8() { }
            public override Encoding Encoding => Encoding.UTF8;
        }
    }
}
