/*
 * Runs request XML through the file path and the components that answer it, with
 * MfeStandIn.MfeService serving replies for the whole class. Request and Parameter build the
 * request text that NfceTests also imports. Process writes that text to a fresh folder, hands it
 * to IntegradorProcess and reads back the one other XML file produced there. The remaining tests
 * check the parser's field mapping and the error replies for unknown components, missing
 * transactions, non-XML or missing files, and unknown or failing commands.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;
using Integrador.Support;
using Xunit;

namespace integradorcore.Tests
{
    public class RequestFileTests
    {
        /// <summary>
        /// Runs once before the first use of the class, so the service is served once for these
        /// tests and for NfceTests calls to Request.
        /// </summary>
        static RequestFileTests()
        {
            try
            {
                MfeStandIn.MfeService.Serve();
            }
            catch (Exception ex) when (ex is HttpListenerException || ex is System.Net.Sockets.SocketException)
            {
                // A stand-in started by hand already serves the address.
            }
        }

        internal static string Request(string component, string code, string parameters, bool transactions = true)
        {
            // Values are concatenated without escaping, so a name or value holding < or & yields
            // broken XML. transactions=false leaves the transactions element out entirely.
            return "<Integrador><component name=\"" + component + "\"/><command name=\"" + code + "\"/>"
                + (transactions ? "<transactions><id>venda-1</id></transactions>" : "")
                + "<Metodo><Nome>" + code + "</Nome><Parametros>" + parameters + "</Parametros></Metodo><RETURN/></Integrador>";
        }

        internal static string Parameter(string name, string value) => "<Parametro><Nome>" + name + "</Nome><Valor>" + value + "</Valor></Parametro>";

        /// <summary>
        /// Drops the request into a folder of its own, processes it as Watcher does and reads the
        /// response file back.
        /// </summary>
        private static string Process(string request)
        {
            // A folder named by a new Guid keeps each response file apart from those of other
            // tests.
            string folder = Path.Combine(Installation.InProcessData, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "request.xml");
            // With null no file is written, so ProcessFile meets a missing request.
            if (request != null)
                File.WriteAllText(file, request);
            new IntegradorProcess.IntegradorProcess().ProcessFile(file, folder);
            // Single throws unless exactly one XML file besides the request exists in the folder.
            return File.ReadAllText(Directory.GetFiles(folder, "*.xml").Single(f => f != file));
        }

        [Fact]
        public void SaleRequestFile_IsAnsweredByTheMfeServiceInTheResponseFile()
        {
            string response = Process(Request("26236", "4728", Parameter("NumeroSessao", "123456") + Parameter("CodigoDeAtivacao", "12345678") + Parameter("DadosVenda", "venda")));

            Assert.Contains("<MESSAGE>123456|4728|Comando 4728 executado: CodAtivacao=12345678, DadosVenda=venda</MESSAGE>", response);
        }

        [Fact]
        public void Parser_ReadsEveryFieldByItsUpperCaseName()
        {
            // These names differ in case from the properties, yet all are read. Of the two Chave
            // values the first is kept, and DadosVenda, never sent, stays null.
            var request = (ActivationRequest)new XmlResponseParser().ProcessDocument(XDocument.Parse(Request("26236", "4761",
                Parameter("numerosessao", "42") + Parameter("CODIGODEATIVACAO", "abc") + Parameter("Chave", "CFe123") + Parameter("CUf", "35") + Parameter("Chave", "second"))));

            Assert.Equal("4761", request.Code);
            Assert.Equal(42, request.NumeroSessao);
            Assert.Equal("abc", request.CodigoDeAtivacao);
            Assert.Equal("CFe123", request.Chave);
            Assert.Equal(35, request.CUf);
            Assert.Null(request.DadosVenda);
        }

        [Fact]
        public void UnknownComponent_AndRequestWithoutTransactions_GetTheErrorReply()
        {
            // The component name xyz comes back upper-cased in the error text.
            Assert.Contains("Elemento Component 'XYZ' desconhecido.", Process(Request("xyz", "4728", "")));

            string withoutTransactions = Process(Request("26236", "4728", "", transactions: false));
            // The failure reply is embedded as escaped text, so its tags appear as entities.
            Assert.Contains("&lt;STATUS&gt;FAIL&lt;/STATUS&gt;", withoutTransactions);
            Assert.Contains("O xml não contem transactions", withoutTransactions);
        }

        [Fact]
        public void FileThatIsNotXml_OrIsMissing_GetsAnXmlErrorReply()
        {
            Assert.Equal("Request de pagamento não permitida.", XDocument.Parse(Process("venda 1")).Root.Value);
            Assert.Contains("<STATUS>ERROR</STATUS>", Process(null));
        }

        [Fact]
        public void UnknownCommandCode_IsNotForwarded()
        {
            Assert.Equal("6770", new SatCommandComponent().Process(XDocument.Parse(Request("26236", "9999", Parameter("NumeroSessao", "1")))));
        }

        [Fact]
        public void FailedCommand_WrapsABareMessageOnly()
        {
            var component = new SatCommandComponent();

            Assert.True(component.IsBareMessage("Unable to connect"));
            Assert.False(component.IsBareMessage("1|2|3"));
            // A NumeroSessao that cannot be read as a number makes Process return 4589.
            Assert.Equal("4589", component.Process(XDocument.Parse(Request("26236", "4728", Parameter("NumeroSessao", "not a number")))));
        }
    }
}
