/*
 * Sends NFC-e notes through the SEFAZ service behind Ambiente's proxy and checks the signed XML,
 * the files saved under the site and the status fields. One test cuts off the SEFAZ, lets the send
 * fall back to contingency, then restores the proxy and resends the same note. Files land in month
 * folders named yyyyMM, taken from the clock when the instance is built.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using EvraLix.NF_e.Entidade;
using Xunit;

namespace EvraLix.NF_e.Tests
{
    /// <summary>
    /// Jobs da NFC-e pelo SEFAZ stand-in: envio, contingência quando a SEFAZ não responde e reenvio em contingência.
    /// </summary>
    public class NFCeTestes
    {
        private const string NS = "http://www.portalfiscal.inf.br/nfe";
        private readonly string _site = Ambiente.IniciarSite();
        private readonly string _mes = DateTime.Now.ToString("yyyyMM");

        [Fact]
        public void Nfce_EnviaComPagamentosEAutorizaPeloRecibo()
        {
            // Without the third argument the signed lot is saved as -env.xml, while passing false
            // skips that file but still builds XmlEnvio.
            NFe nfce = new EnvioNFCe().TransmitirNFCe(NFeTestes.NotaExemplo("nfce.xml"), Ambiente.Certificado);
            Assert.Equal("103 - Lote recebido com sucesso", nfce.Motivo);
            Assert.Equal(2, nfce.Situacao);
            Assert.True(File.Exists(Path.Combine(_site, "NFCe/Assinadas/Lotes", _mes, nfce.Ide_ChaveAcessoNFe + "-env.xml")));
            XmlDocument envio = new XmlDocument();
            envio.LoadXml(nfce.XmlEnvio);
            // The two payments become two pag elements in order, and the second carries card data.
            XmlNodeList pag = envio.GetElementsByTagName("pag", NS);
            Assert.Equal(2, pag.Count);
            Assert.Equal("01", ((XmlElement)pag[0])["tPag"].InnerText);
            Assert.Equal("02", ((XmlElement)pag[1])["card"]["tBand"].InnerText);
            Assert.Equal("1", envio.GetElementsByTagName("indFinal", NS)[0].InnerText);

            // The recibo query authorizes the lot and writes the procNFe distribution file.
            new ConsultaReciboNFe().ConsultaReciboNFE(nfce, Ambiente.Certificado);
            Assert.Equal("100", nfce.cStat);
            Assert.True(File.Exists(Path.Combine(_site, "NFCe/Distribuicao", _mes, nfce.Ide_ChaveAcessoNFe + "-procNFe.xml")));

            NFe semArquivo = new EnvioNFCe().TransmitirNFCe(NFeTestes.NotaExemplo("nfce.xml"), Ambiente.Certificado, false);
            Assert.Equal(2, semArquivo.Situacao);
            Assert.Contains("<enviNFe", semArquivo.XmlEnvio);
            Assert.False(File.Exists(Path.Combine(_site, "NFCe/Assinadas/Lotes", _mes, semArquivo.Ide_ChaveAcessoNFe + "-env.xml")));
        }

        [Fact]
        public void Contingencia_SemSefazRefazEmContingenciaEReenviaDepois()
        {
            NFe nfce = NFeTestes.NotaExemplo("nfce.xml");
            Ambiente.SefazForaDoAr();
            // The return value is ignored because the note passed in is changed in place to
            // contingency emission.
            new EnvioNFCe().TransmitirNFCe(nfce, Ambiente.Certificado);

            Assert.Equal(4, nfce.Situacao);
            Assert.Equal(9, nfce.Ide_TipoEmissao);
            // In the 44-digit access key, index 34 holds the emission type, after UF, year-month,
            // CNPJ, model, series and number, so the key was rebuilt with type 9.
            Assert.Equal('9', nfce.Ide_ChaveAcessoNFe[34]);
            XmlDocument envio = new XmlDocument();
            envio.LoadXml(nfce.XmlEnvio);
            Assert.Equal("9", envio.GetElementsByTagName("tpEmis", NS)[0].InnerText);
            Assert.NotNull(envio.GetElementsByTagName("dhCont", NS)[0]);
            Assert.Equal("Falha de comunicacao com o servidor da SEFAZ", envio.GetElementsByTagName("xJust", NS)[0].InnerText);
            // The infNFe Id must carry the rebuilt key, not the one the note started with.
            Assert.Equal("NFe" + nfce.Ide_ChaveAcessoNFe, ((XmlElement)envio.GetElementsByTagName("infNFe", NS)[0]).GetAttribute("Id"));

            // Points the proxy back at the SEFAZ service before resending.
            WebRequest.DefaultWebProxy = new WebProxy(Ambiente.ProxySefaz);
            new EnvioNFCe().TransmitirNFCeContigencia(nfce, Ambiente.Certificado);
            Assert.Equal("103 - Lote recebido com sucesso", nfce.Motivo);
            Assert.Equal(2, nfce.Situacao);

            new ConsultaReciboNFe().ConsultaReciboNFE(nfce, Ambiente.Certificado);
            Assert.Equal("100", nfce.cStat);
        }
    }
}
