/*
 * Prints NFC-e receipts and sends printer commands, then checks them in the command log read back
 * from the file named by BEMATECH_SPOOL. Each instance picks its own log file, and Spool() drains
 * it, so every read shows only the commands issued since the previous read. Environment variables
 * are process-wide, and the assembly-level switch-off of parallel tests in Ambiente keeps the
 * tests from overwriting each other's values.
 */
using System;
using System.IO;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.ImpressaoNFCe;
using Xunit;

namespace EvraLix.NF_e.Tests
{
    /// <summary>
    /// Impressão do DANFE da NFC-e e comandos da impressora, lidos do spool do stand-in da Bematech.
    /// </summary>
    public class ImpressaoTestes
    {
        private readonly string _spool = Path.Combine(Path.GetTempPath(), "bematech-" + Guid.NewGuid().ToString("N") + ".txt");

        public ImpressaoTestes()
        {
            Ambiente.IniciarSite();
            Environment.SetEnvironmentVariable("BEMATECH_SPOOL", _spool);
        }

        private string Spool()
        {
            // A missing file reads as empty. File.Delete also accepts a missing file, so clearing
            // the log never fails.
            string texto = File.Exists(_spool) ? File.ReadAllText(_spool) : "";
            File.Delete(_spool);
            return texto;
        }

        [Fact]
        public void ImprimirNFCE_CupomCompletoEmContingenciaESemDetalhe()
        {
            NFe nfce = DanfeTestes.NFCeAutorizada();
            // The first call prints outside contingency and with the items; the second call below
            // inverts both flags.
            new Impressao().ImprimirNFCE(nfce, false, true);
            string cupom = Spool();

            Assert.StartsWith("[MP2064] IniciaPorta USB", cupom);
            // Lines in the log end with "\n\r".
            Assert.Contains(" EMPRESA EXEMPLO LTDA\n\r RUA DOS ANDRADAS-1000 PORTO ALEGRE-RS\n\r", cupom);
            Assert.Contains("001 07891000315507 CAFE TORRADO E MOIDO TRADICIONAL EMBALAGEM A \n\r    VACUO 500 GRAMAS                    2.00 PC     17.50     35.00", cupom);
            Assert.Contains("002 004004 ACUCAR CRISTAL 1KG", cupom);
            Assert.Contains(" Qtd. total de itens: 2                   Valor Total:       50.00", cupom);
            Assert.Contains(" Cartão                                                      30.00", cupom);
            // The first 29 characters of the key grouped in fours are its first six blocks: 6 × 4
            // digits plus 5 spaces.
            Assert.Contains(System.Text.RegularExpressions.Regex.Replace(nfce.Ide_ChaveAcessoNFe, "(?!^).{4}", " $0", System.Text.RegularExpressions.RegexOptions.RightToLeft).Substring(0, 29), cupom);
            Assert.Contains(" CPF - 12345678909 JOSE DA SILVA", cupom);
            // The QR command carries exactly the value that QRCodeHelper computes for the same
            // note.
            Assert.Contains("[MP2064] ImprimeCodigoQRCODE 1 4 0 10 1 " + new QRCodeHelper().CalcularValorQRCode(nfce) + "\n", cupom);
            Assert.Contains("   Protocolo " + nfce.Protocolo + " " + nfce.DataHoraAutorizacao, cupom);
            Assert.EndsWith("[MP2064] AcionaGuilhotina 0\n[MP2064] FechaPorta\n", cupom);

            new Impressao().ImprimirNFCE(nfce, true, false);
            cupom = Spool();
            Assert.Contains("EMITIDA EM CONTIGÊNCIA", cupom);
            // In contingency neither the protocol line nor the item lines are printed.
            Assert.DoesNotContain("Protocolo", cupom);
            Assert.DoesNotContain("CAFE TORRADO", cupom);
        }

        [Fact]
        public void Comandos_GavetaCentralizaEDescentralizaNoModeloPassado()
        {
            Impressao impressao = new Impressao();
            Assert.Equal(1, impressao.AbreGaveta(ModeloImpressora_NFCE.Bematech_32));
            impressao.Centraliza(ModeloImpressora_NFCE.Bematech_64);
            impressao.Descentraliza(ModeloImpressora_NFCE.Bematech_32);
            // Each command is logged under the model passed to it, Bematech_32 as MP2032 and
            // Bematech_64 as MP2064, whatever model the previous call used.
            Assert.Equal("[MP2032] ComandoTX 3 1B 76 8C\n[MP2064] ComandoTX 3 1B 61 01\n[MP2032] ComandoTX 3 1B 61 00\n", Spool());
        }

        [Fact]
        public void StatusPapel_MensagemPeloStatus()
        {
            Impressao impressao = new Impressao();
            string[] mensagens = new string[4];
            int i = 0;
            foreach (string status in new[] { "5", "32", "9", "24" })
            {
                // The variable set before each call decides the status that StatusPapel sees.
                Environment.SetEnvironmentVariable("BEMATECH_STATUS", status);
                mensagens[i++] = impressao.StatusPapel(ModeloImpressora_NFCE.Bematech_32);
            }
            // Cleared so the last status does not carry into other tests.
            Environment.SetEnvironmentVariable("BEMATECH_STATUS", null);

            // Status 24 maps to an empty message.
            Assert.Equal(new[] { "Atenção: Impressora com pouco papapel! Verifique.", "Atenção: Impressora sem papel! Verifique.", "Atenção: Tampa da impressora aberta! Verifique.", "" }, mensagens);
        }
    }
}
