/*
 * Shows a list of exceptions as one read-only text report that the user can copy to the clipboard
 * or close. The constructor builds the whole report once, and the two button handlers only copy or
 * close. Escape also closes the form, because the close button is its CancelButton.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace OutlookConnect2.Forms
{
    public partial class FormSendError : Form
    {
        public FormSendError(List<Exception> exceptions)
        {
            InitializeComponent();

            // Per fout de melding, het type en de details (inclusief stacktrace en inner exceptions).
            StringBuilder rapport = new StringBuilder();
            foreach (Exception ex in exceptions)
            {
                rapport.AppendLine("Melding: " + ex.Message);
                rapport.AppendLine("Type: " + ex.GetType().FullName);
                rapport.AppendLine("Details: " + ex.ToString());
                rapport.AppendLine();
            }
            textBoxRapport.Text = rapport.ToString();
        }

        private void buttonKopieren_Click(object sender, EventArgs e)
        {
            // Copies the whole report text, not the user's selection.
            Clipboard.SetText(textBoxRapport.Text);
        }

        private void buttonSluiten_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
