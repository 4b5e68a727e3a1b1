using System.IO;
using FledgeMailTools;
using MimeKit;
using Xunit;

namespace FledgeMailTools.Tests
{
    public class FledgeMimeMessageTests
    {
        [Fact]
        public void KoppelInfo_ZettenVervangenEnLeegVerwijdert()
        {
            var message = new FledgeMimeMessage();
            message.KoppelInfoBestaand = "1:10";
            message.KoppelInfoBestaand = "1:10;2:20";
            Assert.Equal("1:10;2:20", message.Headers["X-Fledge-LinkedTo"]);
            Assert.Single(message.Headers, h => h.Field == "X-Fledge-LinkedTo");

            message.KoppelInfoNieuw = "vofh";
            message.KoppelInfoNieuw = " ";
            Assert.False(message.Headers.Contains("X-Fledge-LinkTarget"));
        }
    }
}
