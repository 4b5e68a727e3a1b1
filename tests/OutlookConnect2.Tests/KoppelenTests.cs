/*
 * Tests linking a mail or its attachments from the read-mail region against an AddInHost with a
 * fake server and a sample mailbox. Each test gets a random upload folder, set on the add-in
 * before the region opens. Dialogs and message boxes raised by a click are answered by the
 * callback from Antwoord. The helpers select a related row, read the links list and message-box
 * texts, and list Docu numbers above 7002, which count as documents created by the test. Dispose
 * closes any FormSendError windows left open, disposes the host and deletes the upload folder.
 */
using OutlookConnect2.Forms;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// The mail and its attachments linked from the region, and errors shown in FormSendError.
    /// </summary>
    public class KoppelenTests : IDisposable
    {
        private const string Mail = "Inbox/01 Aanvraag offerte met tekeningen.eml";
        private readonly AddInHost host = new AddInHost();
        /// <summary>
        /// A random name under the temp folder keeps tests apart, and Dispose deletes the folder
        /// recursively.
        /// </summary>
        private readonly string upload = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly FormRegionReadMail region;

        public KoppelenTests()
        {
            host.AddIn.Setting_UploadDirDocumenten = upload;
            region = host.OpenRegion(Mail);
        }

        public void Dispose()
        {
            // ToList copies the forms first, because closing a form removes it from OpenForms
            // while the list is being walked.
            Application.OpenForms.OfType<FormSendError>().ToList().ForEach(f => f.Close());
            host.Dispose();
            if (Directory.Exists(upload)) Directory.Delete(upload, true);
        }

        /// <summary>Answers the dialog with the radio button and OK (ticking the first bijlagen), a message box with knop.</summary>
        private static Action<Form> Antwoord(string radio, string knop = "OK", int bijlagen = 0) => f =>
        {
            // Klik calls this callback for every form it opens. Any form other than the two
            // dialogs is treated as a message box, and its button whose text contains knop is
            // clicked.
            if (!(f is FormKiesKoppelTarget || f is FormBijlagen))
            {
                f.Controls.OfType<Button>().First(b => b.Text.Contains(knop)).PerformClick();
                return;
            }
            // Only FormBijlagen gets its first bijlagen items ticked; for FormKiesKoppelTarget the
            // loop body never runs.
            for (int i = 0; f is FormBijlagen && i < bijlagen; i++) AddInHost.Find<CheckedListBox>(f, "checkedListBoxBijlagen").SetItemChecked(i, true);
            AddInHost.Find<RadioButton>(f, radio).Checked = true;
            AddInHost.Find<Button>(f, "buttonOK").PerformClick();
        };

        private void KiesGerelateerd(string tabel, int rij)
        {
            AddInHost.Find<TabControl>(region, "tabControlItems").SelectedTab = AddInHost.Find<TabPage>(region, "tabPage_" + tabel);
            // The grid name is built from the table code with its first letter in upper case, for
            // example "vofh" becomes "dataGridViewVofh". The test waits until row rij exists
            // before selecting it.
            var grid = AddInHost.Find<DataGridView>(region, "dataGridView" + char.ToUpper(tabel[0]) + tabel.Substring(1));
            AddInHost.Wachten(() => grid.Rows.Count > rij);
            grid.Rows[rij].Selected = true;
        }

        private string[] Koppelingen()
        {
            var lijst = AddInHost.Find<ListBox>(region, "listBoxKoppelingen");
            return lijst.Items.Cast<object>().Select(lijst.GetItemText).ToArray();
        }

        private int[] Documenten()
        {
            return host.Server.Tabel("Docu").Select(d => (int)d["docu_num"]).Where(n => n > 7002).ToArray();
        }

        private static string Melding()
        {
            // Message boxes are recognised by the title "Fledge", and the texts of all their
            // controls are joined into one string.
            return string.Join(" ", Application.OpenForms.Cast<Form>().Where(f => f.Text == "Fledge").SelectMany(f => f.Controls.Cast<Control>()).Select(c => c.Text));
        }

        [Fact]
        public void MailKoppelen_AanRelatie_OpgeslagenGeregistreerdEnGetoond()
        {
            AddInHost.Find<ComboBox>(region, "comboBoxCategorie").SelectedValue = "VERK";
            AddInHost.Klik(region, "buttonKoppelMail", Antwoord("radioButtonRelatie"));

            var docu = host.Server.Tabel("Docu").Last();
            string eml = Assert.Single(Directory.GetFiles(upload, "*", SearchOption.AllDirectories));
            // The .eml file lands under upload/0/prel with the name stored in docu_bestandsnaam,
            // and docu_rapport holds that full path.
            Assert.Equal(Path.Combine(upload, "0", "prel", (string)docu["docu_bestandsnaam"]), eml);
            Assert.Equal(eml, (string)docu["docu_rapport"]);
            Assert.Equal("VERK", (string)host.Server.Tabel("Dcct").Last()["dcat_code"]);
            Assert.Contains("X-Fledge-LinkedTo: 0:" + docu["docu_num"], File.ReadAllText(eml));
            // The saved copy gets X-Fledge-LinkedTo and the mailbox original gets
            // X-BillingInformation, both holding "0:" followed by the document number.
            Assert.Contains("X-BillingInformation: 0:" + docu["docu_num"], File.ReadAllText(Path.Combine(host.Mailbox, "jan@mijnbedrijf.nl", Mail)));
            Assert.Equal(new[] { "Relatie: 1001" }, Koppelingen());
            Assert.Contains("Document " + docu["docu_num"] + " is aangemaakt", Melding());
        }

        [Fact]
        public void MailKoppelen_ZelfdeAdministratie_KoppelingBijHetzelfdeDocument()
        {
            KiesGerelateerd("vofh", 0);
            AddInHost.Klik(region, "buttonKoppelMail", Antwoord("radioButtonGerelateerd"));
            KiesGerelateerd("vorh", 0);
            AddInHost.Klik(region, "buttonKoppelMail", Antwoord("radioButtonGerelateerd"));

            // Linking to two related items of the same administration reuses one document and one
            // file, adding a second Kdoc row for it.
            int docu_num = Assert.Single(Documenten());
            Assert.Single(Directory.GetFiles(upload, "*", SearchOption.AllDirectories));
            Assert.Equal(2, host.Server.Tabel("Kdoc").Count(k => (int)k["docu_num"] == docu_num));
            Assert.Equal(2, Koppelingen().Length);
        }

        [Theory]
        [InlineData("No", 1)]
        [InlineData("Yes", 2)]
        public void MailKoppelen_NogmaalsAanZelfdeDoel_KopieAlleenNaBevestiging(string knop, int documenten)
        {
            AddInHost.Klik(region, "buttonKoppelMail", Antwoord("radioButtonRelatie"));
            // A second link to the same target raises "Mail is reeds gekoppeld". Answering No
            // keeps one document, and Yes creates a second.
            var geopend = AddInHost.Klik(region, "buttonKoppelMail", Antwoord("radioButtonRelatie", knop));

            Assert.Contains(geopend, t => t.StartsWith("Mail is reeds gekoppeld"));
            Assert.Equal(documenten, Documenten().Length);
        }

        [Fact]
        public void BijlagenKoppelen_OpgeslagenGeregistreerdEnGemeld()
        {
            KiesGerelateerd("vofh", 0);
            AddInHost.Klik(region, "buttonKoppelBijlagen", Antwoord("radioButtonGerelateerd", bijlagen: 2));

            // The files land in upload/1/vofh. The Docu rows follow the order of the ticked
            // attachments, PLT-10 then BRK-200, while the file listing is sorted by name.
            var map = Path.Combine(upload, "1", "vofh");
            Assert.Equal(new[] { "BRK-200.pdf", "PLT-10.pdf" }, Directory.GetFiles(map).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal(new[] { "PLT-10.pdf", "BRK-200.pdf" }, host.Server.Tabel("Docu").Where(d => (int)d["docu_num"] > 7002).Select(d => (string)d["docu_bestandsnaam"]));
            Assert.Contains("PLT-10.pdf is gekoppeld.", Melding());
            Assert.Contains("BRK-200.pdf is gekoppeld.", Melding());
        }

        [Theory]
        [InlineData("buttonKoppelMail")]
        [InlineData("buttonKoppelBijlagen")]
        public void Koppelen_ApiWeigert_FormSendError(string button)
        {
            // De categorie is na het starten van de add-in niet meer beschrijfbaar.
            host.Server.Tabel("Dcat").ForEach(d => d["gdct_schrijven"] = false);
            // With every category no longer writable the API answers Forbidden. Exactly one
            // FormSendError shows it, and no document remains.
            AddInHost.Klik(region, button, Antwoord("radioButtonRelatie", bijlagen: 1));

            var fout = Assert.Single(Application.OpenForms.OfType<FormSendError>());
            Assert.Contains("Forbidden", AddInHost.Find<TextBox>(fout, "textBoxRapport").Text);
            Assert.Empty(Documenten());
        }

        [Fact]
        public void MailKoppelen_OpslaanMislukt_DocumentTeruggedraaid()
        {
            var mail = host.Outlook.Session.GetItemFromID(Mail);
            string map = Path.Combine(upload, "0", "prel");
            // A directory is created at the exact unique name the add-in will choose for the .eml
            // file, so saving fails. The test then expects the "Mail opslaan mislukt" message and
            // no document left behind.
            Directory.CreateDirectory(Path.Combine(map, OutlookConnect.Common.Helper.SetUniekeBestandsNaam(map, mail.SentOn, mail.Subject, ".eml")));

            var geopend = AddInHost.Klik(region, "buttonKoppelMail", Antwoord("radioButtonRelatie"));

            Assert.Contains(geopend, t => t.StartsWith("Mail opslaan mislukt"));
            Assert.Empty(Documenten());
        }
    }
}
