/*
 * Authorizes notes through the SEFAZ service behind Ambiente's proxy, renders their DANFE PDFs and
 * the NFC-e QR Code, and checks the output. PDF text and images are read by running pdftotext and
 * pdfimages, which must be on the PATH. NFCeAutorizada is also used by ImpressaoTestes.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.ImpressaoNFCe;
using Xunit;

namespace EvraLix.NF_e.Tests
{
    /// <summary>
    /// DANFE da NF-e e da NFC-e em PDF e o QR Code da NFC-e, sobre notas autorizadas pelo SEFAZ stand-in.
    /// </summary>
    public class DanfeTestes
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes into its own temporary
        /// site.
        /// </summary>
        private readonly string _site = Ambiente.IniciarSite();
        private readonly string _logo = Path.Combine(Ambiente.Raiz, "exemplo", "logo.png");

        public static NFe NFCeAutorizada()
        {
            NFe nfce = new EnvioNFCe().TransmitirNFCe(NFeTestes.NotaExemplo("nfce.xml"), Ambiente.Certificado, false);
            // The recibo query brings the note to authorized and fills Protocolo. The false above
            // keeps the signed lot file off disk, as NFCeTestes checks.
            return new ConsultaReciboNFe().ConsultaReciboNFE(nfce, Ambiente.Certificado);
        }

        private static string Executar(string programa, string argumentos)
        {
            ProcessStartInfo inicio = new ProcessStartInfo(programa, argumentos.Replace('\\', '/')) { RedirectStandardOutput = true, UseShellExecute = false };
            using (Process processo = Process.Start(inicio))
            {
                // Output is read to the end before waiting, so a tool that fills the pipe buffer
                // cannot block WaitForExit.
                string saida = processo.StandardOutput.ReadToEnd();
                processo.WaitForExit();
                return saida;
            }
        }

        [Fact]
        public void DanfeNFe_PdfComChaveEmitenteDestinatarioTotaisDuplicatasEItens()
        {
            NFe nfe = NFeTestes.Autorizada();
            nfe.CaminhoLogoEmpresa = _logo;
            nfe.PDF_CaminhoDanfe = Path.Combine(_site, "PDF");
            new DanfeNFe(nfe).GerarDanfe();

            // On success PDF_CaminhoDanfe turns from the target folder into the full file path,
            // named after the access key.
            Assert.EndsWith(nfe.Ide_ChaveAcessoNFe + ".pdf", nfe.PDF_CaminhoDanfe);
            string texto = Executar("pdftotext", "-layout \"" + nfe.PDF_CaminhoDanfe + "\" -");
            // Groups the key in fours from the right, as the DANFE prints it. For "12345678" the
            // right-to-left matches are "5678" and "1234", and (?!^) keeps a space off the front,
            // giving "1234 5678".
            Assert.Contains(Regex.Replace(nfe.Ide_ChaveAcessoNFe, "(?!^).{4}", " $0", RegexOptions.RightToLeft), texto);
            Assert.Contains("EMPRESA EXEMPLO LTDA", texto);
            Assert.Contains("CLIENTE DESTINO COMERCIO LTDA", texto);
            Assert.Contains("98.765.432/0001-98", texto);
            Assert.Contains("1.360,00", texto);
            Assert.Contains(nfe.Protocolo, texto);
            // The duplicatas must read number, due date and value, in that order, with a dot as
            // the decimal separator.
            Assert.Matches(@"001\s+12/01/2027\s+680\.00\s+002\s+12/02/2027\s+680\.00", texto);
            Assert.Contains("MONITOR LED 24 POLEGADAS", texto);
            Assert.Contains("CABO HDMI 2 METROS", texto);
            // pdfimages -list prints one row per embedded image of type "image", and exactly two
            // are expected.
            Assert.Equal(2, Executar("pdfimages", "-list \"" + nfe.PDF_CaminhoDanfe + "\"").Split('\n').Count(l => l.Contains(" image ")));

            NFe semLogo = NFeTestes.Autorizada();
            // This file was never created in the fresh site, so generation stops with the logo
            // message.
            semLogo.CaminhoLogoEmpresa = Path.Combine(_site, "sem-logo.png");
            semLogo.PDF_CaminhoDanfe = Path.Combine(_site, "PDF");
            new DanfeNFe(semLogo).GerarDanfe();
            Assert.Equal("Arquivo do logotipo da empresa não especificado.", semLogo.Motivo);
            // On that failure the folder path is kept and no PDF is written under the key's name.
            Assert.Equal(Path.Combine(_site, "PDF"), semLogo.PDF_CaminhoDanfe);
            Assert.False(File.Exists(Path.Combine(_site, "PDF", semLogo.Ide_ChaveAcessoNFe + ".pdf")));
        }

        [Fact]
        public void DanfeNFCe_PdfComPagamentosEQRCode()
        {
            NFe nfce = NFCeAutorizada();
            nfce.CaminhoLogoEmpresa = _logo;
            nfce.PDF_CaminhoDanfe = Path.Combine(_site, "PDF");
            new DanfeNFCe(nfce).GerarDanfe();

            string texto = Executar("pdftotext", "-layout \"" + nfce.PDF_CaminhoDanfe + "\" -");
            Assert.Matches(@"Dinheiro\s+20\.00", texto);
            Assert.Matches(@"Cartão\s+30\.00", texto);
            Assert.Contains("JOSE DA SILVA", texto);
            Assert.Contains("Obrigado pela preferencia", texto);
            Assert.Contains(nfce.Protocolo, texto);
            // In pdfimages -list the width and height columns sit side by side, so this asserts a
            // 180 by 180 image.
            Assert.Contains("180   180", Executar("pdfimages", "-list \"" + nfce.PDF_CaminhoDanfe + "\""));
        }

        [Fact]
        public void QRCode_ValorComHashDoCSCImagemEArquivo()
        {
            NFe nfce = NFCeAutorizada();
            QRCodeHelper helper = new QRCodeHelper();

            string valor = helper.CalcularValorQRCode(nfce);
            Assert.StartsWith("https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx?chNFe=" + nfce.Ide_ChaveAcessoNFe + "&nVersao=100&tpAmb=2&cDest=12345678909&", valor);
            // The hashed text is the query string from just after '?' up to, but not including,
            // "&cHashQRCode=".
            string consulta = valor.Substring(valor.IndexOf('?') + 1, valor.IndexOf("&cHashQRCode=") - valor.IndexOf('?') - 1);
            byte[] hash = new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(consulta + nfce.CSC_EmpresaContribuinte));
            // The hash is the SHA-1 of the query plus the CSC, written as lowercase hex:
            // BitConverter gives "AB-CD", which becomes "abcd".
            Assert.EndsWith("&cHashQRCode=" + BitConverter.ToString(hash).Replace("-", "").ToLower(), valor);

            using (Bitmap imagem = new Bitmap(helper.GerarQRCode(nfce)))
            {
                Assert.Equal(180, imagem.Width);
                // ZXing, limited to QR Code, must decode the bitmap back to exactly the computed
                // value.
                Assert.Equal(valor, new ZXing.BarcodeReader { Options = { PossibleFormats = new[] { ZXing.BarcodeFormat.QR_CODE } } }.Decode(imagem).Text);
            }

            // The helper saves a bitmap named after the access key and returns its path, and that
            // image must also be 180 pixels high.
            string caminho = helper.RetornaCaminhoImagemQRCode(nfce);
            Assert.EndsWith("QrCode_" + nfce.Ide_ChaveAcessoNFe + ".bmp", caminho);
            using (Image bmp = Image.FromFile(caminho))
                Assert.Equal(180, bmp.Height);
        }
    }
}
