/*
 * Tests dialogs in OutlookConnect2.Forms: choosing the link target, the error report, the
 * configuration form and the attachment picker. Control finds exactly one control by name anywhere
 * in a form. KlikMetMelding clicks through AddInHost.Klik and returns the text of the first
 * message box it had to close. Where a form needs add-in state, a ThisAddIn is constructed first,
 * with the upload folder set where the test needs one.
 */
using FledgeApiModels.Documents;
using MimeKit;
using OutlookConnect2.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookConnect2.Tests
{
    public class FormsTests
    {
        private static T Control<T>(Form form, string naam) where T : Control
        {
            // Single throws when no control or several controls carry the name, so a renamed or
            // duplicated control fails the test here.
            return (T)form.Controls.Find(naam, true).Single();
        }

        /// <summary>
        /// Clicks the button while the message box it raises is closed; returns that box's text (null when none appeared).
        /// </summary>
        private static string KlikMetMelding(Form form, string button)
        {
            return AddInHost.Klik(form, button).FirstOrDefault();
        }

        [Fact]
        public void KiesKoppelTarget_ZonderGerelateerdItem_AlleenRelatie()
        {
            // With no related item, only the relation option stays enabled, and OK returns
            // KiesRelatie.
            using (var form = new FormKiesKoppelTarget("Relatie: 12", null))
            {
                form.Show();
                Assert.False(Control<RadioButton>(form, "radioButtonGerelateerd").Enabled);
                Assert.False(Control<RadioButton>(form, "radioButtonBeide").Enabled);
                Control<Button>(form, "buttonOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(FormKiesKoppelTarget.KiesKoppelState.KiesRelatie, form.RadioState);
            }
        }

        [Fact]
        public void SendError_RapportBevatElkeMelding()
        {
            var fouten = new List<Exception> { new ArgumentException("eerste fout"), new InvalidOperationException("tweede fout") };
            using (var form = new FormSendError(fouten))
            {
                // The report must contain every exception's message and its full type name.
                string rapport = Control<TextBox>(form, "textBoxRapport").Text;
                Assert.Contains("eerste fout", rapport);
                Assert.Contains("tweede fout", rapport);
                Assert.Contains(typeof(InvalidOperationException).FullName, rapport);
            }
        }

        [Fact]
        public void Configuratie_RetryNaWijziging_LeegAdresGeweigerd()
        {
            // ApiURL is a persisted setting, so the old value is kept here and both restored and
            // saved in the finally block.
            string oud = Properties.Settings.Default.ApiURL;
            new ThisAddIn();
            try
            {
                using (var form = new FormConfiguratie(false))
                {
                    form.Show();
                    var adres = Control<TextBox>(form, "textBoxApiURL");
                    // A whitespace-only address raises a message and keeps the form open with
                    // DialogResult None. A changed, non-empty address then closes the form with
                    // Retry and stores the new URL.
                    adres.Text = " ";
                    Assert.NotNull(KlikMetMelding(form, "buttonOK"));
                    Assert.Equal(DialogResult.None, form.DialogResult);
                    Assert.True(form.Visible);

                    adres.Text = oud + "/nieuw";
                    Assert.Null(KlikMetMelding(form, "buttonOK"));
                    Assert.Equal(DialogResult.Retry, form.DialogResult);
                    Assert.Equal(oud + "/nieuw", Properties.Settings.Default.ApiURL);
                }
            }
            finally
            {
                Properties.Settings.Default.ApiURL = oud;
                Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void Bijlagen_AangevinkteBijlageMetIndexEnUniekPad()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "ik@test.nl", "Inbox"));
            var body = new BodyBuilder { TextBody = "zie bijlagen" };
            body.Attachments.Add("a.txt", new byte[] { 1 });
            body.Attachments.Add("b.pdf", new byte[] { 2 });
            new MimeMessage { Body = body.ToMessageBody() }.WriteTo(Path.Combine(dir, "ik@test.nl", "Inbox", "x.eml"));
            // The mailbox is a folder tree of account/folder/file under dir, and GetItemFromID
            // takes the path relative to the account.
            Outlook.MailItem mail = new Outlook.Application(dir, "ik@test.nl").GetNamespace("MAPI").GetItemFromID("Inbox/x.eml");

            var relatie = new DisplayableKdoc { kdoc_gerelateerde_tabel = "prel", kdoc_inum_1 = 12 };
            new ThisAddIn { Setting_UploadDirDocumenten = Path.Combine(dir, "upload") };
            // Writing b.pdf into the relation's upload folder beforehand forces the chosen
            // attachment onto a unique name. The concatenation map + "b.pdf" relies on map ending
            // in a separator.
            string map = Globals.ThisAddIn.BepaalUploadDirUniverseel(relatie);
            Directory.CreateDirectory(map);
            File.WriteAllText(map + "b.pdf", "bezet");

            using (var form = new FormBijlagen(mail, relatie, null))
            {
                form.Show();
                // Pressing OK with nothing ticked raises a message and the form stays open.
                Assert.NotNull(KlikMetMelding(form, "buttonOK"));
                Assert.Equal(DialogResult.None, form.DialogResult);

                Control<CheckedListBox>(form, "checkedListBoxBijlagen").SetItemChecked(1, true);
                Assert.Null(KlikMetMelding(form, "buttonOK"));
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal(FormKiesKoppelTarget.KiesKoppelState.KiesRelatie, form.RadioState);
                EditableDocu bijlage = Assert.Single(form.TeKoppelenBijlagen);
                // Index 1 is ticked and docu_num is 2, so the number counts attachments from 1.
                // docu_rapport gets b_1.pdf because b.pdf is already taken.
                Assert.Equal(2, bijlage.docu_num);
                Assert.False(bijlage.UseMimeKit);
                Assert.Equal("b.pdf", bijlage.docu_bestandsnaam);
                Assert.Equal(map + "b_1.pdf", bijlage.docu_rapport);
            }
        }
    }
}
