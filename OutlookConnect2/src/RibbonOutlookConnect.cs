/*
 * Adds a ribbon tab with two buttons. One opens the file-linking form without blocking. The other
 * opens the settings dialog and, when that dialog closes with Retry, reruns the add-in's
 * initialisation so that changed settings take effect right away.
 */
using Microsoft.Office.Tools.Ribbon;
using OutlookConnect2.Forms;

namespace OutlookConnect2
{
    /// <summary>
    /// Groep "Fledge" op het hoofdvenster, met de opdrachten die niet vanuit een mail geopend worden.
    /// </summary>
    public class RibbonOutlookConnect : RibbonBase
    {
        /// <summary>
        /// Controls are built in code and wired in the constructor. The order matters: buttons go
        /// into the group, the group into the tab, and the tab into the ribbon.
        /// </summary>
        private RibbonTab tabFledge = new RibbonTab() { Label = "Fledge" };
        private RibbonGroup groupFledge = new RibbonGroup() { Label = "Fledge mailkoppeling" };
        private RibbonButton buttonBestandenKoppelen = new RibbonButton() { Label = "Bestanden koppelen", Image = Properties.Resources.koppel_items, ShowImage = true };
        private RibbonButton buttonInstellingen = new RibbonButton() { Label = "Instellingen", Image = Properties.Resources.settings, ShowImage = true };

        public RibbonOutlookConnect()
        {
            this.groupFledge.Items.Add(this.buttonBestandenKoppelen);
            this.groupFledge.Items.Add(this.buttonInstellingen);
            this.tabFledge.Groups.Add(this.groupFledge);
            this.Tabs.Add(this.tabFledge);
            this.buttonBestandenKoppelen.Click += new RibbonControlEventHandler(this.buttonBestandenKoppelen_Click);
            this.buttonInstellingen.Click += new RibbonControlEventHandler(this.buttonInstellingen_Click);
        }

        private void buttonBestandenKoppelen_Click(object sender, RibbonControlEventArgs e)
        {
            // Show rather than ShowDialog, so the main window stays usable while files are being
            // linked.
            new FormKoppelBestanden().Show();
        }

        private void buttonInstellingen_Click(object sender, RibbonControlEventArgs e)
        {
            // The settings form gets the helpdesk-address flag computed during initialisation. A
            // Retry result runs the same Startup handler again, which reloads the token, user and
            // settings under its lock.
            if (new FormConfiguratie(Globals.ThisAddIn.emailAccountIsBrateNex).ShowDialog() == System.Windows.Forms.DialogResult.Retry)
            {
                Globals.ThisAddIn.ThisAddIn_Startup(this, System.EventArgs.Empty);
            }
        }
    }
}
