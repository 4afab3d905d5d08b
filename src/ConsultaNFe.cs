namespace EvraLix.NF_e
{
    using EvraLix.NF_e.Entidade;
    using EvraLix.NF_e.Schemas.leiauteConsSitNFe_v3_10;
    using EvraLix.NF_e.Util;
    using System;
    using System.Xml;

    /// <summary>
    /// Classe responsável pela consulta NFe.
    /// </summary>
    public class ConsultaNFe
    {
        #region Metodos

        /// <summary>
        /// Consulta a situação atual da NFe no webservice da SEFAZ
        /// </summary>
        /// <param name="nfe">NFe a ser consultada</param>
        /// <param name="certificado">Certificado Digital</param>
        /// <returns>Objeto da NFe com as propriedades preenchidas</returns>
        public NFe ConsultaSituacaoNFE(NFe nfe, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado)
        {
            // On failure only Motivo is changed. cStat, Situacao and Protocolo keep whatever they
            // held before.
            try
            {
                string url = WebServiceURL.DefineURLConsulta(nfe);

                //cria objeto xmlDocument representando o xml de envio
                XmlDocument xmlDocumento = this.GerarXml(nfe, url);
                // The UF goes into the envelope as its numeric code in text form.
                XmlDocument xmlDoc = this.CriarEnvelopeConsultaSituacao(xmlDocumento, nfe.Ide_CodUFEmitente.ToString());

                //transmite a mensagem para o sefaz
                Transmissao transmiNota = new Transmissao();
                XmlDocument xmlRetorno = transmiNota.TransmitirNFE(xmlDoc, certificado, url, null);

                // The full response is stored first. ProcessarRetorno may replace it with just the
                // result element.
                nfe.XmlRetConsulta = xmlRetorno.InnerXml;

                //Processa o retorno do web service trazendo a situação da NFe
                this.ProcessarRetorno(nfe, xmlRetorno);
            }
            catch (Exception ex)
            {
                nfe.Motivo = "Erro: " + ex.Message;
            }

            return nfe;
        }

        /// <summary>
        /// Processa o retorno do webservice de consulta.
        /// </summary>
        /// <param name="xmlRetorno">Documento XML com o retorno do webservice.</param>
        private void ProcessarRetorno(NFe nfe, XmlDocument xmlRetorno)
        {
            string codigoStatus = string.Empty;

            //pega o codigo de retorno do web service de consulta da situação da NFe
            if (xmlRetorno.GetElementsByTagName("cStat").Count > 0)
            {
                codigoStatus = xmlRetorno.GetElementsByTagName("cStat")[0].InnerText;
            }

            //verifica se o retorno indica sucesso
            int situacaoLote = 3;
            // Only these four codes mark the note with Situacao 2. Any other code, including a
            // missing cStat, gives 3.
            if (codigoStatus.Equals("100") || codigoStatus.Equals("110") || codigoStatus.Equals("301") || codigoStatus.Equals("302"))
            {
                situacaoLote = 2;
            }

            //Pega o motivo do retorno
            string motivoRetorno = string.Empty;
            if (xmlRetorno.GetElementsByTagName("xMotivo").Count > 0)
            {
                motivoRetorno = xmlRetorno.GetElementsByTagName("xMotivo")[0].InnerText;
            }

            XmlDocument temp = new XmlDocument();
            string numPrtocolo = null;
            string dataHoraRecebimento = null;

            //Número do Protocolo de Uso
            if (xmlRetorno.GetElementsByTagName("protNFe").Count > 0)
            {
                XmlNode nProtocolo = xmlRetorno.GetElementsByTagName("protNFe")[0];
                // LoadXml needs protNFe to hold exactly one root element. Otherwise it throws and
                // the caller records only the error message.
                temp.LoadXml(nProtocolo.InnerXml);

                if (temp.GetElementsByTagName("nProt").Count > 0)
                {
                    numPrtocolo = temp.GetElementsByTagName("nProt")[0].InnerText;
                }

                //Data e hora do recebimento no formato AAAA-MM-DDTHH:MM:SS
                if (temp.GetElementsByTagName("dhRecbto").Count > 0)
                {
                    dataHoraRecebimento = temp.GetElementsByTagName("dhRecbto")[0].InnerText;
                }
            }

            //Caso a docuemnto tenha sido cancelado
            string protocoloCancelamento = null;
            // temp is reloaded here, which is harmless because the protocol values were already
            // copied out. A cancellation xMotivo overrides the main one.
            if (xmlRetorno.GetElementsByTagName("infCanc").Count > 0)
            {
                XmlNode nProtocoloCancelameno = xmlRetorno.GetElementsByTagName("infCanc")[0];
                temp.LoadXml(nProtocoloCancelameno.InnerXml);

                if (temp.GetElementsByTagName("xMotivo").Count > 0)
                    motivoRetorno = temp.GetElementsByTagName("xMotivo")[0].InnerText;

                if (temp.GetElementsByTagName("nProt").Count > 0)
                    protocoloCancelamento = temp.GetElementsByTagName("nProt")[0].InnerText;
            }

            //Formata o retorno
            string motivo = string.Format("{0} - {1}", codigoStatus, motivoRetorno);

            //preenche informações de retorno
            nfe.cStat = codigoStatus;
            nfe.Protocolo = numPrtocolo;
            nfe.ProtocoloCancelameto = protocoloCancelamento;
            nfe.Situacao = situacaoLote;
            nfe.Motivo = motivo;

            DateTime data;
            // A missing or unparseable dhRecbto falls back to the current local time, so
            // DataHoraAutorizacao is filled even without a protocol. Format "s" is
            // yyyy-MM-ddTHH:mm:ss.
            data = DateTime.TryParse(dataHoraRecebimento, out data) ? data : DateTime.Now;
            nfe.DataHoraAutorizacao = ConversorHelper.FormataDataHora(data.ToString("s"));

            //preenche o Xml de retorno
            if (xmlRetorno.GetElementsByTagName("nfeConsultaNF2Result").Count > 0)
            {
                // When present, the inner result element replaces the full response stored by the
                // caller.
                nfe.XmlRetConsulta = xmlRetorno.GetElementsByTagName("nfeConsultaNF2Result")[0].InnerXml;
            }

            //Processa a lista de emails de distribuição
            if (situacaoLote == 2 && (!string.IsNullOrEmpty(numPrtocolo)))
            {
                DistribuicaoNFe distribuicaoNFe = new DistribuicaoNFe();
                distribuicaoNFe.ProcessarDocumentoParaDistribuicao(nfe);
            }
        }

        /// <summary>
        /// Cria o envelope para ser enviado via soap
        /// </summary>
        /// <param name="xml">Documento XML que vai dentro da tag cabec do envelope</param>
        /// <param name="codUF">Código numérico da UF do emitente.</param>
        /// <returns>Objeto XMLDcoument com ENVELOPE</returns>
        public XmlDocument CriarEnvelopeConsultaSituacao(XmlDocument xml, string codUF)
        {
            // An empty template is rejected before LoadXml.
            if (SOAP_Envelopes.SOAP_ConsultaSituacaoNFE_3_10.Length == 0)
                throw new Exception("O envelope SOAP da Consulta Situação NF-e de envio não foi localizado");

            XmlDocument envelope = new XmlDocument();
            envelope.LoadXml(SOAP_Envelopes.SOAP_ConsultaSituacaoNFE_3_10);

            XmlNode xNode;
            if (envelope.GetElementsByTagName("cUF").Count > 0)
            {
                xNode = envelope.GetElementsByTagName("cUF")[0];
                xNode.InnerText = codUF;
            }

            //ajusta a versao dos dados no envelope
            if (envelope.GetElementsByTagName("versaoDados").Count > 0)
            {
                xNode = envelope.GetElementsByTagName("versaoDados")[0];
                xNode.InnerText = "3.10";
            }

            //atribui o xml ao envelope
            if (envelope.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                XmlNode element = envelope.GetElementsByTagName("nfeDadosMsg")[0];
                // The first child must be the XML declaration, or the root element is removed
                // instead. This changes the caller's document.
                xml.RemoveChild(xml.FirstChild);
                element.InnerXml = xml.InnerXml;
            }

            return envelope;
        }

        #region XML
        /// <summary>
        /// Gera o xml de uma nota fiscal
        /// </summary>
        /// <param name="nfe">NFe a ser consultada</param>
        /// <param name="url">URL do webservice</param>
        /// <returns>Xml montado</returns>
        private XmlDocument GerarXml(NFe nfe, string url)
        {
            // Only the empty string is rejected here. A null URL passes this check.
            if (url == "")
            {
                throw new Exception("Não foi configurada a URL do webservice de retorno da recepção dos lotes.");
            }

            //instancia as classes
            TConsSitNFe tConsSitNFe = new TConsSitNFe();

            //atribui valores
            string campo;

            // An Ide_Ambiente of 1 becomes "Item1". A value with no matching TAmb member makes
            // Enum.Parse throw.
            campo = string.Format("Item{0}", nfe.Ide_Ambiente);
            tConsSitNFe.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), campo);

            tConsSitNFe.xServ = EvraLix.NF_e.Schemas.leiauteConsSitNFe_v3_10.TConsSitNFeXServ.CONSULTAR;
            tConsSitNFe.versao = TVerConsSitNFe.Item310;

            tConsSitNFe.chNFe = nfe.Ide_ChaveAcessoNFe;

            //Gera o Xml
            XmlDocument xmlDoc = Serializacao.Serializar(tConsSitNFe, "http://www.portalfiscal.inf.br/nfe");

            if (xmlDoc.InnerXml == string.Empty)
                throw new Exception("Não foi possível gerar o xml");
            else
                return xmlDoc;
        }


        #endregion XML

        #endregion
    }
}
