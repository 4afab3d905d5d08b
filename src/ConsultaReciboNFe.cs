namespace EvraLix.NF_e
{
    using EvraLix.NF_e.Entidade;
    using EvraLix.NF_e.Schemas.consReciNFe_v3_10;
    using EvraLix.NF_e.Util;
    using System;
    using System.Xml;

    /// <summary>
    /// Classe responsável pela Consulta NFe.
    /// </summary>
    public class ConsultaReciboNFe
    {

        #region Metodos
        /// <summary>
        /// Consulta o recibo das notas fiscais enviadas no sefaz
        /// </summary>
        /// <param name="nfe">NFe com o recibo enviado para o sefaz</param>
        /// <param name="certificado">Certificado Digital</param>
        /// <returns>Objeto da NFe com as propriedades preenchidas</returns>
        public NFe ConsultaReciboNFE(NFe nfe, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado)
        {
            // Exceptions end every retry. Only Motivo is set, and the other fields keep the values
            // from the last processed response.
            try
            {
                string url = WebServiceURL.DefineURLAutorizacaoRetorno(nfe);

                //Define o conteudo que ira dentro do CDATA
                XmlDocument xmlDocumento = this.GerarXml(nfe, url);

                // The envelope is built once and the same document is sent on every attempt.
                XmlDocument xmlDoc = this.CriarEnvelopeConsultaRecibo(xmlDocumento, nfe.Ide_CodUFEmitente.ToString());

                // At most three transmissions are made while cStat is 105, with 3 seconds between
                // them. A third 105 still waits before the loop exits, so the worst case blocks
                // about 9 seconds.
                int tentativas = 1;
                do
                {
                    //transmiti a mensagem para o sefaz
                    Transmissao transmiNota = new Transmissao();
                    XmlDocument xmlRetorno = transmiNota.TransmitirNFE(xmlDoc, certificado, url, null);

                    nfe.XmlRetConsulta = xmlRetorno.InnerXml;

                    //Processa o retorno do web service trazendo a situação da NFe
                    this.ProcessarRetorno(nfe, xmlRetorno);
                    // ProcessarRetorno always assigns cStat, at least as an empty string, so
                    // Equals here cannot hit null.
                    if (nfe.cStat.Equals("105"))
                    {
                        tentativas++;
                        System.Threading.Thread.Sleep(3000);
                    }
                    else
                    {
                        // Any value above 3 ends the loop after a non-105 status.
                        tentativas = 4;
                    }
                } while (tentativas <= 3);
            }
            catch (Exception ex)
            {
                nfe.Motivo = "Erro: " + ex.Message;
            }

            return nfe;
        }

        #region XML
        /// <summary>
        /// Gera o xml de uma nota fiscal
        /// </summary>
        /// <param name="nfe">NFe com o recibo</param>
        /// <param name="url">URL do webservice</param>
        /// <returns>Xml montado</returns>
        public XmlDocument GerarXml(NFe nfe, String url)
        {
            //instancia a classe para montar o xml
            TConsReciNFe tConsReciNFe = new TConsReciNFe();

            //atribui os valores
            tConsReciNFe.nRec = nfe.nRec;

            string campo;

            campo = string.Format("Item{0}", nfe.Ide_Ambiente);
            // An Ide_Ambiente of 2 becomes "Item2". A value with no TAmb member throws.
            tConsReciNFe.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), campo);

            tConsReciNFe.versao = "3.10";

            //Define a maior parte do XML
            XmlDocument xmlDoc = Serializacao.Serializar(tConsReciNFe, "http://www.portalfiscal.inf.br/nfe");

            if (xmlDoc.InnerXml == string.Empty)
                throw new Exception("Não foi possível gerar o xml");
            else
                return xmlDoc;
        }


        #endregion XML

        /// <summary>
        /// Processa o retorno do webservice de consulta de recibos.
        /// </summary>
        /// <param name="nfe">NFe a ser preenchida com o retorno</param>
        /// <param name="xmlRetorno">Documento XML com o retorno do webservice.</param>
        private void ProcessarRetorno(NFe nfe, XmlDocument xmlRetorno)
        {
            string codigoStatus = string.Empty;
            if (xmlRetorno.GetElementsByTagName("cStat").Count > 0)
            {
                codigoStatus = xmlRetorno.GetElementsByTagName("cStat")[0].InnerText;
            }

            string motivoRetorno = string.Empty;
            if (xmlRetorno.GetElementsByTagName("xMotivo").Count > 0)
            {
                motivoRetorno = xmlRetorno.GetElementsByTagName("xMotivo")[0].InnerText;
            }

            // cMsg and xMsg stay empty when absent, and they are always copied to nfe below.
            string cMsg = string.Empty;
            if (xmlRetorno.GetElementsByTagName("cMsg").Count > 0)
            {
                cMsg = xmlRetorno.GetElementsByTagName("cMsg")[0].InnerText;
            }

            string xMsg = string.Empty;
            if (xmlRetorno.GetElementsByTagName("xMsg").Count > 0)
            {
                xMsg = xmlRetorno.GetElementsByTagName("xMsg")[0].InnerText;
            }

            XmlDocument temp = new XmlDocument();
            string numProtocolo = null;
            string dataHoraRecebimento = null;

            if (xmlRetorno.GetElementsByTagName("protNFe").Count > 0)
            {
                XmlNode nProtocolo = xmlRetorno.GetElementsByTagName("protNFe")[0];

                temp.LoadXml(nProtocolo.InnerXml);

                if (temp.GetElementsByTagName("nProt").Count > 0)
                {
                    numProtocolo = temp.GetElementsByTagName("nProt")[0].InnerText;
                }

                //Data e hora do recebimento no formato AAAA-MM-DDTHH:MM:SS
                if (temp.GetElementsByTagName("dhRecbto").Count > 0)
                {
                    dataHoraRecebimento = temp.GetElementsByTagName("dhRecbto")[0].InnerText;
                }

                // The cStat and xMotivo inside protNFe override the lot-level values, so the
                // per-note result decides Situacao.
                if (temp.GetElementsByTagName("cStat").Count > 0)
                {
                    codigoStatus = temp.GetElementsByTagName("cStat")[0].InnerText;
                }

                if (temp.GetElementsByTagName("xMotivo").Count > 0)
                {
                    motivoRetorno = temp.GetElementsByTagName("xMotivo")[0].InnerText;
                }
            }

            //Define a situacao do lote como erro de consulta
            int situacaoLote = 3;

            //Verifica se a nota esta autorizada
            if (codigoStatus.Equals("100") || codigoStatus.Equals("104"))
            {
                situacaoLote = 2;
            }

            //Formata o retorno
            string motivo = string.Format("{0} - {1}", codigoStatus, motivoRetorno);

            //preenche informações de retorno
            nfe.cStat = codigoStatus;
            nfe.Protocolo = numProtocolo;
            nfe.Situacao = situacaoLote;
            nfe.Motivo = motivo;

            DateTime data;
            // A missing or unparseable dhRecbto falls back to the current local time. Format "s"
            // gives yyyy-MM-ddTHH:mm:ss.
            data = DateTime.TryParse(dataHoraRecebimento, out data) ? data : DateTime.Now;
            nfe.DataHoraAutorizacao = ConversorHelper.FormataDataHora(data.ToString("s"));
            nfe.cMsg = cMsg;
            nfe.xMsg = xMsg;

            if (situacaoLote == 2 && (!string.IsNullOrEmpty(numProtocolo)))
            {
                //Processa a lista de emails de distribuição
                DistribuicaoNFe distribuicaoNFe = new DistribuicaoNFe();
                distribuicaoNFe.ProcessarDocumentoParaDistribuicao(nfe);
            }
        }

        /// <summary>
        /// Cria o envelope soap
        /// </summary>
        /// <param name="xmlDoc">Conteúdo que vai dentro do cabecalho</param>
        /// <param name="codUF">codigo UF numerico</param>
        /// <returns>Xmldocument com envelope</returns>
        public XmlDocument CriarEnvelopeConsultaRecibo(XmlDocument xmlDoc, string codUF)
        {
            // An empty template is rejected before LoadXml.
            if (SOAP_Envelopes.SOAP_ConsultaReciboNFe.Length == 0)
                throw new Exception("O envelope SOAP da Consulta Recibo NF-e de envio não foi localizado");

            XmlDocument xmlEnvelope = new XmlDocument();
            xmlEnvelope.LoadXml(SOAP_Envelopes.SOAP_ConsultaReciboNFe);

            XmlNode xNode;
            //ajusta o cUF
            if (xmlEnvelope.GetElementsByTagName("cUF").Count > 0)
            {
                xNode = xmlEnvelope.GetElementsByTagName("cUF")[0];
                xNode.InnerText = codUF;
            }

            //ajusta a versao dos dados no envelope
            if (xmlEnvelope.GetElementsByTagName("versaoDados").Count > 0)
            {
                xNode = xmlEnvelope.GetElementsByTagName("versaoDados")[0];
                xNode.InnerText = "3.10";
            }

            //atribui o xml ao envelope
            if (xmlEnvelope.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                XmlNode element = xmlEnvelope.GetElementsByTagName("nfeDadosMsg")[0];
                // The first child must be the declaration, or the root element is removed. This
                // changes the caller's document.
                xmlDoc.RemoveChild(xmlDoc.FirstChild);
                element.InnerXml = xmlDoc.InnerXml;
            }

            return xmlEnvelope;
        }
        #endregion

    }
}
