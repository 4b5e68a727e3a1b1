/*
 * Lets the user search relations by typing and pick one as the dialog result. Each text change
 * restarts a timer, and when it fires the term goes to a background worker that queries the web
 * API with the active-only flag. The returned list is bound to the grid through the binding
 * source. Selecting the current row stores it in SelectedPrel and closes with OK.
 */
using FledgeApiModels.Relatie;
using OutlookConnect.Common;
using OutlookConnect2.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace OutlookConnect2.Forms
{
    public partial class FormZoekRelatie : Form
    {
        /// <summary>
        /// Set only when Selecteren finds a current row; otherwise it stays null.
        /// </summary>
        public Prel SelectedPrel { get; private set; }

        /// <summary>
        /// Holds the textbox's designer text, so a term equal to it counts as empty.
        /// </summary>
        private string placeholderTextboxZoek;
        /// <summary>
        /// Copied from the checkbox on the UI thread and read by DoWork on the worker thread.
        /// </summary>
        private bool alleenActieveRelaties;

        public FormZoekRelatie()
        {
            InitializeComponent();
        }

        private void FormZoekRelatie_Load(object sender, EventArgs e)
        {
            placeholderTextboxZoek = textBoxZoek.Text;
            OutlookHelper.SetPlaceholderText(textBoxZoek, placeholderTextboxZoek);

            checkBoxActieveRelaties.Checked = true;

            alleenActieveRelaties = checkBoxActieveRelaties.Checked;
        }

        private void buttonSelecteren_Click(object sender, EventArgs e)
        {

            // With no current row, a mouse click ends the dialog with Abort. Enter or a grid
            // double-click goes through PerformClick without MouseEventArgs and shows a message
            // instead.
            if (bindingSourcePrel.Current != null)
            {
                SelectedPrel = (Prel)bindingSourcePrel.Current;

                DialogResult = DialogResult.OK;

                Close();
            }
            else
                if (e is MouseEventArgs)
            {
                DialogResult = DialogResult.Abort;

                Close();
            }
            else
            {
                MessageBox.Show("Selecteer een relatie", "Geen relatie geselecteerd", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void buttonAnnuleren_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each change restarts the 600 ms timer, so typing five letters quickly yields one search
        /// after the last letter.
        /// </summary>
        private void textBoxZoek_TextChanged(object sender, EventArgs e)
        {
            timerZoek.Stop();
            timerZoek.Start();
        }

        private void timerZoek_Tick(object sender, EventArgs e)
        {
            timerZoek.Stop();

            StartBackgroundWorkerRelatie();
        }

        /// <summary>
        /// Shows or hides the spinner, posting to the UI thread when called from another thread.
        /// </summary>
        private void ZoekAnimatie(bool start)
        {
            if (InvokeRequired)
            {
                MethodInvoker d = () =>
                {
                    loadingCircleZoek.Active = start;
                    loadingCircleZoek.Visible = start;
                };

                BeginInvoke(d);
            }
            else
            {
                loadingCircleZoek.Active = start;
                loadingCircleZoek.Visible = start;
            }
        }

        /// <summary>
        /// Pumps messages until any running search ends, since RunWorkerAsync on a busy worker
        /// throws.
        /// </summary>
        private void StartBackgroundWorkerRelatie()
        {
            while (backgroundWorkerRelatie.IsBusy)
            {
                Application.DoEvents();
            }

            String zoekterm = textBoxZoek.Text;
            // An empty or placeholder term starts no search and leaves the grid and the animation
            // as they were.
            if (zoekterm == placeholderTextboxZoek)
                zoekterm = string.Empty;

            if (!String.IsNullOrEmpty(zoekterm) && !backgroundWorkerRelatie.IsBusy)
            {
                ZoekAnimatie(true);

                backgroundWorkerRelatie.RunWorkerAsync(zoekterm);
            }
        }

        private void backgroundWorkerRelatie_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            if (worker != null)
            {
                while (true)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    // Builds a new client for each search, using the add-in's current access token
                    // and API URL.
                    var relatieLogic = new WebApiClient.Logic.Relatie.RelatieLogic(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL);
                    e.Result = relatieLogic.ZoekRelaties(e.Argument.ToString(), alleenActieveRelaties);

                    break;
                }
            }
        }

        private void backgroundWorkerRelatie_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A cancelled run leaves the grid unchanged; a failed search is logged and shows no
            // relations.
            if (!e.Cancelled)
            {
                List<Prel> relatieLijst = null;
                if (e.Error == null)
                    relatieLijst = e.Result as List<Prel>;
                else
                    Logger.LogError(e.Error);

                if (InvokeRequired)
                {
                    MethodInvoker d = () =>
                    {
                        UpdateRelatieDatagrid(relatieLijst);
                    };

                    BeginInvoke(d);
                }
                else
                {
                    UpdateRelatieDatagrid(relatieLijst);
                }

                ZoekAnimatie(false);
            }
        }

        private void UpdateRelatieDatagrid(List<Prel> relatieLijst)
        {
            // A null list, as after an error, clears the grid.
            if (relatieLijst == null)
                relatieLijst = new List<Prel>();

            // At most 1000 rows are bound: a search returning 2500 relations shows the first 1000.
            bindingSourcePrel.DataSource = new SortableBindingList<Prel>(relatieLijst.Take(1000));
            bindingSourcePrel.ResetBindings(false);

            dataGridViewRelaties.AutoResizeColumns();
        }

        private void dataGridViewRelaties_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Sends a double-click through the Selecteren handler, so it selects the current row.
            AcceptButton.PerformClick();
        }

        private void checkBoxActieveRelaties_CheckedChanged(object sender, EventArgs e)
        {
            alleenActieveRelaties = checkBoxActieveRelaties.Checked;

            // Reuses the timer path, so the search reruns under the new filter after 600 ms.
            textBoxZoek_TextChanged(sender, null);
        }
    }
}
