/*
 * Drives NfceProcessor and Installation against the server started by ServerStandIn and checks the
 * exact text that comes back. Requests are built with the RequestFileTests helpers, so cases
 * differ only in method code and Homologacao value. The last test switches the server off with
 * ServerStandIn.Down to see the values the code returns on its own.
 */
using System.Xml.Linq;
using Integrador.Support;
using RestSharp;
using Xunit;
using static integradorcore.Tests.RequestFileTests;

namespace integradorcore.Tests
{
    public class NfceTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so Start runs before every test here.
        /// </summary>
        public NfceTests()
        {
            ServerStandIn.Start();
        }

        private static string Nfce(string method, string homologacao)
        {
            // Component and parameters are fixed, and the reply is cast to string, which throws
            // InvalidCastException for any other non-null result.
            return (string)new NfceProcessor().Process(XDocument.Parse(Request("6758", method,
                Parameter("NUMEROSESSAO", "555") + Parameter("DADOS", "nota") + Parameter("VERSAODADOS", "4.00") + Parameter("CUF", "35") + Parameter("nNF", "1001") + Parameter("Homologacao", homologacao))));
        }

        [Fact]
        public void NfceRequest_ReachesTheServerAndItsAnswerComesBack()
        {
            Assert.Equal("{\"Msg\":\"Operação 271 da NFC-e 1001 recebida (UF 35, versão 4.00)\",\"Retorno\":\"nota\",\"NumeroSessao\":\"555\",\"Identificador\":null}", Nfce("4939", ""));
        }

        [Fact]
        public void MerchantInfo_ThroughStartup_IsTheServersAnswer()
        {
            var response = (IRestResponse)Installation.Invoke("GetMerchantInfo", "12345678000190", "111");

            Assert.Equal("{\"TaxID\":\"12345678000190\",\"IE\":\"111\",\"Name\":\"Estabelecimento 12345678000190\",\"Valid\":true}", response.Content);
        }

        [Fact]
        public void Homologacao_TakesTheHomologationTwin()
        {
            // With Homologacao "H", method 4939 answers as operation 617 instead of 271, while "0"
            // leaves 6144 on 564.
            Assert.Contains("Operação 617 ", Nfce("4939", "H"));
            Assert.Contains("Operação 564 ", Nfce("6144", "0"));
            Assert.Contains("Operação 924 ", Nfce("6144", "H"));
        }

        [Fact]
        public void UnknownMethod_AndServerDown_EndInTheCodesOwnValues()
        {
            Assert.Equal("6770", Nfce("NfeOutra", ""));
            ServerStandIn.Down(() => Assert.Equal("6945", Nfce("4939", "")));
            ServerStandIn.Down(() => Assert.NotNull(Installation.ExceptionOf(Installation.Invoke("CheckMerchantSystemConfig", "KEY"))));
        }
    }
}
