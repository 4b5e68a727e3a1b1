// Stand-in for the VSTO runtime: the base of a form region; the host raises its events.
using System;
using System.Windows.Forms;

namespace Microsoft.Office.Tools.Outlook
{
    public class FormRegionBase : UserControl
    {
        protected FormRegionBase(Factory factory, Microsoft.Office.Interop.Outlook.FormRegion formRegion)
        {
            OutlookFormRegion = formRegion;
        }

        public Microsoft.Office.Interop.Outlook.FormRegion OutlookFormRegion { get; }

        /// <summary>The item (mail) the region is shown for.</summary>
        public object OutlookItem => OutlookFormRegion.Item;

        public event EventHandler FormRegionShowing;

        public event EventHandler FormRegionClosed;

        /// <summary>Called by the host when it shows the region.</summary>
        public void RaiseFormRegionShowing() => FormRegionShowing?.Invoke(this, EventArgs.Empty);

        /// <summary>Called by the host when it closes the region.</summary>
        public void RaiseFormRegionClosed() => FormRegionClosed?.Invoke(this, EventArgs.Empty);
    }
}
