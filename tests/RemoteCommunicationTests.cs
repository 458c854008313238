/*
 * Sends raw JSON requests through RemoteCommunication's protected createAndSendRequest, reached
 * through a small subclass, to the local server. The tests check the reply's TYPE and content, and
 * that an unreachable address yields NOT_FOUND_INTERNET_CONNECTION.
 */
using Xunit;

namespace GalbeTro.Tests
{
    /// <summary>
    /// The transport against the server stand-in that ./test.sh starts on 127.0.0.1:8080.
    /// </summary>
    public class RemoteCommunicationTests
    {
        /// <summary>
        /// Subclass only to reach the protected send method; each call makes a fresh instance.
        /// </summary>
        private class Kuldo : RemoteCommunication
        {
            public string kuld(string json) { return createAndSendRequest(json); }
        }

        [Fact]
        public void ARequestGetsTheReplyTheServerDataGivesForIt()
        {
            string ismert = new Kuldo().kuld("{\"TYPE\":\"BELEPTETES\",\"DATA\":{\"vonalkod\":\"100001\"}}");
            // A barcode with a space and an ampersand, which gets the BELEPTETES_ERROR type back.
            string ismeretlen = new Kuldo().kuld("{\"TYPE\":\"BELEPTETES\",\"DATA\":{\"vonalkod\":\"1 & 2\"}}");

            Assert.Equal("BELEPTETES", JSONHelper.getTYPE(ismert));
            Assert.Contains("KovacsA", ismert);
            Assert.Equal("BELEPTETES_ERROR", JSONHelper.getTYPE(ismeretlen));
        }

        [Fact]
        public void ARefusedConnectionGivesNotFoundInternetConnection()
        {
            string regi = RemoteCommunication.serverUrl;
            // Port 1 on loopback refuses the connection; serverUrl is static, so the old value is
            // restored in finally for the other tests.
            RemoteCommunication.serverUrl = "http://127.0.0.1:1/onlinepda/OnlinePDA.php";
            try
            {
                Assert.Equal(RemoteCommunication.NOT_FOUND_INTERNET_CONNECTION, new Kuldo().kuld("{\"TYPE\":\"PING\",\"DATA\":{}}"));
                Assert.False(RemoteCommunication.checkIP("127.0.0.1", 1));
            }
            finally
            {
                RemoteCommunication.serverUrl = regi;
            }
        }
    }
}
