/*
 * Tests that the read-mail form region, opened on a mail from the sample mailbox through
 * AddInHost, shows the matching relation number and name. The cases cover the sender, the first
 * recipient of a sent mail, the quoted sender in a colleague's forward and the reply address of a
 * no-reply mail. An unknown sender must show no relation and disable the new-quote button, and
 * admi_num 2 turns the administration group red.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// The region finds the relation of a mail of the sample mailbox.
    /// </summary>
    public class FormRegionReadMailTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own host, and Dispose
        /// releases it after the test.
        /// </summary>
        private readonly AddInHost host = new AddInHost();

        public void Dispose()
        {
            host.Dispose();
        }

        [Theory]
        [InlineData("Inbox/01 Aanvraag offerte met tekeningen.eml", "1001", "Metaalbouw Jansen B.V.")]   // afzender
        [InlineData("Sent Items/01 Offerte beugels.eml", "1003", "Bouwbedrijf Hendriks")]              // verzonden: eerste ontvanger
        [InlineData("Inbox/05 FW Levertijd (collega).eml", "1001", "Metaalbouw Jansen B.V.")]          // collega: geciteerde afzender
        [InlineData("Inbox/03 Factuur F-88231.eml", "1002", "Staalhandel De Vries")]                   // no-reply: antwoordadres
        public void Mail_ToontDeRelatie(string entryId, string prel_num, string naam)
        {
            var region = host.OpenRegion(entryId);
            Assert.Equal(prel_num, AddInHost.Find<Label>(region, "labelRelatieNummer").Text);
            Assert.Equal(naam, AddInHost.Find<Label>(region, "labelRelatieNaam").Text);
        }

        [Fact]
        public void OnbekendeAfzender_GeenRelatieGevonden()
        {
            var region = host.OpenRegion("Inbox/04 Vraag van onbekende afzender.eml");
            Assert.Contains("geen relatie", AddInHost.Find<Label>(region, "labelRelatieNaam").Text);
            Assert.False(AddInHost.Find<Button>(region, "buttonNieuweOfferte").Enabled);
        }

        [Fact]
        public void OefenAdministratie_GroepWordtRood()
        {
            // The setting is changed before OpenRegion so that the region sees admi_num 2 when it
            // is built.
            Properties.Settings.Default.admi_num = 2;
            var region = host.OpenRegion("Inbox/01 Aanvraag offerte met tekeningen.eml");
            Assert.Equal(Color.Red, AddInHost.Find<GroupBox>(region, "groupBoxAdministratie").BackColor);
        }
    }
}
