using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using EvraLix.NF_e.Schemas.leiauteCancNFe_v2_00;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Util;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Builds, signs and sends the cancellation event for an invoice, then writes the returned
    /// status, reason and cancellation protocol back onto the NFe object.
    /// </summary>
    public class CancelamentoNFE
    {
        /// <summary>
        /// Cancelar a NFe
        /// </summary>
        /// <param name="nfe">Objeto NFe com os dados da NFe a ser cancelada</param>
        /// <param name="justificativa">Justificativa do cancelamento</param>
        /// <param name="certificado">Informar certificado a ser utilizado para assinar o XML</param>
        /// <returns>Retorno do cancelamento preenchido no objeto NFe</returns>
        public NFe SolicitarCancelamento(NFe nfe, string justificativa, X509Certificate2 certificado)
        {
            // Any failure along the way is not rethrown; only its message lands in nfe.Motivo, so
            // callers must read the returned object to learn what happened.
            try
            {
                Patch_Arquivos pathArquivoHelper = new Patch_Arquivos();
                // The event URL is resolved before the XML is built because GerarXml refuses to
                // continue when it comes back empty.
                var url = WebServiceURL.DefineURLEvento(nfe);
                XmlDocument xml = GerarXml(nfe, justificativa, certificado, url);
                // CriarEnvelopeCancelamento removes the first child of xml, so the signed document
                // is altered after this call and must not be reused afterwards.
                var envelope = CriarEnvelopeCancelamento(xml, nfe.Ide_CodUFEmitente.ToString());
                XmlHelper xmlHelper = new XmlHelper();
                                
                // The outgoing envelope is saved before transmission, so a copy exists even when
                // the send throws.
                xmlHelper.SalvarXML(envelope, nfe.Ide_ChaveAcessoNFe, pathArquivoHelper.Cancelamento_Envio, Tipo_Prefixo_Arquivo_NFE.can_); 

                Transmissao transmissaoNfe = new Transmissao();
                var retNfe = transmissaoNfe.TransmitirNFE(envelope, certificado, url);
                xmlHelper.SalvarXML(retNfe, nfe.Ide_ChaveAcessoNFe, pathArquivoHelper.Cancelamento_Retorno, Tipo_Prefixo_Arquivo_NFE.can_ret_);

                #region processar retorno dp cancelamento
                // The return is saved to disk before processing, so a malformed response can still
                // be inspected.
                ProcessarRetorno(nfe, retNfe);
                #endregion
            }
            catch(Exception ex)
            {
                // Situacao and ProtocoloCancelameto keep whatever they held before when an
                // exception escapes, because only Motivo is set here.
                nfe.Motivo = ex.Message;
            }

            return nfe;
        }

        /// <summary>
        /// Processar o retorno da requisição de cancelamento 
        /// </summary>
        /// <param name="nfe">Objeto NFe que foi solicitado o cancelamento</param>
        /// <param name="xmlRetorno">Xml de retorno do SEFAZ</param>
        public void ProcessarRetorno(NFe nfe, XmlDocument xmlRetorno)
        {
            // Starts as 3 (not cancelled) and becomes 2 only on cStat 135; any other code, or no
            // infEvento at all, leaves 3 with the default reason.
            int situacao = 3;
            string motivo = "Retorno do cancelamento não processado.";
            string protocolo = null;

            // Verifica se o retorno do cancelamento foi processado pela SEFAZ
            XmlDocument xmlRetEvento = new XmlDocument();
            if (xmlRetorno.GetElementsByTagName("infEvento").Count > 0)
            {
                // Only the first infEvento is read; it is copied into its own document so that the
                // lookups below cannot pick up cStat or xMotivo from the outer batch header.
                xmlRetEvento.LoadXml(xmlRetorno.GetElementsByTagName("infEvento")[0].OuterXml);
                // Localiza o protocolo no xml de retorno
                string cStat = string.Empty;
                if (xmlRetEvento.GetElementsByTagName("cStat").Count > 0)
                    cStat = xmlRetEvento.GetElementsByTagName("cStat")[0].InnerText;
                if (cStat.Equals("135"))
                    situacao = 2;

                string textoMotivo = string.Empty;
                if (xmlRetEvento.GetElementsByTagName("xMotivo").Count > 0)
                    textoMotivo = xmlRetEvento.GetElementsByTagName("xMotivo")[0].InnerText;

                if (xmlRetEvento.GetElementsByTagName("nProt").Count > 0)
                    protocolo = xmlRetEvento.GetElementsByTagName("nProt")[0].InnerText;

                // When cStat is missing the reason starts with an empty code, for example " -
                // text".
                motivo = string.Format("{0} - {1}", cStat, textoMotivo);
            }                       
            nfe.Situacao = situacao;
            nfe.Motivo = motivo;
            // The protocol is cleared to null when the return has no nProt, overwriting any
            // earlier value.
            nfe.ProtocoloCancelameto = protocolo;
        }

        /// <summary>
        /// Cria o envelope SOAP de cancelamento no formado <cancNFe xmlns="http://www.portalfiscal.inf.br/nfe" versao="2.00"></cancNFe> em seguida
        /// carrega no node <nfeDadosMsg></nfeDadosMsg> do envelope SOAP o conteúdo de <cancNFe></cancNFe>.
        /// </summary>
        /// <param name="xml">Deve ser o xml no formato <cancNFe xmlns="http://www.portalfiscal.inf.br/nfe" versao="2.00"></cancNFe></param>
        /// <returns></returns>
        public XmlDocument CriarEnvelopeCancelamento(XmlDocument xml, string codUF)
        {
            //Verificar o se o envelope xml de envio do cancelamento existe
            if (SOAP_Envelopes.SOAP_Cancelamento.Count() == 0)
                throw new Exception("O envelope SOAP do Cancelamento NF-e de envio não foi localizado");

            //Carregamento o envelope no objeto xml
            XmlDocument soapCancelamentoEnvio = new XmlDocument();
            // A missing cUF or nfeDadosMsg node is skipped without error, so a malformed template
            // still yields an envelope, just without the event.
            soapCancelamentoEnvio.LoadXml(SOAP_Envelopes.SOAP_Cancelamento);

            // Verificar se o nó existe
            #region Informar o codigo da uf
            if (soapCancelamentoEnvio.GetElementsByTagName("cUF").Count > 0)
            {
                XmlNode nodecUF = soapCancelamentoEnvio.GetElementsByTagName("cUF")[0];
                nodecUF.InnerText = codUF;
            }
            #endregion

            #region Adicionar no espaco reservado do soap a nota que sera cancelada

            if (soapCancelamentoEnvio.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                XmlNode nodeDadosMsg = soapCancelamentoEnvio.GetElementsByTagName("nfeDadosMsg")[0];
                // The first child is expected to be the XML declaration; it is dropped because a
                // declaration cannot appear inside nfeDadosMsg. This mutates the caller's
                // document.
                xml.RemoveChild(xml.FirstChild);
                nodeDadosMsg.InnerXml = xml.InnerXml;
            }
            #endregion
            return soapCancelamentoEnvio;
        }

        /// <summary>
        /// Método que gera o xml de cancelamento em conformidade com o schema
        /// </summary>
        /// <param name="nfe">Instancia da NFe que será cancelada</param>
        /// <param name="justificativa">Justificativa do cancelamento</param>
        /// <returns></returns>
        private XmlDocument GerarXml(NFe nfe, string justificativa, X509Certificate2 certificado, string url)
        {
            // Only the empty string is checked here; a null URL gets past this test.
            if(url == "")
            {
                throw new Exception("Não foi configurada a URL do webservice de retorno da recepção dos lotes.");
            }

            //instanciando a classe de controle do Schema de cancelamento
            TEnvEvento oEnvEvento = new TEnvEvento();
            oEnvEvento.evento = new TEvento[1];
            oEnvEvento.idLote = "0";
            oEnvEvento.versao = "1.00";

            TEvento oEvento = new TEvento();
            oEvento.versao = "1.00";

            oEnvEvento.evento[0] = oEvento;
            TEventoInfEvento evinfEvento = oEvento.infEvento = new TEventoInfEvento();

            //atribuindo valores
            string chNFe = nfe.Ide_ChaveAcessoNFe;
            // The ID is "ID" + event type 110111 + the 44-digit key + sequence "01", 54 characters
            // in all, and it is the Id that the signature references.
            string id = string.Format("ID{0}{1}{2}", "110111", chNFe, "01");

            evinfEvento.Id = id;

            string itemCOrgao = string.Format("Item{0}", nfe.Ide_CodUFEmitente);
            // The enum members are named "Item" followed by the code, so the UF code 35 maps to
            // Item35; a code with no member makes Enum.Parse throw.
            evinfEvento.cOrgao = (TCOrgaoIBGE)Enum.Parse(typeof(TCOrgaoIBGE), itemCOrgao);

            string itemTipoAmbiente = string.Format("Item{0}", nfe.Ide_Ambiente);
            evinfEvento.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), itemTipoAmbiente);

            evinfEvento.ItemElementName = ItemChoiceType.CNPJ;
            evinfEvento.Item = nfe.Emit_CNPJ;
            
            evinfEvento.chNFe = chNFe;

            // Local time is followed by the zone with its sign removed, so a FusoHorario of
            // "-03:00" gives "2024-05-10T14:30:00-03:00"; a positive offset would still come out
            // with a minus sign.
            evinfEvento.dhEvento = string.Format("{0}-{1}", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), nfe.FusoHorario.Replace("-", string.Empty));
            evinfEvento.tpEvento = TEventoInfEventoTpEvento.Item110111;

            // Sequence is fixed at 1, which matches the "01" suffix in the Id.
            evinfEvento.nSeqEvento = "1";
            evinfEvento.verEvento = TEventoInfEventoVerEvento.Item100;

            TEventoInfEventoDetEvento detEvento = evinfEvento.detEvento = new TEventoInfEventoDetEvento();

            detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.Cancelamento;
            detEvento.nProt = nfe.Protocolo;

            // Remove acentuação                               
            justificativa = Texto.RemoverCaracteresEspeciais(justificativa);
            // If the text is empty after accents are stripped and it is trimmed, a default reason
            // naming the key is used.
            justificativa = justificativa.Trim();
            if (string.IsNullOrEmpty(justificativa))            
                justificativa = string.Format("Cancelamento da NFe {0}", chNFe);            
            
            detEvento.xJust = justificativa;

            //serializar para XML
            XmlDocument docXML_Cancelamento = Serializacao.Serializar(oEnvEvento, "http://www.portalfiscal.inf.br/nfe");

            //assinar
            XmlElement assinatura = AssinarXML.AssinarXmlNfe(docXML_Cancelamento, "infEvento", certificado);
            // The signature must be appended inside evento as a sibling of infEvento, which it
            // signs; if evento is missing, the unsigned document is returned.
            XmlNode noFim = docXML_Cancelamento.GetElementsByTagName("evento")[0];
            if (noFim != null)
                noFim.AppendChild(assinatura);

            //obter string do XML
            string strXmlCancelamento = docXML_Cancelamento.InnerXml;

            if (strXmlCancelamento == string.Empty)
                throw new Exception("Não foi possível gerar o xml");

            return docXML_Cancelamento;
        }
    }
}
