/*
 * Shows a dialog for choosing whether to link to the relation, the related item or both. The
 * caller passes a description for each, or null when that target is absent, then reads RadioState
 * once OK closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace OutlookConnect2.Forms
{
    public partial class FormKiesKoppelTarget : Form
    {
        public enum KiesKoppelState { KiesRelatie, KiesGerelateerd, KiesBeide }

        public KiesKoppelState RadioState
        {
            get
            {
                // Checks Beide first, then Gerelateerd. When nothing is checked, such as when both
                // descriptions were null, it still reports KiesRelatie.
                if (radioButtonBeide.Checked)
                    return KiesKoppelState.KiesBeide;
                if (radioButtonGerelateerd.Checked)
                    return KiesKoppelState.KiesGerelateerd;
                return KiesKoppelState.KiesRelatie;
            }
        }

        public FormKiesKoppelTarget(string relatieOmschrijving, string gerelateerdOmschrijving)
        {
            InitializeComponent();

            // Een keuze zonder omschrijving is niet beschikbaar; "beide" alleen als beide er zijn.
            radioButtonRelatie.Text = relatieOmschrijving ?? radioButtonRelatie.Text;
            radioButtonRelatie.Enabled = relatieOmschrijving != null;
            radioButtonGerelateerd.Text = gerelateerdOmschrijving ?? radioButtonGerelateerd.Text;
            radioButtonGerelateerd.Enabled = gerelateerdOmschrijving != null;
            radioButtonBeide.Enabled = radioButtonRelatie.Enabled && radioButtonGerelateerd.Enabled;

            // The first available choice is checked; with none available OK stays disabled.
            radioButtonRelatie.Checked = radioButtonRelatie.Enabled;
            // Relatie wins when available; Gerelateerd is checked only when Relatie is disabled.
            // For example, (null, "x") checks Gerelateerd and disables Beide.
            radioButtonGerelateerd.Checked = !radioButtonRelatie.Enabled && radioButtonGerelateerd.Enabled;
            buttonOK.Enabled = radioButtonRelatie.Enabled || radioButtonGerelateerd.Enabled;
        }
    }
}
