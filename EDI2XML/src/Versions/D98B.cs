/*
 * Turns a JSON object of record definitions into an EDISpecs_RecordModel, where each top-level key
 * becomes a tag and its array entries become field models. ParseRecordDefs runs once from the
 * constructor and walks every tag's entries, skipping BOTSID. Two shape checks decide whether an
 * entry is a plain field or a category holding nested fields, and CreateEDIFieldDefFromJArray
 * builds the field in both cases. An entry that matches neither shape stops parsing with an
 * EvaluateException. The D98B subclass supplies the JSON as the UTF-8 text of an embedded
 * resource.
 */
using EDI2XML.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace EDI2XML.Versions
{
    public class EDISpecs_RecordDefs
    {
        /// <summary>
        /// Filled by the constructor with one tag per top-level JSON key, in the order the JSON
        /// object enumerates them.
        /// </summary>
        public EDISpecs_RecordModel EDI_recorddefs;
        #region Constructor
        public EDISpecs_RecordDefs(string jsonRecordDefs)
        {
            this.ParseRecordDefs(jsonRecordDefs);
        }
        #endregion Constructor

        #region Methods
        private void ParseRecordDefs(string jsonRecordDefs)
        {
            JObject recorddefs = JObject.Parse(jsonRecordDefs);

            EDI_recorddefs = new EDISpecs_RecordModel();
            EDI_recorddefs.EDItags = new List<EDISpecs_TagModel>();

            foreach (KeyValuePair<String, JToken> recorddef in recorddefs)
            {
                EDISpecs_TagModel EDItag = new EDISpecs_TagModel();
                EDItag.TagName = recorddef.Key;
                EDItag.Fields = new List<EDISpecs_FieldModel>();

                // Counts the non-BOTSID entries of one tag starting at 1, so all fields produced
                // by one entry share that number as CategoryId; for entries BOTSID, A, B, entry A
                // gets 1 and B gets 2.
                int fieldIdCounter = 0;
                // The explicit cast throws if a tag's value is not a JSON array.
                JArray recordFields = (JArray)recorddef.Value;
                foreach (JToken eachField in recordFields)
                {   // Z.B.:
                    // [1] => "BOTSID"
                    // [2] => 'M'
                    // [3] => '3'
                    // [4] => 'AN'

                    JArray eachfield_arr = (JArray)eachField;
                    // Checked before the counter moves, so BOTSID never consumes an id.
                    if ((string)eachfield_arr[0] == "BOTSID") continue;

                    // If we have a field, increase fieldIdCounter
                    fieldIdCounter++;

                    // The field shape is tested first, but a category has three elements and a
                    // field four, so the two checks can never both match.
                    if ( JArrayIsEDIFieldDef( eachfield_arr ) )
                    {
                        EDISpecs_FieldModel EDIField = this.CreateEDIFieldDefFromJArray(eachfield_arr);
                        EDIField.CategoryId = fieldIdCounter;
                        EDItag.Fields.Add(EDIField);
                    }
                    else if ( JArrayIsEDICategoryDef( eachfield_arr ) )
                    {
                        // Array ( 0 => STRING, 1 => STRING, 2 => ARRAY )
                        foreach ( JToken categoryField in (JArray)eachfield_arr[2] )
                        {
                            JArray categoryField_arr = (JArray)categoryField;

                            // Nested entries that are not field-shaped are skipped without error,
                            // unlike top-level entries, which throw.
                            if (JArrayIsEDIFieldDef(categoryField_arr))
                            {
                                EDISpecs_FieldModel EDIField = this.CreateEDIFieldDefFromJArray(categoryField_arr);
                                EDIField.CategoryId = fieldIdCounter;
                                // Name and flag come from the enclosing category entry, so every
                                // field inside one category carries the same values and the same
                                // CategoryId.
                                EDIField.CategoryName =               (string)eachfield_arr[0];
                                EDIField.CategoryMandatoryOrConditional = (string)eachfield_arr[1];
                                EDItag.Fields.Add(EDIField);
                            }
                        }

                    } else
                    {
                        // If this gets throw, it indicates that we saw an unknown content of a tag BGM.
                        // Then we must extend JArrayIsEDICategoryDef or CreateEDIFieldDefFromJArray or whatsoever.
                        throw new EvaluateException("Unknown content of tag '" + recorddef.Key + "': " + eachfield_arr.ToString());
                    }

                }

                EDI_recorddefs.EDItags.Add(EDItag);
            }
        }

        /// <summary>
        /// True only for exactly three elements typed string, string, array; the array holds the
        /// category's nested field entries.
        /// </summary>
        private bool JArrayIsEDICategoryDef(JArray arrElement)
        {
            if (arrElement.Count == 3 &&
               arrElement[0].Type == JTokenType.String &&
               arrElement[1].Type == JTokenType.String &&
               arrElement[2].Type == JTokenType.Array)
            {
                return true;
            } else
            {
                return false;
            }
        }

        /// <summary>
        /// Expects an entry that passed JArrayIsEDIFieldDef: index 0 is the name, 1 the
        /// mandatory/conditional flag, 2 the length and 3 the data type.
        /// </summary>
        private EDISpecs_FieldModel CreateEDIFieldDefFromJArray( JArray arrElement )
        {
            EDISpecs_FieldModel EDIField = new EDISpecs_FieldModel();
            EDIField.FieldName = (string)arrElement[0];
            EDIField.MandatoryOrConditional = (string)arrElement[1];
            // Length may be an integer or an array whose first element, when an integer, is taken
            // as the length. Any other type, such as an array of codes, gives 0.
            if (arrElement[2].Type == JTokenType.Integer)
            {
                EDIField.Length = (int)arrElement[2];
            }
            else if (arrElement[2].Type == JTokenType.Array && ((JArray)arrElement[2]).First?.Type == JTokenType.Integer)
            {
                EDIField.Length = (int)((JArray)arrElement[2])[0];
            }
            else
            {
                EDIField.Length = 0;
            }
            EDIField.DataType = (string)arrElement[3];

            return EDIField;
        }

        /// <summary>
        /// Accepts only four-element entries typed string, string, integer or array, string; a
        /// float length, a missing data type or a fifth element makes it return false.
        /// </summary>
        private bool JArrayIsEDIFieldDef( JArray arrElement )
        {
            bool lengthIsInteger = (arrElement.Count == 4 &&
               arrElement[0].Type == JTokenType.String &&
               arrElement[1].Type == JTokenType.String &&
               arrElement[2].Type == JTokenType.Integer &&
               arrElement[3].Type == JTokenType.String);
            /*
             * Fix for 
             * ```
             * {"BGM",
             *   {"C106", 
             *     ["C", 
             *       ["1001", "C", ["COM", "ORD", "OSN", "ZZZ"], "AN"], 
             *       ["1000", "C", 0, "AN"]
             *   ]
             * }
             * ```
             * In ParseRecordDefs, it considers ["1001", "C", ["COM", "ORD", "OSN", "ZZZ"], "AN"].
             * This is the case when "2" Json element is an array in the definition above.
             */
            bool lengthIsArray = (arrElement.Count == 4 &&
               arrElement[0].Type == JTokenType.String &&
               arrElement[1].Type == JTokenType.String &&
               arrElement[2].Type == JTokenType.Array &&
               arrElement[3].Type == JTokenType.String);

            if (lengthIsInteger || lengthIsArray)
            {
                return true;
            } else
            {
                return false;
            }
        }
        #endregion Methods
    }

    [Obsolete]
    public class EDISpecs_RecordDefs_D98B : EDISpecs_RecordDefs
    {
        #region Constructor
        /// <summary>
        /// Decodes the resource bytes as UTF-8, so the base constructor parses the full definition
        /// set when this object is created.
        /// </summary>
        public EDISpecs_RecordDefs_D98B() : base((Encoding.UTF8.GetString(EDI2XML.Properties.Resources.EDI_RecordDefs_D98B)))
        {
        }
        #endregion Constructor
    }
}
