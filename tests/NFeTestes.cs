/*
 * Drives the NF-e jobs (sending, recibo query, situation query, cancellation, correction letter
 * and receipt confirmation) through the SEFAZ service behind Ambiente's proxy. NotaExemplo and
 * Autorizada build the notes used here and by the NFC-e, DANFE and printing tests. Each job fills
 * status fields on the note passed in, namely Motivo, cStat, Situacao and the protocols, and saves
 * XML under month folders of the site, which the tests check. Here Situacao reads 2 after an
 * accepted step and 3 after a rejection or for a cancelled note.
 */
using System;
using System.IO;
using System.Xml;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Util;
using Xunit;

namespace EvraLix.NF_e.Tests
{
    /// <summary>
    /// Jobs da NF-e pelo SEFAZ stand-in: envio, recibo e distribuição, consulta, cancelamento, carta de correção e confirmação.
    /// </summary>
    public class NFeTestes
    {
        private static readonly Random Numeros = new Random();
        private readonly string _site = Ambiente.IniciarSite();
        private readonly string _mes = DateTime.Now.ToString("yyyyMM");

        /// <summary>
        /// A nota de exemplo (exemplo/nfe.xml), com um número novo.
        /// </summary>
        public static NFe NotaExemplo(string arquivo = "nfe.xml")
        {
            NFe nfe = Serializacao.XMLParaClasse<NFe>(File.ReadAllText(Path.Combine(Ambiente.Raiz, "exemplo", arquivo)));
            // Next excludes its upper bound, so numbers run from 1 to 999999998. A fresh number
            // gives a fresh key, so reruns are not rejected as duplicates with 204.
            nfe.Ide_NumeroNF = Numeros.Next(1, 999999999);
            return nfe;
        }

        public static NFe Autorizada(NFe nota = null)
        {
            // Sends the note and then queries its recibo. Both calls update the same note, and the
            // note returned by the query is handed back.
            NFe nfe = new EnvioNFe().TransmitirNFe(nota ?? NotaExemplo(), Ambiente.Certificado);
            return new ConsultaReciboNFe().ConsultaReciboNFE(nfe, Ambiente.Certificado);
        }

        [Fact]
        public void Enviar_MontaChaveAssinaSalvaERecebeRecibo()
        {
            NFe nfe = new EnvioNFe().TransmitirNFe(NotaExemplo(), Ambiente.Certificado);

            int dv;
            // Recomputing the check digit over the first 43 characters must rebuild the same
            // 44-character key and the same digit.
            Assert.Equal(NotaFiscalHelper.GerarChaveCompleta(nfe.Ide_ChaveAcessoNFe.Substring(0, 43), out dv), nfe.Ide_ChaveAcessoNFe);
            // These 25 characters are everything ahead of the randomized note number, taken from
            // the example note.
            Assert.StartsWith("4326121234567800019555001", nfe.Ide_ChaveAcessoNFe);
            Assert.Equal(dv, nfe.Ide_DigitoVerificador);
            Assert.Equal("103 - Lote recebido com sucesso", nfe.Motivo);
            Assert.Equal(2, nfe.Situacao);
            Assert.Equal(15, nfe.nRec.Length);
            Assert.StartsWith("<enviNFe", nfe.XmlEnvio);
            Assert.Contains("<Signature", nfe.XmlEnvio);
            Assert.True(File.Exists(Path.Combine(_site, "NFe/Assinadas/Lotes", _mes, nfe.Ide_ChaveAcessoNFe + "-env.xml")));
        }

        [Fact]
        public void Recibo_AutorizaGeraDistribuicaoERejeitaDuplicadaERecibosDesconhecidos()
        {
            NFe nfe = NotaExemplo();
            // Accented text must survive signing and distribution unchanged, as checked in infCpl
            // below.
            nfe.Info_Complementares = "Entrega após às 14h, portão azul";
            Autorizada(nfe);
            Assert.Equal("100", nfe.cStat);
            Assert.Equal(2, nfe.Situacao);
            Assert.Equal(15, nfe.Protocolo.Length);
            // Only the shape is checked: two-digit, two-digit and four-digit date parts, then time
            // with seconds.
            Assert.Matches(@"^\d{2}/\d{2}/\d{4} \d{2}:\d{2}:\d{2}$", nfe.DataHoraAutorizacao);
            XmlDocument proc = new XmlDocument();
            proc.LoadXml(nfe.XmlDistribuicao);
            Assert.Equal("nfeProc", proc.DocumentElement.Name);
            Assert.Equal(nfe.Protocolo, proc.GetElementsByTagName("nProt")[0].InnerText);
            // The distribution XML keeps the note's signature.
            Assert.NotNull(proc.GetElementsByTagName("Signature")[0]);
            Assert.Equal("Entrega após às 14h, portão azul", proc.GetElementsByTagName("infCpl")[0].InnerText);
            Assert.True(File.Exists(Path.Combine(_site, "NFe/Distribuicao", _mes, nfe.Ide_ChaveAcessoNFe + "-procNFe.xml")));

            NFe segunda = NotaExemplo();
            // Reusing the authorized note's number gives the same key. The lot is still received,
            // but the recibo query reports 204 and leaves the protocol and distribution XML null.
            segunda.Ide_NumeroNF = nfe.Ide_NumeroNF;
            new EnvioNFe().TransmitirNFe(segunda, Ambiente.Certificado);
            new ConsultaReciboNFe().ConsultaReciboNFE(segunda, Ambiente.Certificado);
            Assert.Equal("204", segunda.cStat);
            Assert.Equal(3, segunda.Situacao);
            Assert.Null(segunda.Protocolo);
            Assert.Null(segunda.XmlDistribuicao);

            // The query needs only UF, environment and a recibo number the service never issued to
            // answer 106.
            NFe desconhecido = new NFe { Ide_CodUFEmitente = 43, Ide_Ambiente = 2, nRec = "439999999999999" };
            new ConsultaReciboNFe().ConsultaReciboNFE(desconhecido, Ambiente.Certificado);
            Assert.Equal("106", desconhecido.cStat);
            Assert.Equal(3, desconhecido.Situacao);
        }

        [Fact]
        public void Consultar_AutorizadaDesconhecidaECancelada()
        {
            NFe nfe = Autorizada();
            string protocolo = nfe.Protocolo;
            // Querying an authorized note keeps its protocol and status unchanged.
            new ConsultaNFe().ConsultaSituacaoNFE(nfe, Ambiente.Certificado);
            Assert.Equal("100", nfe.cStat);
            Assert.Equal(protocolo, nfe.Protocolo);
            Assert.Equal(2, nfe.Situacao);

            // A well-formed key that the service has not seen returns 217.
            NFe desconhecida = new NFe { Ide_CodUFEmitente = 43, Ide_Ambiente = 2, Ide_ChaveAcessoNFe = "43261212345678000195550010000001231000000013" };
            new ConsultaNFe().ConsultaSituacaoNFE(desconhecida, Ambiente.Certificado);
            Assert.Equal("217", desconhecida.cStat);
            Assert.Equal(3, desconhecida.Situacao);

            new CancelamentoNFE().SolicitarCancelamento(nfe, "Erro na emissao da nota", Ambiente.Certificado);
            // After cancellation the situation query reports 101 and Situacao 3, while the
            // cancellation call itself leaves Situacao 2, as the next test shows.
            new ConsultaNFe().ConsultaSituacaoNFE(nfe, Ambiente.Certificado);
            Assert.Equal("101", nfe.cStat);
            Assert.Equal("101 - Cancelamento de NF-e homologado", nfe.Motivo);
            Assert.Equal(3, nfe.Situacao);
        }

        [Fact]
        public void Cancelar_RegistraEventoERejeitaProtocoloErrado()
        {
            NFe errada = Autorizada();
            // A protocol that is not the note's own gets the cancellation rejected with 222, and
            // no cancellation protocol is set.
            errada.Protocolo = "143000000000000";
            new CancelamentoNFE().SolicitarCancelamento(errada, "Erro na emissao", Ambiente.Certificado);
            Assert.Equal(3, errada.Situacao);
            Assert.StartsWith("222 - ", errada.Motivo);
            Assert.Null(errada.ProtocoloCancelameto);

            NFe nfe = Autorizada();
            new CancelamentoNFE().SolicitarCancelamento(nfe, "Erro na emissão", Ambiente.Certificado);
            Assert.Equal(2, nfe.Situacao);
            Assert.Equal("135 - Evento registrado e vinculado a NF-e", nfe.Motivo);
            Assert.Equal(15, nfe.ProtocoloCancelameto.Length);
            Assert.True(File.Exists(Path.Combine(_site, "NFe/Cancelamentos/Retorno", _mes, nfe.Ide_ChaveAcessoNFe + "-can-ret.xml")));
        }

        [Fact]
        public void CartaCorrecao_RegistraSalvaEExigeTexto()
        {
            NFe nfe = Autorizada();
            string autorizacao = nfe.Protocolo;
            new CartaCorrecaoNFe().EnviarCartaCorrecao(nfe, Ambiente.Certificado, "Corrigir o endereço de entrega");
            Assert.Equal("135", nfe.cStat);
            Assert.Equal(2, nfe.Situacao);
            // The correction letter gets its own protocol and leaves the authorization protocol
            // intact.
            Assert.Equal(autorizacao, nfe.Protocolo);
            Assert.Equal(15, nfe.ProtocoloCartaCorrecao.Length);
            Assert.True(File.Exists(Path.Combine(_site, "NFe/CartaoCorrecao", _mes, nfe.Ide_ChaveAcessoNFe + "-cart.xml")));
            // Two files are written, -cart.xml and -cart-ret.xml, in separate folders.
            Assert.True(File.Exists(Path.Combine(_site, "NFe/Distribuicao", _mes, "CartaCorrecao", nfe.Ide_ChaveAcessoNFe + "-cart-ret.xml")));

            // An empty correction text yields this message in Motivo, without a status code.
            new CartaCorrecaoNFe().EnviarCartaCorrecao(nfe, Ambiente.Certificado, "");
            Assert.Equal("Não foi especificado uma correção para o evento.", nfe.Motivo);

            // A correction letter does not block a later cancellation.
            new CancelamentoNFE().SolicitarCancelamento(nfe, "Erro na emissao da nota", Ambiente.Certificado);
            Assert.Equal("135 - Evento registrado e vinculado a NF-e", nfe.Motivo);
        }

        [Fact]
        public void Confirmar_PeloDestinatario()
        {
            NFe nfe = Autorizada();
            // Receipt confirmation is registered as an event too, with 135 and its own protocol in
            // ProtocoloConfRecebto.
            new ConfirmacaoRecebimento().Confirmar(nfe, Ambiente.Certificado);
            Assert.Equal("135 - Evento registrado e vinculado a NF-e", nfe.Motivo);
            Assert.Equal(2, nfe.Situacao);
            Assert.Equal(15, nfe.ProtocoloConfRecebto.Length);
        }
    }
}
