namespace EvraLix.NF_e
{
    using EvraLix.NF_e.Entidade;
    using EvraLix.NF_e.Schemas.leiauteConsStatServ_v2_00;
    using EvraLix.NF_e.Util;
    using System;
    using System.Net;
    using System.Xml;

    /// <summary>
    /// Classe responsável pela consulta da situação dos serviços de NF-e
    /// </summary>
    public class ConsultaStatusServico
    {
        #region Metodos

        /// <summary>
        /// Metodo responsavel pela consulta de status do serviço
        /// </summary>
        /// <param name="nfe">NFe com a UF e o ambiente da consulta</param>
        /// <param name="certificado">Certificado digital de comunicação para o webservice.</param>
        /// <param name="codStatus">Codigo do retorno do sefaz</param>
        /// <param name="motivo">Motivo do retorno do sefaz</param>
        public void Consultar(NFe nfe, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado, out int codStatus, out string motivo)
        {
            // Both out parameters are assigned on every path: by ProcessarRetorno on success, or
            // by the catch below.
            try
            {
                string url = WebServiceURL.DefineURConsultaStatus(nfe);

                // The UF is passed as its numeric code in text form because GerarXml builds an
                // enum member name from it.
                XmlDocument xmlDocumento = this.GerarXml(nfe.Ide_CodUFEmitente.ToString(), nfe.Ide_Ambiente); ; //monta xmlDocumento

                XmlDocument xmlDoc = this.CriarEnvelopeConsultaStatus(xmlDocumento, nfe.Ide_CodUFEmitente.ToString()); //cria o envelope soap

                // SecurityProtocol is process-wide and replaces the whole protocol set. After a
                // query for UF 51, every later connection in the process uses only TLS 1.2 until
                // something resets it.
                if (nfe.Ide_CodUFEmitente == 51)
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }

                XmlDocument xmlRetorno = new Transmissao().TransmitirNFE(xmlDoc, certificado, url, null);// transmite para o fisco
                this.ProcessarRetorno(xmlRetorno, out codStatus, out motivo); //processa o retorno
            }
            catch (Exception)
            {
                // Status 5 reports that the query did not complete, whatever exception caused it.
                codStatus = 5;
                motivo = "Não foi possível estabelecer comunicação com o Sefaz. Aguarde alguns minutos e tente novamente ou acesse o link <a href='http://www.nfe.fazenda.gov.br/portal/disponibilidade.aspx?versao=2.00&tipoConteudo=Skeuqr8PQBY=' target='blank'> Disponibilidade de NFe</a> para a consulta do status.";
            }
        }

        /// <summary>
        /// Método destinado a criar o envelope soap
        /// </summary>
        /// <param name="xml">Xml e ser colocados no corpo do envelope</param>
        /// <param name="codUF">Codigo da UF da nota fiscal</param>
        /// <returns>Envelope soap montado</returns>
        public XmlDocument CriarEnvelopeConsultaStatus(XmlDocument xml, string codUF)
        {
            // An empty template is rejected before LoadXml.
            if (SOAP_Envelopes.SOAP_ConsultaStatusServico.Length == 0)
                throw new Exception("O envelope SOAP da Consulta Status do Serviço não foi localizado");

            XmlDocument envelope = new XmlDocument();
            envelope.LoadXml(SOAP_Envelopes.SOAP_ConsultaStatusServico);

            //ajusta o codigo da uf no envelope
            XmlNode xNode;
            // Only the first cUF element is set. A template without one is sent unchanged.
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
                // The first child must be the declaration, or the root element is removed. This
                // changes the caller's document.
                xml.RemoveChild(xml.FirstChild);
                element.InnerXml = xml.InnerXml;
            }

            return envelope;
        }

        /// <summary>
        /// Método responsável por gerar o XML a ser enviado para o sefaz
        /// </summary>
        /// <param name="codUF">Código da UF do emissor da NFe.</param>
        /// <param name="ambiente">Código de Identificação do Ambiente (1 - Produção / Outros - Homologação).</param>
        /// <returns>XML para consulta do status</returns>
        public XmlDocument GerarXml(string codUF, int ambiente)
        {
            //instancia as classes
            TConsStatServ tConsStatServ = new TConsStatServ();

            //monta a string que identificara o ambiente
            string campo = string.Format("Item{0}", ambiente);
            // An ambiente of 1 becomes "Item1". A value with no TAmb member throws.
            tConsStatServ.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), campo);

            //atribui versao da nota
            tConsStatServ.versao = "3.10";
            tConsStatServ.xServ = EvraLix.NF_e.Schemas.leiauteConsStatServ_v2_00.TConsStatServXServ.STATUS;

            campo = string.Format("Item{0}", codUF);
            // A codUF of "35" becomes "Item35". A code with no TCodUfIBGE member throws, which
            // Consultar reports as status 5.
            tConsStatServ.cUF = (TCodUfIBGE)Enum.Parse(typeof(TCodUfIBGE), campo);

            //Gera o Xml
            XmlDocument xmlDoc = Serializacao.Serializar(tConsStatServ, "http://www.portalfiscal.inf.br/nfe");

            if (string.IsNullOrEmpty(xmlDoc.InnerXml))
                throw new Exception("Não foi possivel gerar o xml.");
            else
                return xmlDoc;
        }

        /// <summary>
        /// Processa o retorno do webservice de consulta.
        /// </summary>
        /// <param name="xmlRetorno">Documento XML com o retorno do webservice.</param>
        private void ProcessarRetorno(XmlDocument xmlRetorno, out int codStatus, out string motivo)
        {
            // Defaults when elements are missing: status 0 and an empty motivo. A non-numeric
            // cStat also leaves 0.
            codStatus = 0;
            motivo = "";
            string codigoStatus = string.Empty;

            //pega o codigo de retorno do web service de consulta da situação da NFe
            if (xmlRetorno.GetElementsByTagName("cStat").Count > 0)
            {
                codigoStatus = xmlRetorno.GetElementsByTagName("cStat")[0].InnerText;
                int.TryParse(codigoStatus, out codStatus);
            }

            //Pega o motivo da resposta
            if (xmlRetorno.GetElementsByTagName("xMotivo").Count > 0)
                motivo = xmlRetorno.GetElementsByTagName("xMotivo")[0].InnerText;
        }
        #endregion
    }
}
