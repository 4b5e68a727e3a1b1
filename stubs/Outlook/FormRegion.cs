// Stand-in for Outlook's object model: the form region the host shows beside a mail.
namespace Microsoft.Office.Interop.Outlook
{
    public class FormRegion
    {
        /// <summary>Where the host shows the region: read window, compose window or reading pane.</summary>
        public OlFormRegionMode FormRegionMode { get; set; }

        public bool Visible { get; set; } = true;

        public bool IsExpanded { get; set; } = true;

        /// <summary>The mail the region is shown for.</summary>
        public object Item { get; set; }
    }
}
