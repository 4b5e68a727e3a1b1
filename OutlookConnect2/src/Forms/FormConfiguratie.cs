using OutlookConnect2.Properties;
using System;
using System.Windows.Forms;

namespace OutlookConnect2.Forms
{
    public partial class FormConfiguratie : Form
    {
        private bool handtekeningenGewijzigd;

        /// <summary>
        /// The account flag is taken for the callers' sake; nothing in this dialog depends on it.
        /// </summary>
        public FormConfiguratie(bool emailAccountIsBrateNex)
        {
            InitializeComponent();
        }

        private void FormConfiguratie_Load(object sender, EventArgs e)
        {
            textBoxApiURL.Text = Settings.Default.ApiURL;
            textBoxGebruikersnaam.Text = Settings.Default.Gebruikersnaam;
            textBoxWachtwoord.Text = Settings.Default.Wachtwoord;
        }

        private void buttonHandtekeningen_Click(object sender, EventArgs e)
        {
            // FormSignatures saves its own choice on OK; the add-in only reads it when it initialises again.
            if (new FormSignatures().ShowDialog(this) == DialogResult.OK)
            {
                handtekeningenGewijzigd = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Zonder API-adres kan de add-in niet starten.
            if (String.IsNullOrWhiteSpace(textBoxApiURL.Text))
            {
                MessageBox.Show("Vul het adres van de API in", "Geen API-adres", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Retry tells the caller to initialise again with the new settings.
            if (handtekeningenGewijzigd
                || textBoxApiURL.Text != Settings.Default.ApiURL
                || textBoxGebruikersnaam.Text != Settings.Default.Gebruikersnaam
                || textBoxWachtwoord.Text != Settings.Default.Wachtwoord)
            {
                Settings.Default.ApiURL = textBoxApiURL.Text;
                Settings.Default.Gebruikersnaam = textBoxGebruikersnaam.Text;
                Settings.Default.Wachtwoord = textBoxWachtwoord.Text;
                Settings.Default.Save();

                // De add-in is daarmee niet meer geïnitialiseerd; de aanroeper initialiseert opnieuw.
                Globals.ThisAddIn.ThisAddIn_Shutdown(this, EventArgs.Empty);
                DialogResult = DialogResult.Retry;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
