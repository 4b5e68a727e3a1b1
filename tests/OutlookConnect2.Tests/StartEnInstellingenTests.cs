/*
 * Tests the add-in's start and what it loads from the web API, the recovery after a wrong password
 * through the configuration dialog, signatures chosen for a shared mailbox, and the form that
 * links files to a relation and its related items. The constructor builds a temporary
 * application-data folder with two signature files and points XDG_CONFIG_HOME at it, and Dispose
 * removes both again. Each test starts its own AddInHost in a using block, and dialogs are
 * answered through AddInHost.Klik callbacks. Protected handlers and private fields of the forms
 * are reached through reflection.
 */
using FledgeApiModels.Documents;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using OutlookConnect2.Forms;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// The add-in's start, the settings (signatures of shared mailboxes) and linking files as the host joins them.
    /// Outlook's signature folder is in a temporary application data folder (XDG_CONFIG_HOME under Mono).
    /// </summary>
    public class StartEnInstellingenTests : IDisposable
    {
        /// <summary>
        /// A random folder name per instance; xUnit builds a new instance for each test, so every
        /// test writes and deletes its own folder.
        /// </summary>
        private readonly string appData = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public StartEnInstellingenTests()
        {
            string map = Directory.CreateDirectory(Path.Combine(appData, "Microsoft", "Signatures")).FullName;
            // The file names without ".htm" are the signature names that the tests later choose.
            File.WriteAllText(Path.Combine(map, "Verkoop.htm"), "<p>Team Verkoop</p>");
            File.WriteAllText(Path.Combine(map, "Verkoop antwoord.htm"), "<p>Antwoord</p>");
            // The variable is process-wide, so it is set only after the files exist and is cleared
            // again in Dispose.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Directory.Delete(appData, true);
        }

        private static RibbonButton Ribbon(AddInHost host, string label)
        {
            // Flattens every ribbon into its tabs, groups and items; Single throws when no item,
            // or more than one, has the label.
            return host.AddIn.GetRibbonObjects().OfType<RibbonBase>().SelectMany(r => r.Tabs).SelectMany(t => t.Groups)
                .SelectMany(g => g.Items).Single(b => b.Label == label);
        }

        private static MailItem NieuweMail(AddInHost host, string mailbox)
        {
            // Finds the store by display name and adds a new mail item to its inbox.
            Store store = host.Outlook.Session.Stores.Single(s => s.DisplayName == mailbox);
            return ((Folder)store.GetDefaultFolder(OlDefaultFolders.olFolderInbox)).Items.Add(OlItemType.olMailItem);
        }

        [Theory]
        [InlineData("jan", "welkom01", "True True True False")]
        [InlineData("kees", "welkom02", "True False False True")]   // niet ingesteld: uit
        public void Start_VultAdministratiesCategorieenEnRechten(string gebruiker, string wachtwoord, string rechten)
        {
            using (var host = new AddInHost())
            {
                Properties.Settings.Default.Gebruikersnaam = gebruiker;
                Properties.Settings.Default.Wachtwoord = wachtwoord;
                ThisAddIn addIn = host.AddIn;
                // Startup is called directly with a null sender, after the credentials are stored,
                // so it logs in as the chosen user.
                addIn.ThisAddIn_Startup(null, EventArgs.Empty);

                Assert.Empty(addIn.initialisatieFouten);
                Assert.Equal(new[] { 1, 2 }, addIn.administraties.Select(a => a.admi_num));
                Assert.Equal(new[] { "ALG", "INKF", "VERK" }, addIn.documentCategorieen.Select(d => d.dcat_code));
                // The order is: may make quotations, may make orders, may make purchase-invoice
                // proposals, and takes part in the order inbox.
                Assert.Equal(rechten, string.Join(" ", addIn.ToestaanMakenOfferte, addIn.ToestaanMakenOrder, addIn.ToestaanMakenBoekingsvoorstelInkoopfactuur, addIn.IsOrderInboxDeelnemer()));
            }
        }

        [Fact]
        public void FoutWachtwoord_FoutpaneelMetMelding_JuistWachtwoordHerinitialiseert()
        {
            // The host is started with the argument "fout", after which exactly one initialisation
            // error is expected, with a message containing "onjuist".
            using (var host = new AddInHost("fout"))
            {
                Assert.Contains("onjuist", Assert.Single(host.AddIn.initialisatieFouten).Message);
                var region = host.OpenRegion("Inbox/01 Aanvraag offerte met tekeningen.eml");
                var melding = AddInHost.Find<LinkLabel>(region, "linkLabelFoutmelding");
                // The error text reaches the region's label asynchronously, so the test waits for
                // it before checking its prefix.
                AddInHost.Wachten(() => melding.Text.Contains("onjuist"));
                Assert.Contains("Foutmelding: Aanmelden bij de Fledge web API", melding.Text);

                AddInHost.Klik(region, "buttonConfiguratie", f =>
                {
                    AddInHost.Find<TextBox>(f, "textBoxWachtwoord").Text = "welkom01";
                    AddInHost.Find<Button>(f, "buttonOK").PerformClick();
                });
                // After OK with the right password the add-in initialises again; the wait ends
                // once the region shows relation 1001, and the configured panel must then be
                // visible.
                AddInHost.Wachten(() => AddInHost.Find<Label>(region, "labelRelatieNummer").Text == "1001");
                Assert.Equal("1001", AddInHost.Find<Label>(region, "labelRelatieNummer").Text);
                Assert.True(AddInHost.Find<Control>(region, "panelConfigured").Visible);
            }
        }

        [Fact]
        public void Handtekeningen_GedeeldeMailbox_NieuweMailEnAntwoord()
        {
            using (var host = new AddInHost())
            {
                // The ribbon button's PerformClick is the action, and the callback answers both
                // the settings form and the signatures form it opens.
                AddInHost.Klik(Ribbon(host, "Instellingen").PerformClick, f =>
                {
                    if (f is FormSignatures)
                    {
                        // Row 1 holds the shared mailbox; its third and fourth cells get the
                        // new-mail and reply signature names.
                        DataGridViewRow rij = AddInHost.Find<DataGridView>(f, "dataGridViewSignatures").Rows[1];
                        Assert.Equal("verkoop@mijnbedrijf.nl", rij.Cells[1].Value);
                        rij.Cells[2].Value = "Verkoop";
                        rij.Cells[3].Value = "Verkoop antwoord";
                        AddInHost.Find<Button>(f, "buttonOK").PerformClick();
                        return;
                    }
                    // Mono's timer does not tick again while its tick runs: the nested dialog opens outside it.
                    f.BeginInvoke((Action)(() =>
                    {
                        AddInHost.Find<Button>(f, "buttonHandtekeningen").PerformClick();
                        AddInHost.Find<Button>(f, "buttonOK").PerformClick();
                    }));
                });

                MailItem nieuw = NieuweMail(host, "verkoop@mijnbedrijf.nl");
                nieuw.Display();
                MailItem antwoord = host.Outlook.Session.GetItemFromID("Inbox/01 Bestelling.eml", "verkoop@mijnbedrijf.nl").Reply();
                antwoord.Display();

                // The new mail's body was empty, so it holds only the new-mail signature.
                Assert.Equal("<p>Team Verkoop</p>", nieuw.HTMLBody);
                // The reply signature comes first, then an empty paragraph and the quoted
                // original, which keeps its own content.
                Assert.StartsWith("<p>Antwoord</p><p></p>-----Original Message-----", antwoord.HTMLBody);
                Assert.Contains("20 x HOEK-50", antwoord.HTMLBody);
            }
        }

        [Theory]
        [InlineData("verkoop@mijnbedrijf.nl", "Retour levering", "<p>Team Verkoop</p>")]   // "Re" zonder dubbele punt: nieuw
        [InlineData("verkoop@mijnbedrijf.nl", "Antw: levering", "<p>Antwoord</p>")]
        [InlineData("jan@mijnbedrijf.nl", "RE: levering", "")]                              // eigen mailbox: Outlook zelf
        public void Handtekening_NaOpeningsTagVanBody(string mailbox, string onderwerp, string handtekening)
        {
            using (var host = new AddInHost())
            {
                // The signature settings are stored as JSON before startup, so the add-in reads
                // them when it starts.
                Properties.Settings.Default.Signatures = "[{\"EmailAdres\":\"verkoop@mijnbedrijf.nl\",\"SignatureNew\":\"Verkoop\",\"SignatureReply\":\"Verkoop antwoord\"}]";
                host.AddIn.ThisAddIn_Startup(null, EventArgs.Empty);
                MailItem mail = NieuweMail(host, mailbox);
                mail.Subject = onderwerp;
                mail.HTMLBody = "<html><body lang=nl><p>tekst</p></body></html>";
                mail.Display();

                // The signature goes right after the opening body tag, whose attributes are kept.
                // The subjects choose between the new-mail signature, the reply signature, and no
                // signature at all.
                Assert.Equal("<html><body lang=nl>" + handtekening + "<p>tekst</p></body></html>", mail.HTMLBody);
            }
        }

        [Fact]
        public void BestandenKoppelen_AanRelatieEnOfferte()
        {
            using (var host = new AddInHost())
            {
                // The form opens without blocking, so it is found through OpenForms, and Single
                // throws if more than one is open.
                Ribbon(host, "Bestanden koppelen").PerformClick();
                var form = System.Windows.Forms.Application.OpenForms.OfType<FormKoppelBestanden>().Single();
                // The finally block disposes the form even when an assert fails, so no open form
                // is left for later tests.
                try
                {
                    // Categories load asynchronously; the wait keeps the later steps from running
                    // on a half-loaded form.
                    AddInHost.Wachten(() => AddInHost.Find<ComboBox>(form, "comboBoxCategorie").Items.Count > 0);
                    AddInHost.Klik(form, "buttonZoekRelatie", f =>
                    {
                        AddInHost.Find<TextBox>(f, "textBoxZoek").Text = "Jansen";
                        AddInHost.Wachten(() => AddInHost.Find<DataGridView>(f, "dataGridViewRelaties").Rows.Count == 1);
                        // The search must show exactly one row before buttonSelecteren chooses it
                        // as the relation.
                        AddInHost.Find<Button>(f, "buttonSelecteren").PerformClick();
                    });
                    AddInHost.Find<Button>(form, "buttonKoppelRelatie").PerformClick();
                    // Nog zonder bestanden haalt een dubbelklik het doel weg.
                    var koppelingen = AddInHost.Find<ListBox>(form, "listBoxKoppelingen");
                    koppelingen.SelectedIndex = 0;
                    var rij = koppelingen.GetItemRectangle(0);
                    // OnMouseDoubleClick is declared on Control, so it is looked up there and
                    // invoked on the list box.
                    typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(koppelingen,
                        new object[] { new MouseEventArgs(MouseButtons.Left, 2, rij.X + 5, rij.Y + 5, 0) });
                    Assert.Empty(koppelingen.Items);
                    AddInHost.Find<Button>(form, "buttonKoppelRelatie").PerformClick();
                    var offertes = AddInHost.Find<DataGridView>(form, "dataGridViewVofh");
                    AddInHost.Wachten(() => offertes.Rows.Count == 2);
                    var tabs = AddInHost.Find<TabControl>(form, "tabControlItems");
                    tabs.SelectedTab = tabs.TabPages["tabPage_vofh"];
                    // Row 0 becomes the current quotation; the later check shows it as quotation
                    // 24002.
                    offertes.CurrentCell = offertes.Rows[0].Cells[0];
                    AddInHost.Find<Button>(form, "buttonKoppelGerelateerd").PerformClick();

                    string bestand = Path.Combine(host.Mailbox, "tekening.pdf");
                    File.WriteAllText(bestand, "tekening");
                    // Dropping FileDrop data on the files grid adds the file on disk to the files
                    // to link.
                    typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AddInHost.Find<DataGridView>(form, "dataGridViewBestanden"),
                        new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { bestand }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                    // A snapshot of the open forms, so the messages that linking shows can be told
                    // apart from forms that were already open.
                    var eerder = System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList();
                    AddInHost.Find<Button>(form, "buttonKoppelBijlagen").PerformClick();

                    var meldingen = System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Text == "Fledge" && !eerder.Contains(f)).ToList();
                    // Keeps the text after "aan " in each new message, one message per target: the
                    // relation, then the quotation.
                    var doelen = meldingen.Select(m => m.Controls[0].Text.Substring(m.Controls[0].Text.IndexOf("aan ") + 4)).ToList();
                    meldingen.ForEach(m => m.Close());
                    Assert.Equal(new[] { "Relatie: 1001", "Offerte: 24002" }, doelen);
                    // After a successful run the list of targets is emptied.
                    Assert.Empty(AddInHost.Find<ListBox>(form, "listBoxKoppelingen").Items);

                    // Een doel dat de API weigert stopt het koppelen; opnieuw koppelen slaat de al gekoppelde paren over.
                    AddInHost.Find<Button>(form, "buttonKoppelRelatie").PerformClick();
                    var doelenLijst = (BindingSource)typeof(FormKoppelBestanden).GetField("bindingSourceDisplayableKdoc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // The private binding source is reached by reflection so a bare target holding
                    // only administration 1 can be added, which the API refuses.
                    doelenLijst.Add(new DisplayableKdoc { admi_num = 1 });
                    string tweede = Path.Combine(host.Mailbox, "bijlage.pdf");
                    File.WriteAllText(tweede, "bijlage");
                    typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AddInHost.Find<DataGridView>(form, "dataGridViewBestanden"),
                        new object[] { new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { bestand, tweede }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                    AddInHost.Find<Button>(form, "buttonKoppelBijlagen").PerformClick();
                    // Removing the refused target at index 1 leaves only the relation for the
                    // retry.
                    doelenLijst.RemoveAt(1);
                    AddInHost.Find<Button>(form, "buttonKoppelBijlagen").PerformClick();
                    // Round one linked the drawing to the relation and the quotation, and round
                    // two linked both files to the relation once. That gives one bijlage.pdf and
                    // three tekening.pdf, so the retry added no second copy of a pair already
                    // linked.
                    Assert.Equal("bijlage.pdf tekening.pdf tekening.pdf tekening.pdf", string.Join(" ", host.Server.Records<Docu>()
                        .Select(d => d.docu_bestandsnaam).Where(n => n == "bijlage.pdf" || n == "tekening.pdf").OrderBy(n => n)));
                }
                finally
                {
                    form.Dispose();
                }
            }
        }
    }
}
