/*
 * Calls the integrator's host-facing methods by name through Installation.Invoke and checks their
 * answers, the settings they store and the files they leave. The static constructor runs once
 * before the first test. It creates the mfe-in and mfe-out folders under InProcessData and hands
 * them to MfeStandIn.MfeService, which the MFe tests rely on for answers. Report saves settings
 * that point the diagnose report at a fresh folder before generating it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Integrador.Support;
using integradorcore.Helpers;
using integradorcore.Models;
using ServiceStack;
using Xunit;

namespace integradorcore.Tests
{
    public class HostCallTests
    {
        private static readonly string MfeInput = Path.Combine(Installation.InProcessData, "mfe-in");
        private static readonly string MfeOutput = Path.Combine(Installation.InProcessData, "mfe-out");

        static HostCallTests()
        {
            Directory.CreateDirectory(MfeInput);
            Directory.CreateDirectory(MfeOutput);
            MfeStandIn.MfeService.WatchFolders(MfeInput, MfeOutput);
        }

        [Fact]
        public void SaveIntegradorMerchant_IsReadBackAsTheLocalMachine()
        {
            // The saved JSON is read back through a new service, whose LocalMachine stays null
            // until GetIntegradorSettings loads it.
            var response = (Response)Installation.Invoke("SaveIntegradorMerchant", "{\"cnpj\":\"11222333000144\",\"inputFolder\":\"/pdv/in\"}");

            var service = new MerchantSystemsService(true);
            service.GetIntegradorSettings();
            Assert.True(response.Success);
            Assert.Equal("11222333000144", service.LocalMachine.MerchantId);
            // inputFolder has no column of its own, so it is checked by parsing the stored
            // MerchantJSON.
            Assert.Equal("/pdv/in", service.LocalMachine.MerchantJSON.FromJson<MerchantJson>().inputFolder);
        }

        [Fact]
        public void Components_ListOneComponentForEachInternalComponent()
        {
            var components = ((string)Installation.Invoke("GetComponentsFromDownload", "")).FromJson<List<Component>>();

            // The expected component IDs are 1 and 2, and the local listing must equal
            // GetComponentsJson(false) exactly.
            Assert.Equal(new[] { 1, 2 }, components.Select(c => c.ComponentIDToInt));
            Assert.Equal(Installation.Invoke("GetComponentsJson", false), Installation.Invoke("GetComponentsLocal", ""));
        }

        [Fact]
        public void ExitFile_ConfigServer_AndConnections_OnAStartedIntegrador()
        {
            var installation = new Installation();
            installation.WriteSettings("12345678000190");
            Directory.CreateDirectory(installation.Data);
            File.WriteAllText(Path.Combine(installation.Data, "71153"), "{\"Porta\":1,\"IpServer\":\"127.0.0.1\",\"PortaTerminal\":2}");

            // Each argument is one command as a JSON array, run in order; the last answer comes
            // from CheckConnections.
            var output = installation.Run("[\"StartIntegrador\"]", "[\"GetIntegradorFileExit\"]", "[\"ExitLinuxFile\"]", "[\"ConfigServer\"]", "[\"CheckConnections\"]");

            // The exit file's path must appear JSON-encoded among the answers, the file written
            // into Data must be consumed, and CheckConnections must report its three flags as
            // true.
            Assert.Contains((installation.App + "71060").ToJson(), output);
            Assert.Equal("80222", File.ReadAllText(installation.App + "71060"));
            Assert.False(File.Exists(Path.Combine(installation.Data, "71153")));
            Assert.StartsWith("{\"isCollector\":true,\"isDist\":true,\"isTCPCollectorOrTCPDist\":true,", output.Last());
        }

        [Fact]
        public void AppAccessKey_IsTheSameOnEveryCall()
        {
            var key = (string)Installation.Invoke("GetAppAccessKey");

            // The key is eight groups of four upper-case hex digits joined by hyphens, such as
            // 1A2B-3C4D-5E6F-7A8B-9C0D-1E2F-3A4B-5C6D, and a second call must return the same key.
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){7}$", key);
            Assert.Equal(key, Installation.Invoke("GetAppAccessKey"));
        }

        private static string Mfe(string method, params object[] parameters)
        {
            // Mfe("LinkMfe", "1234", …) invokes LinkMfe(MfeInput, MfeOutput, "1234", …).
            return (string)Installation.Invoke(method, new object[] { MfeInput, MfeOutput }.Concat(parameters).ToArray());
        }

        [Fact]
        public void MfeTools_AreAnsweredFromTheCommandFile()
        {
            Assert.Contains("realizada com sucesso", Mfe("TestConsultaMfe"));
            // The answer is split on '|'. After the first field come the code, the message, the
            // state and the activation code passed in.
            Assert.Equal(new[] { "10000", "Resposta com sucesso", "ATIVADO", "1234" }, Mfe("ExtrairConsultarStatusOperacionalMfe", "1234").Split('|').Skip(1).Take(4));
            Assert.StartsWith("Log do MF-e da ativação 1234 ", Encoding.UTF8.GetString(Convert.FromBase64String(Mfe("ExtrairLogMfe", "1234").Split('|').Last())));
            // The punctuated tax id 12.345.678/0001-90 comes back as DoctoNumero=12345678000190,
            // digits only.
            Assert.EndsWith("|AssociarAssinatura|sucesso|CodigoAtivacao=1234;DoctoNumero=12345678000190;CodigoLink=L1", Mfe("LinkMfe", "1234", "12.345.678/0001-90", "L1"));
            Assert.EndsWith("|ConfigurarRede|sucesso|CodigoAtivacao=1234;DadosConfiguracao=<rede />", Mfe("ConfigNetworkMfe", "1234", "<rede />"));
            // The arguments go code, tax id, state code 35, then 1, which the answer reports as
            // SistemaAutorizado=1 ahead of CUF=35.
            Assert.EndsWith("|Ativarstmart|sucesso|CodigoAtivacao=1234;CNPJ=12345678000190;SistemaAutorizado=1;CUF=35", Mfe("ActiveMfe", "1234", "12.345.678/0001-90", "35", "1"));
        }

        [Fact]
        public void MfeAnswers_WithoutVersao_ForAnEmptyCode_AndForATaxIdWithoutDigits()
        {
            File.WriteAllText(Path.Combine(MfeOutput, "answer.xml"), MfeStandIn.MfeService.Answer("4242", "Outra", new Dictionary<string, string>()));
            // GetXmlOutput is private and static on MfeTest, so reflection calls it with the
            // output folder and the code of the answer written above, which has no versao node.
            var answer = (XmlDocument)typeof(MfeTest).GetMethod("GetXmlOutput", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { MfeOutput, "4242" });
            Assert.Null(answer.SelectSingleNode("//versao"));

            // An empty activation code gives FALHA as the answer's second field.
            Assert.Equal("FALHA", Mfe("ExtrairLogMfe", "").Split('|')[1]);
            // A tax id with no digits leaves DoctoNumero empty. A null one comes back as error
            // text inside the answer rather than as an exception.
            Assert.EndsWith("DoctoNumero=;CodigoLink=L1", Mfe("LinkMfe", "1234", "abc", "L1"));
            Assert.Contains("Value cannot be null", Mfe("LinkMfe", "1234", null, "L1"));
            // The result of CheckServiceMfe goes through ExceptionOf, and the innermost
            // exception's message must be the not-installed text.
            Assert.Equal("O serviço de MFe não está instalado. Instale e tente novamente", Installation.ExceptionOf(Installation.Invoke("CheckServiceMfe")).GetBaseException().Message);
        }

        private static string Report(string merchantInfo)
        {
            // Each call gets a new GUID-named folder, so the Single below sees only this report's
            // file.
            string folder = Path.Combine(Installation.InProcessData, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // outputFolderPath points the report at that folder; merchantInfo is the value the two
            // report tests vary.
            new MerchantSystemsService(true).SaveIntegradorSettings(new MerchantJson { cnpj = "12345678000190", inputFolder = MfeInput, outputFolder = MfeOutput, outputFolderPath = folder, merchantInfo = merchantInfo }.ToJson(), true);

            var exception = Installation.ExceptionOf(Installation.Invoke("GenerateDiagnoseReport", "1234"));

            // The call ends in a Win32Exception, yet the report file must already have been
            // written.
            Assert.IsType<System.ComponentModel.Win32Exception>(exception.GetBaseException());
            return File.ReadAllText(Directory.GetFiles(folder).Single());
        }

        [Fact]
        public void DiagnoseReport_IsWrittenWithAPanelForEachSection()
        {
            // Valid merchantInfo JSON gives five matches of the marker, one per section.
            Assert.Equal(5, Regex.Matches(Report("{\"Name\":\"Padaria\"}"), "65746").Count);
        }

        [Fact]
        public void DiagnoseReport_LeavesOutTheSectionsWhoseCallFails()
        {
            // An empty merchantInfo drops one section, leaving four matches.
            Assert.Equal(4, Regex.Matches(Report(""), "65746").Count);
        }
    }
}
