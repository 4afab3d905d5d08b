using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Util;
using EvraLix.NF_e.Schemas.leiauteConfRecebto_v1_00;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Sends the recipient's receipt confirmation event (210200) for an invoice and records the
    /// status and protocol on the NFe.
    /// </summary>
    public class ConfirmacaoRecebimento
    {
        /// <summary>
        /// Confirmação do Recebimento da NFe
        /// </summary>
        /// <param name="nfe">Objeto NFe com os dados da NFe a ser confirmar</param>
        /// <param name="certificado">Informar certificado a ser utilizado para assinar o XML</param>
        /// <returns>Retorno dos dados da confirmação gravado no objeto NFe</returns>
        public void Confirmar(NFe nfe, X509Certificate2 certificado)
        {
            try
            {
                #region Declarando variáveis

                string url = WebServiceURL.DefineURLEvento(nfe);

                #endregion

                #region Gerar e transmitir o xml
                XmlDocument xmlConfRecebimento = GerarXml(nfe, certificado);
                // The envelope builder removes the first child of xmlConfRecebimento.
                XmlDocument envelope = CriarEnvelopeConfRecibto(xmlConfRecebimento, nfe.Ide_CodUFEmitente.ToString());
                Transmissao transmissao = new Transmissao();
                // Unlike the other events, neither the envelope nor the return is saved to disk
                // here.
                var retTransmissao = transmissao.TransmitirNFE(envelope, certificado, url);
                #endregion

                #region Processar retorno
                ProcessarRetorno(nfe, retTransmissao);
                #endregion            
            }
            catch(Exception ex)
            {
                // On failure Motivo gets the message with an "Erro:" prefix, and cStat and Situacao
                // are set as for a return with no event.
                nfe.cStat = string.Empty;
                nfe.Situacao = 3;
                nfe.Motivo = "Erro:" + ex.Message;
            }
        }

        /// <summary>
        /// Processar o xml de retorno da Confirmação de Recebimento atualizando a NFe de acordo com retorno do sefaz
        /// </summary>
        /// <param name="nfe">NFe que foi solicitada a Confirmação de Recebimento</param>
        /// <param name="xmlRetorno">Xml de retorno do sefaz</param>
        public void ProcessarRetorno(NFe nfe, XmlDocument xmlRetorno)
        {
            // The reason stays empty, rather than holding a default message, when the return has
            // no infEvento.
            int situacao = 3;
            string motivo = "";
            string protocolo = null;
            string cStat = string.Empty; //Codigo do status do retorno

            XmlDocument xmlRetEvento = new XmlDocument();
            
            //Verifica se o retorno da confirmação foi processado pela SEFAZ   
            if (xmlRetorno.GetElementsByTagName("infEvento").Count > 0)
            {
                xmlRetEvento.LoadXml(xmlRetorno.GetElementsByTagName("infEvento")[0].OuterXml);
                //Localiza o protocolo no xml de retorno
                if (xmlRetEvento.GetElementsByTagName("cStat").Count > 0)
                    cStat = xmlRetEvento.GetElementsByTagName("cStat")[0].InnerText;
                // 573 is also treated as success (2) besides 135.
                if (cStat.Equals("135") || cStat.Equals("573"))
                    situacao = 2;

                string textoMotivo = string.Empty;
                if (xmlRetEvento.GetElementsByTagName("xMotivo").Count > 0)
                    textoMotivo = xmlRetEvento.GetElementsByTagName("xMotivo")[0].InnerText;

                if (xmlRetEvento.GetElementsByTagName("nProt").Count > 0)
                    protocolo = xmlRetEvento.GetElementsByTagName("nProt")[0].InnerText;

                motivo = string.Format("{0} - {1}", cStat, textoMotivo);
            }
                        
            // cStat is written back even when empty, which clears any previous value.
            nfe.cStat = cStat;
            nfe.Situacao = situacao;
            nfe.Motivo = motivo;
            nfe.ProtocoloConfRecebto = protocolo;
        }

        /// <summary>
        /// Cria o envelope SOAP de Confirmação de Recebimento no formado <confRecebto xmlns="http://www.portalfiscal.inf.br/nfe" versao="1.00"></confRecebto> em seguida
        /// carrega no node <nfeDadosMsg></nfeDadosMsg> do envelope SOAP o conteúdo de <confRecebto></confRecebto>.
        /// </summary>
        /// <param name="xml">Deve ser o xml no formato <confRecebto xmlns="http://www.portalfiscal.inf.br/nfe" versao="1.00"></confRecebto></param>
        /// <returns></returns>
        public XmlDocument CriarEnvelopeConfRecibto(XmlDocument xml, string codUF)
        {
            //Verificar o se o envelope xml de envio do evento existe
            if (SOAP_Envelopes.SOAP_RecepcaoEvento.Count() == 0)
                throw new Exception("O envelope SOAP de Recepção de Evento de envio não foi localizado");

            //Carregamento o envelope no objeto xml
            XmlDocument soapCancelamentoEnvio = new XmlDocument();
            soapCancelamentoEnvio.LoadXml(SOAP_Envelopes.SOAP_RecepcaoEvento);

            #region Informar o codigo da uf

            // Verificar se o nó existe
            if (soapCancelamentoEnvio.GetElementsByTagName("cUF").Count > 0)
            {
                XmlNode nodecUF = soapCancelamentoEnvio.GetElementsByTagName("cUF")[0];
                nodecUF.InnerText = codUF;
            }
            #endregion

            #region Adicionar no espaco reservado do soap o evento
            // Verificar se o nó existe
            if (soapCancelamentoEnvio.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                XmlNode nodeDadosMsg = soapCancelamentoEnvio.GetElementsByTagName("nfeDadosMsg")[0];
                // This removes the declaration from the caller's document before copying its
                // content into nfeDadosMsg.
                xml.RemoveChild(xml.FirstChild);                               
                nodeDadosMsg.InnerXml = xml.InnerXml;
            }
            #endregion

            return soapCancelamentoEnvio;
        }

        /// <summary>
        /// Método que gera o xml de confirmação de recebimento em conformidade com o schema do evento
        /// </summary>
        /// <param name="nfe">NFe cujo recebimento será confirmado</param>
        /// <param name="certificado">instancia da classe X509Certificate2 com o certificado utilizado para assinar o xml</param>
        /// <returns></returns>
        private XmlDocument GerarXml(NFe nfe, X509Certificate2 certificado)
        {
            //instanciando a classe de controle do Schema do evento
            TEnvEvento oEnvEvento = new TEnvEvento();
            oEnvEvento.versao = "1.00";
            oEnvEvento.idLote = "0";
            oEnvEvento.evento = new TEvento[1];
            TEvento oEvento = new TEvento();
            oEvento.versao = "1.00";

            oEnvEvento.evento[0] = oEvento;
            TEventoInfEvento infEvento = oEvento.infEvento = new TEventoInfEvento();

            //atribuindo valores
            string chNFe = nfe.Ide_ChaveAcessoNFe;
            // The ID is "ID" + 210200 + key + "01", consistent with the fixed nSeqEvento of 1.
            string id = string.Format("ID{0}{1}{2}", "210200", chNFe, "01");

            infEvento.Id = id;
            infEvento.tpEvento = TEventoInfEventoTpEvento.Item210200;
            infEvento.nSeqEvento = "1";

            string itemCOrgao = string.Format("Item{0}", nfe.Ide_CodUFEmitente);
            infEvento.cOrgao = (TCOrgaoIBGE)Enum.Parse(typeof(TCOrgaoIBGE), itemCOrgao);

            string itemTipoAmbiente = string.Format("Item{0}", nfe.Ide_Ambiente);
            infEvento.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), itemTipoAmbiente);

            //Apenas uma das TAGs abaixo deve ser preenchida (CPF para Pessoa física /  CNPJ p/ Pessoa Jurídica)

            if (!string.IsNullOrEmpty(nfe.Dest_CNPJ))
            {
                infEvento.ItemElementName = ItemChoiceType.CNPJ;
                infEvento.Item = nfe.Dest_CNPJ;       
            }
            else if (!string.IsNullOrEmpty(nfe.Dest_CPF))
            {
                infEvento.ItemElementName = ItemChoiceType.CPF;
                infEvento.Item = nfe.Dest_CPF;
            }
                        
            infEvento.chNFe = chNFe;
            infEvento.dhEvento = string.Format("{0}-{1}", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), nfe.FusoHorario.Replace("-", string.Empty));
                        
            // verEvento is a string here, while the other two event layouts use an enum.
            infEvento.verEvento = "1.00";

            TEventoInfEventoDetEvento detEvento = infEvento.detEvento = new TEventoInfEventoDetEvento();

            detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.ConfirmacaodaOperacao;

            //serializar para XML
            XmlDocument docXML_ConfRecebto = Serializacao.Serializar(oEnvEvento, "http://www.portalfiscal.inf.br/nfe");

            //assinar
            XmlElement assinatura = AssinarXML.AssinarXmlNfe(docXML_ConfRecebto, "infEvento", certificado);
            // The signature is appended inside evento next to the signed infEvento.
            XmlNode noFim = docXML_ConfRecebto.GetElementsByTagName("evento")[0];
            if (noFim != null)
                noFim.AppendChild(assinatura);

            //obter string do XML
            string strXmlConfRecebimento = docXML_ConfRecebto.InnerXml;

            if (strXmlConfRecebimento == string.Empty)
                throw new Exception("Não foi possível gerar o xml");

            return docXML_ConfRecebto;
        }
    }
}
