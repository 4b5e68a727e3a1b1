/*
 * Pairs a segment tag with the definitions of its components.
 */
using System.Collections.Generic;

namespace EDI2XML.Models
{
    public class EDISpecs_TagModel
    {
        public string TagName { get; set; }
        public List<EDISpecs_FieldModel> Fields { get; set; }
    }
}
