/*
 * Runs the host through Installation with JSON command arrays and checks what StartIntegrador
 * stores and returns. Run gives the output lines. The last line holds a JSON string whose content
 * is itself JSON, hence the double FromJson. The cases cover a first start, a start over a row
 * saved earlier, a second host ending the first, and a start without the settings file.
 */
using System.Linq;
using Integrador.Support;
using integradorcore.Application;
using integradorcore.Models;
using ServiceStack;
using Xunit;

namespace integradorcore.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartIntegrador_WithNoRowYet_StoresAndReturnsTheSettingsRow()
        {
            var installation = new Installation();
            installation.WriteSettings("12345678000190");

            var row = installation.Run("[\"StartIntegrador\"]").Last().FromJson<string>().FromJson<MerchantSystemRecord>();

            Assert.Equal("12345678000190", row.MerchantId);
            Assert.Equal(ServerInformation.GetAppAccessKey(), row.MerchantIntegradorKey);
            Assert.Equal(installation.Input, row.MerchantJSON.FromJson<MerchantJson>().inputFolder);
        }

        [Fact]
        public void StartIntegrador_UpdatesAStoredKeyThatDiffers_AndKeepsTheStoredSettings()
        {
            var installation = new Installation();
            installation.WriteSettings("12345678000190");
            // The saved row carries cnpj 999 and OLD-KEY. The start replaces only the key, so
            // MerchantId stays 999 rather than the settings value.
            installation.Run("[\"SaveIntegradorMerchant\",\"{\\\"cnpj\\\":\\\"999\\\",\\\"chaveAcesso\\\":\\\"OLD-KEY\\\"}\"]");

            var row = installation.Run("[\"StartIntegrador\"]").Last().FromJson<string>().FromJson<MerchantSystemRecord>();

            Assert.Equal(ServerInformation.GetAppAccessKey(), row.MerchantIntegradorKey);
            Assert.Equal("999", row.MerchantId);
        }

        [Fact]
        public void StartIntegrador_EndsTheOtherHostOfTheSameInstallationOnly()
        {
            var installation = new Installation();
            installation.WriteSettings("12345678000190");
            using (var first = installation.Start("[\"StartIntegrador\"]"))
            {
                // Lines are skipped until the first one starting with a quote, which is the first
                // JSON answer. If the host exits before that, ReadLine gives null and StartsWith
                // throws.
                while (!first.StandardOutput.ReadLine().StartsWith("\""))
                {
                }

                var output = installation.Run("[\"StartIntegrador\"]");

                // The second start must end the first host within ten seconds and still answer
                // with a JSON object.
                Assert.True(first.WaitForExit(10000));
                Assert.StartsWith("\"{", output.Last());
            }
        }

        [Fact]
        public void StartIntegrador_WithoutSettingsFile_EndsInTheException()
        {
            var installation = new Installation();

            var output = installation.Run("[\"StartIntegrador\"]", "[\"GetComponentsJson\",false]");

            // The failed start is reported on the second-to-last line, and the next command still
            // runs and lists two components.
            Assert.Contains("FileNotFoundException", output[output.Count - 2]);
            Assert.Equal(2, output.Last().FromJson<string>().FromJson<Component[]>().Length);
        }
    }
}
