/*
 * Describes one component in the record definitions: CategoryId places it in its data element by
 * position, counting from 1, and DataType "N" marks it as numeric.
 */
using System;

namespace EDI2XML.Models
{
    public class EDISpecs_FieldModel
    {
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string CategoryMandatoryOrConditional { get; set; }
        public string FieldName { get; set; }
        public string MandatoryOrConditional { get; set; }
        public int Length { get; set; }
        public String DataType { get; set; }
    }
}
