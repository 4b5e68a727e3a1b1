// Stand-in for the VSTO runtime: the base of the add-in, started and stopped by the host.
using System;
using System.ComponentModel;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Outlook
{
    public class OutlookAddInBase : Component
    {
        /// <summary>Set by the host before Start().</summary>
        public Microsoft.Office.Interop.Outlook.Application Application { get; set; }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        /// <summary>Where the add-in wires its Startup and Shutdown handlers.</summary>
        protected virtual void InternalStartup()
        {
        }

        protected virtual IRibbonExtension[] CreateRibbonObjects() => new IRibbonExtension[0];

        /// <summary>The ribbons the add-in adds; the host shows them.</summary>
        public IRibbonExtension[] GetRibbonObjects() => CreateRibbonObjects();

        public void Start()
        {
            InternalStartup();
            Startup?.Invoke(this, EventArgs.Empty);
        }

        public void Stop() => Shutdown?.Invoke(this, EventArgs.Empty);
    }
}
