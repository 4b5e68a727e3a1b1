/*
 * Lets the user drop files on a grid, build a list of link targets (the current relation or an
 * item picked in toonPrelGerelateerdeItems), and then register every file against every target
 * through DocuLogic.KoppelDocument. On load, a background worker waits for the add-in's
 * initialisation flag. Its completion handler then either shows the error panel or fills the
 * administration and category combo boxes from the add-in's lists, restoring the choices saved in
 * Properties.Settings. The saved administration and the bound relation are pushed into
 * toonPrelGerelateerdeItems, whose chosen item can be copied into the target list.
 * bindingSourceDocu and bindingSourceDisplayableKdoc are the shared state: their ListChanged
 * handlers enable the link button only while both hold rows, and the link handler clears both once
 * every pair has succeeded.
 */
using OutlookConnect.Common;
using OutlookConnect2.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using WebApiClient.Logic.Documents;
using OutlookConnect2.UserControls;
using FledgeApiModels.Documents;
using WebApiClient.Logic.Relatie;
using MRG.Controls.UI;
using OutlookConnect2.Properties;
using FledgeApiModels.Sys;

namespace OutlookConnect2.Forms
{
    public partial class FormKoppelBestanden : Form
    {
        /// <summary>
        /// Copy of the list box's DisplayMember as set by the designer, taken once in the
        /// constructor.
        /// </summary>
        string listBoxKoppelingen_DisplayMember;
        // File/target pairs already registered, so pressing link again after a failed pair
        // registers only the pairs that are still open.
        readonly HashSet<Tuple<Docu, DisplayableKdoc>> gekoppeldeParen = new HashSet<Tuple<Docu, DisplayableKdoc>>();
        public FormKoppelBestanden()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because only then does the list box carry the
            // designer's DisplayMember.
            this.listBoxKoppelingen_DisplayMember = this.listBoxKoppelingen.DisplayMember;
        }


        /// <summary>
        /// Restarts the add-in first when it recorded initialisation errors more than 60 seconds
        /// ago. For example, errors recorded 90 seconds before the form opens cause a shutdown and
        /// startup; errors recorded 45 seconds before leave it as is. In both cases the form's own
        /// initialisation then runs on the worker.
        /// </summary>
        private void FormKoppelBestanden_Load(object sender, EventArgs e)
        {
            Logger.Log("FormKoppelBestanden showing...");
            if (Globals.ThisAddIn.initialisatieFouten != null && Globals.ThisAddIn.initialisatieFouten.Count > 0 && Globals.ThisAddIn.initialisatieMoment != null)
            {
                // The cast cannot fail here, because the condition above has already checked
                // initialisatieMoment for null.
                double secondsDeactive = (DateTime.Now - (DateTime)Globals.ThisAddIn.initialisatieMoment).TotalSeconds;
                if(secondsDeactive > 60.0)
                {
                    //reinitialize add-in, if not active for more than 60 seconds.
                    Logger.Log("Al meer dan 60 seconden non-actief, probeer herinitialisatie...");
                    Globals.ThisAddIn.ThisAddIn_Shutdown(sender, e);
                    Globals.ThisAddIn.ThisAddIn_Startup(sender, e);
                }
            }
            // The wait for initialisation happens on the worker, so the form can appear before the
            // add-in is ready.
            this.backgroundWorkerInitialisatie.RunWorkerAsync();
        }

        #region Initialisatie

        /// <summary>
        /// Runs on a worker thread, so every control change is queued on the UI thread through
        /// BeginInvoke, SetLinkLabelText or ZoekAnimatie. While the add-in is not ready, the form
        /// is disabled, the relation labels are blanked and the search animation shows until the
        /// ready flag turns true.
        /// </summary>
        private void backgroundWorkerInitialisatie_DoWork(object sender, DoWorkEventArgs e)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.panelConfigured.Enabled = true;
                this.panelConfigured.Visible = true;
            }));

            // Compared with false rather than negated: a null flag skips this wait and is handled
            // by the null check further down.
            if (Globals.ThisAddIn.initialisatieGereed == false)
            {
                ZoekAnimatie(true);

                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.Enabled = false;
                    this.labelRelatieNummer.Text = "";
                    this.labelRelatieNaam.Text = "";
                    this.labelRelatiePlaats.Text = "";
                    this.labelRelatieTelefoon.Text = "";
                    this.labelLoading.Visible = false;
                }));

                SetLinkLabelText(linkLabelInfo, "Bezig met initialiseren...");
                //Wacht tot de initialisatie klaar is...
                while (Globals.ThisAddIn.initialisatieGereed != true)
                {
                    // Polls every 200 ms. The loop ends only when the flag is exactly true, so a
                    // flag that becomes null also keeps it waiting.
                    System.Threading.Thread.Sleep(200);
                }
                SetLinkLabelText(linkLabelInfo, "");
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.Enabled = true;
                }));


                ZoekAnimatie(false);
            }
            // A null error list or a null ready flag means the add-in has no initialisation state,
            // so its startup is run again from this worker thread.
            if (Globals.ThisAddIn.initialisatieFouten == null || Globals.ThisAddIn.initialisatieGereed == null)
            {
                //Add-in is niet (meer) geïnitialiseerd, nu nogmaals proberen!
                Globals.ThisAddIn.ThisAddIn_Startup(sender,e);
            }
        }

        /// <summary>
        /// Runs after DoWork has returned, on the thread that started the worker, so controls are
        /// set directly. Any initialisation error hides the configured panel and shows the error
        /// panel with the add-in's message. Otherwise the add-in's lists are bound, the saved
        /// administration and category are restored, and the relation panel is reset to its empty
        /// state.
        /// </summary>
        private void backgroundWorkerInitialisatie_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (Globals.ThisAddIn.initialisatieFouten.Count > 0)
            {
                this.panelConfigured.Visible = false;
                this.panelConfigured.Enabled = false;
                SetLinkLabelText(this.linkLabelFoutmelding, "De Fledge Outlook add-in is op non-actief gezet. Probeer Outlook te herstarten" + Environment.NewLine + Environment.NewLine + "Foutmelding: " + Globals.ThisAddIn.foutmelding);
                this.panelError.Visible = true;
            }
            else
            {
                ///Toon de info en initialiseer eventuele documentcategorisering mee.
                SetLinkLabelText(this.linkLabelInfo, Globals.ThisAddIn.infomelding);
                this.panelError.Visible = false;
                // Pushes the currently bound relation into the labels again. The false argument
                // tells the source that the list schema has not changed.
                this.bindingSourceKoppelRelatie.ResetBindings(false);
                this.bindingSourceAdministratie.DataSource = Globals.ThisAddIn.administraties;
                // Mono zet de selectie van de combobox niet gelijk met de positie van de nieuwe lijst.
                this.comboBoxAdministraties.SelectedIndex = this.bindingSourceAdministratie.Position;
                // A saved number of 0 counts as nothing saved. Only a saved number that exists in
                // the list is selected. In the other two cases, the commit handler is called by
                // hand and stores whatever entry the combo box now shows. For example, a saved 5
                // with a list holding only 1 and 2 stores the entry at the binding position.
                if (Properties.Settings.Default.admi_num != 0)
                {
                    if(Globals.ThisAddIn.administraties.Exists(admi => admi.admi_num == Properties.Settings.Default.admi_num))
                    {
                        // Setting SelectedValue in code does not raise SelectionChangeCommitted,
                        // so the related items are reloaded explicitly.
                        this.comboBoxAdministraties.SelectedValue = Properties.Settings.Default.admi_num;
                        RefreshPrelGerelateerdeItems();
                    }
                    else
                    {
                        // Null event arguments are enough, because the handler reads only the
                        // sender.
                        comboBoxAdministraties_SelectionChangeCommitted(this.comboBoxAdministraties,null);
                    }
                }
                else
                {
                    comboBoxAdministraties_SelectionChangeCommitted(this.comboBoxAdministraties, null);
                }
               

                // Binds the add-in's category list directly, replacing the designer's
                // bindingSourceDcat as the data source.
                this.comboBoxCategorie.DataSource = Globals.ThisAddIn.documentCategorieen;
                // The saved code is restored only when it is not blank, not "0", and matches
                // exactly one category. Otherwise the commit handler stores the category the combo
                // box now shows.
                if (Properties.Settings.Default.dcat_code != "" && Properties.Settings.Default.dcat_code != "0" && Globals.ThisAddIn.documentCategorieen.Count(p => p.dcat_code == Properties.Settings.Default.dcat_code) == 1)
                {
                    this.comboBoxCategorie.SelectedValue = Properties.Settings.Default.dcat_code;
                }
                else
                {
                    comboBoxCategorie_SelectionChangeCommitted(this.comboBoxCategorie, null);
                }
                // The form always starts with no relation bound, whatever the worker or earlier
                // searches left behind.
                GeenRelatieGevonden();

                
                
            }
        }



        #endregion

        #region Helpers

        /// <summary>
        /// Always queued with BeginInvoke, so it works from the worker and the UI thread alike, but
        /// the text is applied after the call returns. Links are rebuilt from the text by
        /// OutlookHelper.CreateLinksForLinkLabelText, and the LinkClicked handlers below pass each
        /// link's LinkData to Process.Start.
        /// </summary>
        private void SetLinkLabelText(LinkLabel linkLabel, string text)
        {
            this.BeginInvoke(new MethodInvoker(() =>
            {
                linkLabel.Text = text;
                // A LinkLabel starts with one link spanning its whole text, so existing links are
                // removed before the new ones are added.
                linkLabel.Links.Clear();
                List<LinkLabel.Link> links = Helpers.OutlookHelper.CreateLinksForLinkLabelText(text);
                foreach (LinkLabel.Link link in links)
                {
                    linkLabel.Links.Add(link);
                }
            }));
        }

        /// <summary>
        /// Off the UI thread it reposts itself and returns at once, so the change appears later. On
        /// the UI thread it switches the label and the circle's activity and visibility together.
        /// </summary>
        private void ZoekAnimatie(bool start)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.ZoekAnimatie(start);
                }));
                return;
            }
            this.labelLoading.Visible = start;
            this.loadingCircleRelatieZoeken.Active = start;
            this.loadingCircleRelatieZoeken.Visible = start;
        }

        #endregion

        #region Administraties
        /// <summary>
        /// Shows the number padded to three digits, two spaces, then the name. For example,
        /// admi_num 7 with name Demo shows as "007  Demo"; a number with more digits is shown in
        /// full.
        /// </summary>
        private void comboBoxAdministraties_Format(object sender, ListControlConvertEventArgs e)
        {
            Admi admi = (Admi)e.ListItem;
            e.Value = String.Format("{0:000}", admi.admi_num) + "  " + admi.admi_naam;
        }
        /// <summary>
        /// Raised for user choices and for the direct calls made during initialisation. Stores the
        /// selected admi_num in the user settings, cast straight to int, saves the settings at
        /// once, and reloads the related items for that administration.
        /// </summary>
        private void comboBoxAdministraties_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            OutlookConnect2.Properties.Settings.Default.admi_num = (int)cb.SelectedValue;
            OutlookConnect2.Properties.Settings.Default.Save();
            this.RefreshPrelGerelateerdeItems();
        }
        #endregion

        #region Categorie
        private void comboBoxCategorie_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            // SelectedValue is null when nothing is selected, for example with an empty category
            // list, and ToString then throws.
            OutlookConnect2.Properties.Settings.Default.dcat_code = cb.SelectedValue.ToString();
            OutlookConnect2.Properties.Settings.Default.Save();
        }

        #endregion
        /// <summary>
        /// The add button mirrors whether the control currently offers a KoppelTarget.
        /// </summary>
        private void toonPrelGerelateerdeItems_koppelobjectchanged(object sender, EventArgs e)
        {
            this.buttonKoppelGerelateerd.Enabled = (toonPrelGerelateerdeItems.KoppelTarget != null);
        }
        /// <summary>
        /// Looks up the Admi by the number saved in the settings, not by the combo box's own
        /// selection, and hands it to the control together with the bound relation before Reload.
        /// The cast matches the List&lt;Admi&gt; assigned in RunWorkerCompleted. When no number
        /// matches, SourceAdmi becomes null.
        /// </summary>
        private void RefreshPrelGerelateerdeItems()
        {
            if(this.bindingSourceAdministratie.DataSource != null)
            {
                this.toonPrelGerelateerdeItems.SourceAdmi = ((List<Admi>)this.bindingSourceAdministratie.DataSource).FirstOrDefault(a => a.admi_num == Properties.Settings.Default.admi_num);
                // Current is the single Prel bound to the source: either a relation that was found
                // or the empty one set by GeenRelatieGevonden.
                this.toonPrelGerelateerdeItems.SourcePrel = (FledgeApiModels.Relatie.Prel)this.bindingSourceKoppelRelatie.Current;
                this.toonPrelGerelateerdeItems.Reload();
            }
            else
            {
                Logger.Log("RefreshPrelGerelateerdeItems: bindingSourceAdministratie.DataSource was null");
            }
        }


        /// <summary>
        /// With a null relation, the previous binding stays and only the add-relation button is
        /// disabled. A non-null relation gets the OK picture, is bound to the labels, and reloads
        /// the related items.
        /// </summary>
        private void BindRelatie(FledgeApiModels.Relatie.Prel prel)
        {
            ZoekAnimatie(false);
            if (prel != null)
            {
                this.pictureBoxRelatie.Visible = true;
                this.pictureBoxRelatie.Image = Properties.Resources.RelatieOk;
                this.bindingSourceKoppelRelatie.DataSource = prel;
                this.bindingSourceKoppelRelatie.ResetBindings(false);

                RefreshPrelGerelateerdeItems(); //Moment van Binding verschilt nogal, refresh dit dus hier ook nog maar even..
            }
            this.buttonKoppelRelatie.Enabled = (prel != null);
        }
        /// <summary>
        /// Binds a new empty Prel so Current stays non-null for the handlers that read it. The
        /// labels are overwritten only after ResetBindings, so the prompt replaces the empty bound
        /// values instead of being replaced by them.
        /// </summary>
        private void GeenRelatieGevonden()
        {
            this.buttonKoppelRelatie.Enabled = false;
            this.bindingSourceKoppelRelatie.DataSource = new FledgeApiModels.Relatie.Prel();
            this.bindingSourceKoppelRelatie.ResetBindings(false);
            ZoekAnimatie(false);
            this.pictureBoxRelatie.Visible = true;
            this.pictureBoxRelatie.Image = Properties.Resources.RelatieNo;
            this.labelRelatieNummer.Text = "";
            this.labelRelatieNaam.Text = "Selecteer een relatie." + Environment.NewLine + "Zonder relatie worden voorraad-" + Environment.NewLine + "productieorders getoond.";
            this.labelRelatiePlaats.Text = "";
            this.labelRelatieTelefoon.Text = "";
            RefreshPrelGerelateerdeItems();
        }
        private void buttonKoppelGerelateerd_Click(object sender, EventArgs e)
        {
            if(this.toonPrelGerelateerdeItems.KoppelTarget != null)
            {
                // Setting DataSource to a type makes BindingSource create a BindingList of that
                // type, which is what this cast relies on.
                BindingList<DisplayableKdoc> bl = (BindingList<DisplayableKdoc>)this.bindingSourceDisplayableKdoc.List;
                Helper.AddToListIfUnique(bl, Helper.BufferCopy<DisplayableKdoc>(this.toonPrelGerelateerdeItems.KoppelTarget));
            }
        }

        private void listBoxKoppelingen_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes only the selected target. Its ListChanged handler then updates the
            // warning label and the link button.
            if (e.KeyCode == Keys.Delete && this.listBoxKoppelingen.SelectedItems.Count > 0)
            {
                this.bindingSourceDisplayableKdoc.Remove(this.listBoxKoppelingen.SelectedItem);
            }
        }

        private void buttonKoppelRelatie_Click(object sender, EventArgs e)
        {
            if (this.bindingSourceKoppelRelatie.Current != null)
            {
                FledgeApiModels.Relatie.Prel prel = (FledgeApiModels.Relatie.Prel)this.bindingSourceKoppelRelatie.Current;

                // A relation number of 0 is not added. The target records table "prel" with
                // admi_num 0.
                if (prel.prel_num != 0)
                {
                    BindingList<DisplayableKdoc> bl = (BindingList<DisplayableKdoc>)this.bindingSourceDisplayableKdoc.List;
                    Helper.AddToListIfUnique(bl, new DisplayableKdoc()
                    {
                        admi_num = 0,
                        kdoc_gerelateerde_tabel = "prel",
                        kdoc_inum_1 = prel.prel_num //Alleen de relatienummer is nodig om te koppelen in Fledge.
                    }); 
                }
            }
        }

        /// <summary>
        /// When the typed text finds nothing, its last character is removed and the caret moves to
        /// the end. That assignment raises TextChanged again, so characters keep dropping until
        /// something matches or the box is empty. For example, "abcx" with no hits becomes "abc",
        /// which stays if it matches.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            this.toonPrelGerelateerdeItems.FilterString = this.textBoxSearch.Text;
            int count = toonPrelGerelateerdeItems.Search();
            if (count == 0 && this.textBoxSearch.Text.Length > 0)
            {
                this.textBoxSearch.Text = Helper.SafeSubstring(this.textBoxSearch.Text, 0, this.textBoxSearch.Text.Length - 1);
                //Cursor naar einde textbox!
                this.textBoxSearch.SelectionStart = this.textBoxSearch.Text.Length;
                this.textBoxSearch.SelectionLength = 0; //Deselect on right side
            }
        }

        private void toonPrelGerelateerdeItems_tabchanged(object sender, EventArgs e)
        {
            // Detaching the handler while clearing keeps the empty text from starting a search on
            // the newly shown tab.
            this.textBoxSearch.TextChanged -= textBoxSearch_TextChanged;
            this.textBoxSearch.Text = "";
            this.textBoxSearch.TextChanged += textBoxSearch_TextChanged;
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            //instellingen
            Forms.FormConfiguratie form = new Forms.FormConfiguratie(Globals.ThisAddIn.emailAccountIsBrateNex);
            // Only a Retry result reruns initialisation. RunWorkerAsync throws if the worker is
            // still busy.
            if (DialogResult.Retry == form.ShowDialog())
            {
                this.backgroundWorkerInitialisatie.RunWorkerAsync();
            }
        }

        private void buttonZoekRelatie_Click(object sender, EventArgs e)
        {
            Forms.FormZoekRelatie form = new FormZoekRelatie();
            form.ShowDialog();
            // A chosen relation is bound. Closing with Abort resets to no relation, and any other
            // close keeps the current relation.
            if(form.SelectedPrel != null)
            {
                BindRelatie(form.SelectedPrel);
            }
            else if(form.DialogResult == DialogResult.Abort)
            {
                GeenRelatieGevonden();
            }
        }

        private void linkLabelInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData is expected to be a string and is opened through the shell by
            // Process.Start.
            System.Diagnostics.Process.Start((string)e.Link.LinkData);
        }

        private void linkLabelFoutmelding_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start((string)e.Link.LinkData);
        }

        private void dataGridViewBestanden_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect. Anything else keeps the default None, so the
            // drop is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Each dropped path becomes a Docu holding the file name and the full path in
        /// docu_rapport; the grid shows both and the link step sends both. Dropping the same file
        /// twice adds two rows.
        /// </summary>
        private void dataGridViewBestanden_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string path in files)
            {
                Docu docu = new Docu();
                docu.docu_bestandsnaam = Path.GetFileName(path);
                docu.docu_rapport = path;
                this.bindingSourceDocu.Add(docu);
            }
        }

        /// <summary>
        /// Calls KoppelDocument for each file and target pair with the saved category, making a new
        /// DocuLogic per call with a freshly fetched access token. Any exception, including the
        /// blank category check, leaves the loops, is logged and is shown in FormSendError. For
        /// example, two files and three targets make six calls; if the fourth fails, the next press
        /// makes only the remaining three.
        /// </summary>
        private void buttonKoppelBijlagen_Click(object sender, EventArgs e)
        {
            List<Exception> errors = new List<Exception>();
            DisplayableKdoc docResult = null;
            try
            {
                if (String.IsNullOrWhiteSpace(Properties.Settings.Default.dcat_code))
                {
                    throw new ArgumentException("Kan documentcategorie niet vinden.", "dcat_code");
                }
                foreach (Docu docu in this.bindingSourceDocu)
                {
                    ///Voor het koppelen van een document, moeten alle omschrijfendata geset zijn dus EERST docu zetten!
                    foreach (DisplayableKdoc doc in this.bindingSourceDisplayableKdoc)
                    {
                        // Tuple.Create builds a new pair each time, so the lookup depends on the
                        // tuple's equality, which compares the two components with Equals.
                        if (gekoppeldeParen.Contains(Tuple.Create(docu, doc)))
                            continue;
                        // The same target object is reused for every file, so its description
                        // fields are overwritten by each file in turn before the call.
                        doc.docu_oms_1 = docu.docu_oms_1;
                        doc.docu_oms_2 = docu.docu_oms_2;
                        doc.docu_oms_3 = docu.docu_oms_3;
                        doc.docu_memo = docu.docu_memo;
                        DocuLogic logic = new DocuLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                        docResult = Helper.BufferCopy<DisplayableKdoc>(logic.KoppelDocument(doc, docu.docu_bestandsnaam, docu.docu_rapport, Properties.Settings.Default.dcat_code));
                        // A docu_num of 0 counts as failure. The throw skips the remaining pairs
                        // and the clearing below, so both lists keep all their rows; the pairs
                        // registered before it are remembered and skipped on the next press.
                        if (docResult.docu_num == 0)
                            throw new ArgumentException("Geen documentnr ontvangen bij het koppelen.", "docu_num");
                        gekoppeldeParen.Add(Tuple.Create(docu, doc));

                        // The messages show the returned document number and the returned copy's
                        // Omschrijving, not the values entered in the list.
                        String infomeldingLine1 = String.Format("Document {0} is aangemaakt in Fledge.", docResult.docu_num);
                        String infomeldingLine2 = String.Format("Deze is gekoppeld aan {0}", docResult.Omschrijving);
                        Logger.Log(infomeldingLine1 + " " + infomeldingLine2);
                        Helpers.OutlookHelper.ToonMelding(null, false, infomeldingLine1, infomeldingLine2);
                    }
                }
                // Reached only when every pair has succeeded. Clearing both lists fires their
                // ListChanged handlers, which disable the link button again.
                bindingSourceDocu.Clear();
                bindingSourceDisplayableKdoc.Clear();
            }
            catch (Exception ex)
            {
                Logger.Log("Fout bij koppelen van nieuwe mail: " + ex.Message);
                errors.Add(ex);
            }

            if (errors.Count > 0)
            {
                FormSendError form = new FormSendError(errors);
                form.Show();
            }
        }

        private void bindingSourceDocu_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.UpdateButtonKoppelBijlagen();
        }
        private void UpdateButtonKoppelBijlagen()
        {
            // Linking needs at least one file and at least one target. For example, three files
            // and no target keep the button disabled.
            this.buttonKoppelBijlagen.Enabled = (this.bindingSourceDocu.Count > 0 && this.bindingSourceDisplayableKdoc.Count > 0);
        }
        private void dataGridViewBestanden_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the icon column is changed: its image comes from the row's full path, and a
            // null result keeps the cell's default value.
            if (dataGridViewBestanden.Columns[e.ColumnIndex].Name == FileIconDataGridViewImageColumn.Name)
            {
                DataGridViewRow row = dataGridViewBestanden.Rows[e.RowIndex];
                System.Drawing.Bitmap result = Helper.IconUtil.GetIcon(row.Cells[docurapportDataGridViewTextBoxColumn.Name].Value.ToString());
                if (result != null)
                {
                    e.Value = result;
                }
            }
        }


        private void bindingSourceDisplayableKdoc_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The not-linked warning is visible exactly when the target list is empty.
            this.labelNietGekoppeld.Visible = (this.bindingSourceDisplayableKdoc.Count == 0);
            this.UpdateButtonKoppelBijlagen();
        }

        private void buttonMeerInfo_Click(object sender, EventArgs e)
        {
            // Opens the error form only when initialisation errors exist; otherwise the click does
            // nothing.
            if(Globals.ThisAddIn.initialisatieFouten != null && Globals.ThisAddIn.initialisatieFouten.Count() > 0)
            {
                FormSendError form = new FormSendError(Globals.ThisAddIn.initialisatieFouten);
                form.Show();
            }
        }

        private void buttonConfiguratie_Click(object sender, EventArgs e)
        {
            //instellingen
            Forms.FormConfiguratie form = new Forms.FormConfiguratie(Globals.ThisAddIn.emailAccountIsBrateNex);
            // Same flow as the settings button on the configured panel, reached here from the
            // error panel.
            if (DialogResult.Retry == form.ShowDialog())
            {
                this.backgroundWorkerInitialisatie.RunWorkerAsync();
            }
        }

        private void listBoxKoppelingen_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint returns NoMatches for a double-click below the last item.
            int index = this.listBoxKoppelingen.IndexFromPoint(e.Location);
            // Double-click removes a target, as the Delete key does, whether files were added or not.
            if (index != ListBox.NoMatches && this.bindingSourceDisplayableKdoc.Count > 0)
            {
                if (this.listBoxKoppelingen.SelectedItems.Count > 0)
                {
                    DisplayableKdoc kdoc = this.listBoxKoppelingen.SelectedItem as DisplayableKdoc;
                    this.bindingSourceDisplayableKdoc.Remove(kdoc);
                }
            }
        }

        private void toonPrelGerelateerdeItems_celldoubleclicked(object sender, EventArgs e)
        {
            // A double-click acts as the add button, but only while that button is enabled, which
            // requires a target to exist.
            if(this.toonPrelGerelateerdeItems.SelectedPOCO != null && this.buttonKoppelGerelateerd.Enabled)
            {
                buttonKoppelGerelateerd_Click(sender, e);
            }
        }
    }
}
