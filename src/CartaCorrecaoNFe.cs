using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Schemas.leiauteCCe_v1_00;
using EvraLix.NF_e.Util;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Sends a correction letter event (110110) for an issued invoice and writes the result back
    /// onto the NFe, including the event protocol in nfe.ProtocoloCartaCorrecao.
    /// </summary>
    public class CartaCorrecaoNFe
    {
        /// <summary>
        /// Evento de envio da correção da nota escolhida
        /// Neste evento o cStat e o motivo referente ao retorno do EnvioEvento.
        /// NOTA: Embora retorne as TAGs protocolo no objeto NFe, esse método não vai
        /// preencher a chave de acesso da NFe
        /// </summary>
        /// <param name="nfe"></param>
        /// <param name="certificado"></param>
        /// <param name="textoCorrecao"></param>
        public void EnviarCartaCorrecao(NFe nfe, X509Certificate2 certificado, string textoCorrecao)
        {
            //sempre encapsular as chamadas em try ... catch
            try
            {
                #region declarando variaveis 
                string url = WebServiceURL.DefineURLEvento(nfe);
                Patch_Arquivos pathArquivoHelper = new Patch_Arquivos();
                #endregion

                #region 1. Gerar lote e soap de envio para submeter à SEFAZ
                // GerarXml overwrites nfe.Id with the event Id as a side effect.
                XmlDocument xmlCorrecao = GerarXml(nfe, certificado, textoCorrecao);
                // The envelope builder strips the declaration from xmlCorrecao, so the signed
                // document is consumed here.
                XmlDocument envelope = CriarEnvelopeCartaCorrecao(xmlCorrecao, nfe.Ide_CodUFEmitente.ToString());
                                
                // Salvar arquivo xml
                XmlHelper xmlHelper = new XmlHelper();
                xmlHelper.SalvarXML(envelope, nfe.Ide_ChaveAcessoNFe, pathArquivoHelper.CartaCorrecao_Envio, Tipo_Prefixo_Arquivo_NFE.cart_);
                #endregion

                #region 2. Transmissão da nota
                Transmissao transmissaoNfe = new Transmissao();                
                //Realizando a transmissão da CC recuperando o xml em formato de retorno TCe
                XmlDocument retNfe = transmissaoNfe.TransmitirNFE(envelope, certificado, url);
                #endregion  

                #region 3. Processando o retorno do webservice                
                // ProcessarRetorno sets nfe.ProtocoloCartaCorrecao only when the event was accepted
                // and an nProt came back.
                ProcessarRetorno(nfe, envelope, retNfe);
                #endregion

                // The return file is saved only when nfe.ProtocoloCartaCorrecao is non-empty; a
                // rejected first letter leaves no return file. A protocol left over from an earlier
                // accepted letter also passes this check.
                if (!string.IsNullOrEmpty(nfe.ProtocoloCartaCorrecao))
                {
                    // Salvar arquivo xml
                    xmlHelper.SalvarXML(retNfe, nfe.Ide_ChaveAcessoNFe, pathArquivoHelper.CartaCorreca_Retorno, Tipo_Prefixo_Arquivo_NFE.cart_ret_);
                }
            }
            catch(Exception ex)
            {
                // Errors are swallowed into Motivo; cStat and Situacao keep their previous values.
                nfe.Motivo = ex.Message;
            }
        }        

        /// <summary>
        /// Processa o retorno da requisição
        /// </summary>
        /// <param name="nfe">NFe que solicitou CCe</param>
        /// <param name="xmlEnvio">Xml de envio da solicitação</param>
        /// <param name="xmlRetorno">Xml de retorno da SEFAZ</param>
        private void ProcessarRetorno(NFe nfe, XmlDocument xmlEnvio, XmlDocument xmlRetorno)
        {
            //Código do status do envio do EnvioEvento
            string tpStatus = string.Empty;
            // Index 1 is used because the first cStat/xMotivo belongs to the batch header
            // (retEnvEvento) and the second belongs to the individual event; with only one
            // present, the status stays empty.
            if (xmlRetorno.GetElementsByTagName("cStat").Count > 1)            
                tpStatus = xmlRetorno.GetElementsByTagName("cStat")[1].InnerText;
                            
            string tpMotivo = string.Empty;
            if (xmlRetorno.GetElementsByTagName("xMotivo").Count > 1)
                tpMotivo = xmlRetorno.GetElementsByTagName("xMotivo")[1].InnerText;
            else
                tpMotivo = string.Empty;

            string motivo = string.Format("{0} - {1}", tpStatus, tpMotivo);


            nfe.cStat = tpStatus;
            nfe.Motivo = motivo;

            #region Verificar protocolo da carta de correcao
            //Verifica o status do retorno igual a (135 - Evento registrado e vinculado a NF-e / 128 - Lote de evento processado
            if (tpStatus.Equals("128") || tpStatus.Equals("135"))
            {
                // The first nProt in the return is taken as the event protocol; the NFe's
                // authorization Protocolo is kept for the later events.
                if (xmlRetorno.GetElementsByTagName("nProt").Count > 0)
                {
                    //Número do protocolo associado ao evento - grupo RetEvento
                    nfe.ProtocoloCartaCorrecao = xmlRetorno.GetElementsByTagName("nProt")[0].InnerText;
                }

                if (xmlRetorno.GetElementsByTagName("dhRegEvento").Count > 0)
                {
                    //Data/hora de registro do evento
                    string dhRegEvento = xmlRetorno.GetElementsByTagName("dhRegEvento")[0].InnerText;
                    nfe.DataHoraCartaCorrecao = ConversorHelper.FormataDataHora(dhRegEvento);
                }

                nfe.Situacao = 2;
            }
            else
            {
                // Any other status, including an empty one, marks the NFe as 3.
                nfe.Situacao = 3;
            }
            #endregion
        }
                
        /// <summary>
        /// Método que gera o xml da carta de correção da nota fiscal de acordo com o schema do evento
        /// </summary>
        /// <param name="nfe">NFe que receberá a correção</param>
        /// <param name="certificado">Certificado para assinar o xml do evento</param>
        /// <param name="textoCorrecao">Texto da correção</param>
        /// <returns></returns>
        public XmlDocument GerarXml(NFe nfe, X509Certificate2 certificado, string textoCorrecao)
        {
            // A null key throws a NullReferenceException here rather than this message; either
            // way, the caller's catch turns it into Motivo.
            if(nfe.Ide_ChaveAcessoNFe.Length != 44)
                throw new Exception("Chave de acesso inválida.");
            if (string.IsNullOrEmpty(textoCorrecao))
                throw new Exception("Não foi especificado uma correção para o evento.");
                        
            TEnvEvento oEnvEvento = new TEnvEvento();
            oEnvEvento.idLote = "0";
            oEnvEvento.versao = "1.00";
            oEnvEvento.evento = new TEvento[1];

            TEvento oEvento = new TEvento();
            oEvento.versao = "1.00";

            oEnvEvento.evento[0] = oEvento;
            TEventoInfEvento infEvento = oEvento.infEvento = new TEventoInfEvento();

            // NumeroSequenciaEvento is padded to two digits in the Id but sent unpadded in
            // nSeqEvento; for "3" the Id ends "...03" and nSeqEvento is "3". A null sequence
            // throws.
            nfe.Id = string.Format("ID{0}{1}{2}", "110110", nfe.Ide_ChaveAcessoNFe, nfe.NumeroSequenciaEvento.PadLeft(2, '0'));

            infEvento.Id = nfe.Id;
            infEvento.chNFe = nfe.Ide_ChaveAcessoNFe;            
            infEvento.tpEvento = TEventoInfEventoTpEvento.Item110110;
            infEvento.verEvento = TEventoInfEventoVerEvento.Item100;
            infEvento.nSeqEvento = nfe.NumeroSequenciaEvento;
            // The sign is stripped from the zone and a minus sign is always prepended, the same as
            // in the cancellation event.
            string dhEvento = string.Format("{0}-{1}", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"), nfe.FusoHorario.Replace("-", string.Empty));
                
            infEvento.dhEvento = dhEvento;
            infEvento.Item = nfe.Emit_CNPJ;
            infEvento.ItemElementName = ItemChoiceType.CNPJ;
            string itemTipoAmbiente = string.Format("Item{0}", nfe.Ide_Ambiente);
            infEvento.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), itemTipoAmbiente);
                        
            string itemCodOrgao = string.Format("Item{0}", nfe.Ide_CodUFEmitente);
            infEvento.cOrgao = (TCOrgaoIBGE)Enum.Parse(typeof(TCOrgaoIBGE), itemCodOrgao);
                        
            TEventoInfEventoDetEvento detEvento = infEvento.detEvento = new TEventoInfEventoDetEvento();
            detEvento.descEvento = TEventoInfEventoDetEventoDescEvento.CartadeCorrecao;
            detEvento.versao = TEventoInfEventoDetEventoVersao.Item100;

            //Trata o texto da correção para remover acentuação.
            detEvento.xCorrecao = Texto.RemoverCaracteresEspeciais(textoCorrecao);
                        
            // The conditions-of-use text must match the schema's fixed enumeration value exactly,
            // which is why it is an enum member rather than a string.
            detEvento.xCondUso = TEventoInfEventoDetEventoXCondUso.ACartadeCorrecaoedisciplinadapeloparagrafo1oAdoart7odoConvenioSNde15dedezembrode1970epodeserutilizadapararegularizacaodeerroocorridonaemissaodedocumentofiscaldesdequeoerronaoestejarelacionadocomIasvariaveisquedeterminamovalordoimpostotaiscomobasedecalculoaliquotadiferencadeprecoquantidadevalordaoperacaooudaprestacaoIIacorrecaodedadoscadastraisqueimpliquemudancadoremetenteoudodestinatarioIIIadatadeemissaooudesaida;               

            XmlDocument docXML_CartaCorrecao = Serializacao.Serializar(oEnvEvento, "http://www.portalfiscal.inf.br/nfe");

            XmlElement assinatura = AssinarXML.AssinarXmlNfe(docXML_CartaCorrecao, "infEvento", certificado);
            // The signature is placed inside evento after infEvento; without evento, it is
            // silently left off.
            XmlNode noFim = docXML_CartaCorrecao.GetElementsByTagName("evento")[0];
            if (noFim != null)
                noFim.AppendChild(assinatura);

            //obter string do XML
            string strXmlCarta = docXML_CartaCorrecao.InnerXml;

            if (strXmlCarta == string.Empty)
                throw new Exception("Não foi possível gerar o xml");

            return docXML_CartaCorrecao;
        }

        /// <summary>
        /// Cria o soap de envio
        /// </summary>
        /// <param name="xml">Dados do envio já com o (lote) do EnvioEvento </param>
        /// <param name="codUF">Código do estado do qual foi emitida a nota</param>
        /// <returns></returns>
        private XmlDocument CriarEnvelopeCartaCorrecao(XmlDocument xml, string codUF)
        {
            //Verificar o se o envelope xml de envio da carta de correcao existe
            if (SOAP_Envelopes.SOAP_CartaCorrecao.Count() == 0)
                throw new Exception("O envelope SOAP da Carta de Correcao não foi localizado");

            //Carregamento o envelope no objeto xml
            XmlDocument soapCartaCorrecao = new XmlDocument();
            soapCartaCorrecao.LoadXml(SOAP_Envelopes.SOAP_CartaCorrecao);

            // Verificar se o nó existe
            #region Informar o codigo da uf
            if (soapCartaCorrecao.GetElementsByTagName("cUF").Count > 0)
            {
                XmlNode nodecUF = soapCartaCorrecao.GetElementsByTagName("cUF")[0];
                nodecUF.InnerText = codUF;
            }
            #endregion

            #region Adicionar no espaco reservado do soap a nota que poderá ser enviada ao sefaz
            if (soapCartaCorrecao.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                XmlNode nodeDadosMsg = soapCartaCorrecao.GetElementsByTagName("nfeDadosMsg")[0];
                // This drops the caller's first child, expected to be the XML declaration, before
                // inlining the content into nfeDadosMsg.
                xml.RemoveChild(xml.FirstChild);
                nodeDadosMsg.InnerXml = xml.InnerXml;
            }
            #endregion
            return soapCartaCorrecao;
        }
    }
}
