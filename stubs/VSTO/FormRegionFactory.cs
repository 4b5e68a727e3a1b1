// Stand-in for the VSTO runtime: what a form region factory gives the host (manifest, region).
using System;

namespace Microsoft.Office.Tools.Outlook
{
    /// <summary>The add-in's factory object (Globals.Factory); the stand-in needs no members.</summary>
    public class Factory
    {
    }

    public interface IFormRegionFactory
    {
        FormRegionManifest Manifest { get; }

        FormRegionBase CreateFormRegion(Microsoft.Office.Interop.Outlook.FormRegion formRegion);
    }

    public enum FormRegionType
    {
        Adjoining,
        Separate,
        Replacement,
        ReplaceAll
    }

    public class FormRegionManifest
    {
        public string FormRegionName { get; set; }

        public FormRegionType FormRegionType { get; set; }

        /// <summary>Whether the host shows the region when a mail is composed.</summary>
        public bool ShowInspectorCompose { get; set; } = true;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class FormRegionMessageClassAttribute : Attribute
    {
        public const string Note = "IPM.Note";

        public FormRegionMessageClassAttribute(string messageClass)
        {
            MessageClass = messageClass;
        }

        public string MessageClass { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class FormRegionNameAttribute : Attribute
    {
        public FormRegionNameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
