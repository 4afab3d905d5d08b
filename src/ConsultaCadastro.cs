/*
 * Queries a taxpayer's registration at the fiscal web service and writes the reply back onto the
 * CadastroContribuinte passed in, which serves as both input and output. Consultar resolves the
 * URL, GerarXml serializes a TConsCad request, CriarEnvelopeConsultaCadastro places it inside a
 * SOAP template with the UF code and data version, Transmissao sends it with the certificate, and
 * ProcessarRetorno copies the status, reason and registration fields onto the same object. Nothing
 * is returned; failures show up only in cStatus and xMotivo.
 */
namespace EvraLix.NF_e
{
    using EvraLix.NF_e.Entidade;
    using EvraLix.NF_e.Schemas.leiauteConsultaCadastro_v2_00;
    using EvraLix.NF_e.Util;
    using System;
    using System.Xml;

    /// <summary>
    /// Classe responsável pela consulta de cadastro do contribuinte.
    /// </summary>
    public class ConsultaCadastro
    {
        #region Metodos

        /// <summary>
        /// Método destinado a consultar cadastro do contribuinte.
        /// </summary>
        /// <param name="cadastroContribuinte">Dados do contribuinte a ser consultado</param>
        /// <param name="certificado">Certificado digital de comunicação para o webservice.</param>
        public void Consultar(CadastroContribuinte cadastroContribuinte, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado)
        {
            // Every step sits inside this try, so a bad UF abbreviation, a serialization failure,
            // a missing envelope or a network error all end in the same catch and cannot be told
            // apart by the caller.
            try
            {
                // The URL comes from the contributor data alone, so CodUF and SiglaUF must already
                // be set before calling.
                string url = WebServiceURL.DefineURLConsultaCadastro(cadastroContribuinte);

                XmlDocument xmlDocumento = this.GerarXml(cadastroContribuinte); //monta xmlDocumento

                // GerarXml has to run first, because the envelope step strips the first node of
                // the document it receives and then copies the rest.
                XmlDocument xmlDoc = this.CriarEnvelopeConsultaCadastro(xmlDocumento, cadastroContribuinte.CodUF); //cria o envelope soap
                XmlDocument xmlRetorno = new Transmissao().TransmitirNFE(xmlDoc, certificado, url, null);// transmite para o fisco
                this.ProcessarRetorno(xmlRetorno, cadastroContribuinte); //processa o retorno
            }
            catch (Exception)
            {
                // Status 5 and the fixed message replace whatever the object held, including a
                // partial result if the exception came from inside ProcessarRetorno.
                cadastroContribuinte.cStatus = 5;
                cadastroContribuinte.xMotivo = "Não foi possível estabelecer comunicação com o Sefaz. Aguarde alguns minutos e tente novamente ou acesse o link <a href='http://www.nfe.fazenda.gov.br/portal/disponibilidade.aspx?versao=2.00&tipoConteudo=Skeuqr8PQBY=' target='blank'> Disponibilidade de NFe</a> para a consulta do status.";
            }
        }

        /// <summary>
        /// Método destinado a criar o envelope soap
        /// </summary>
        /// <param name="xml">Xml e ser colocados no corpo do envelope</param>
        /// <param name="codUF">Codigo da UF da nota fiscal</param>
        /// <returns>Envelope soap montado</returns>
        public XmlDocument CriarEnvelopeConsultaCadastro(XmlDocument xml, int codUF)
        {
            // The envelope template is read from resources; an empty template stops here instead
            // of failing later inside LoadXml.
            if (SOAP_Envelopes.SOAP_ConsultaCadastro_v2_00.Length == 0)
                throw new Exception("O envelope SOAP da Consulta Status do Serviço não foi localizado");

            XmlDocument envelope = new XmlDocument();
            envelope.LoadXml(SOAP_Envelopes.SOAP_ConsultaCadastro_v2_00);

            //ajusta o codigo da uf no envelope
            XmlNode xNode;
            // Only the first cUF element is changed, and if the template has none the UF code is
            // silently left out.
            if (envelope.GetElementsByTagName("cUF").Count > 0)
            {
                xNode = envelope.GetElementsByTagName("cUF")[0];
                xNode.InnerText = codUF.ToString();
            }

            //ajusta a versao dos dados no envelope
            //nao coloquei a versao do stuts 2.00 pois a consulta cadastro é apenas na 2.00
            if (envelope.GetElementsByTagName("versaoDados").Count > 0)
            {
                xNode = envelope.GetElementsByTagName("versaoDados")[0];
                xNode.InnerText = "2.00";
            }

            //atribui o xml ao envelope qdo o webservice é v2.00
            if (envelope.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                XmlNode element = envelope.GetElementsByTagName("nfeDadosMsg")[0];
                // This removes the first child of the serialized request, so only the content
                // after it goes into nfeDadosMsg; it also changes the caller's document, so the
                // same request cannot be wrapped twice.
                xml.RemoveChild(xml.FirstChild);
                // Setting InnerXml reparses the text in the envelope's own document context, which
                // is why the string is copied instead of importing the nodes.
                element.InnerXml = xml.InnerXml;
            }

            return envelope;
        }

        /// <summary>
        /// Metodo responsavel por gerar o xml que sera passado para o Fisco
        /// </summary>
        /// <param name="cadastroContribuinte">Dados do contribuinte a ser consultado</param>
        /// <returns>string do xml a ser passado para o Fisco</returns>
        public XmlDocument GerarXml(CadastroContribuinte cadastroContribuinte)
        {
            TConsCad tConsCad = new TConsCad();
            tConsCad.versao = "2.00";
            tConsCad.infCons = new TConsCadInfCons();
            tConsCad.infCons.xServ = "CONS-CAD";
            // Enum.Parse is case-sensitive and throws ArgumentException when SiglaUF is not a
            // TUfCons member name, for example "sp" instead of "SP"; Consultar then reports status
            // 5.
            tConsCad.infCons.UF = (EvraLix.NF_e.Schemas.leiauteConsultaCadastro_v2_00.TUfCons)System.Enum.Parse(typeof(EvraLix.NF_e.Schemas.leiauteConsultaCadastro_v2_00.TUfCons), cadastroContribuinte.SiglaUF);

            // There is no default branch, so a TpConsulta outside IE, CNPJ and CPF leaves Item and
            // ItemElementName unset and the request is sent without an identifier.
            switch (cadastroContribuinte.TpConsulta)
            {
                case CadastroContribuinte.TipoConsulta.IE:
                    tConsCad.infCons.ItemElementName = EvraLix.NF_e.Schemas.leiauteConsultaCadastro_v2_00.ItemChoiceType.IE;
                    tConsCad.infCons.Item = cadastroContribuinte.Ie;
                    break;

                case CadastroContribuinte.TipoConsulta.CNPJ:
                    tConsCad.infCons.ItemElementName = EvraLix.NF_e.Schemas.leiauteConsultaCadastro_v2_00.ItemChoiceType.CNPJ;
                    tConsCad.infCons.Item = cadastroContribuinte.Cnpj;
                    break;

                case CadastroContribuinte.TipoConsulta.CPF:
                    tConsCad.infCons.ItemElementName = EvraLix.NF_e.Schemas.leiauteConsultaCadastro_v2_00.ItemChoiceType.CPF;
                    tConsCad.infCons.Item = cadastroContribuinte.Cpf;
                    break;
            }

            // The request is serialized under the NF-e namespace; an empty result is treated as a
            // failure below.
            XmlDocument xmlDoc = Serializacao.Serializar(tConsCad, "http://www.portalfiscal.inf.br/nfe");

            if (string.IsNullOrEmpty(xmlDoc.InnerXml))
                throw new Exception("Não foi possivel gerar o xml.");
            else
                return xmlDoc;
        }

        /// <summary>
        /// Processa o retorno do webservice de consulta.
        /// </summary>
        /// <param name="xmlRetorno">Documento XML com o retorno do webservice.</param>
        private void ProcessarRetorno(XmlDocument xmlRetorno, CadastroContribuinte cadastroContribuinte)
        {
            // If the reply has no cStat, or its text is not numeric, the status stays 0.
            int codigoStatus = 0;
            string codigoStatusRetorno = string.Empty;

            //pega o codigo de retorno do web service de consulta da situação da NFe
            if (xmlRetorno.GetElementsByTagName("cStat").Count > 0)
            {
                codigoStatusRetorno = xmlRetorno.GetElementsByTagName("cStat")[0].InnerText;
                int.TryParse(codigoStatusRetorno, out codigoStatus);
            }

            //pega o motivo do retorno do webservice
            if (xmlRetorno.GetElementsByTagName("xMotivo").Count > 0)
                cadastroContribuinte.xMotivo = xmlRetorno.GetElementsByTagName("xMotivo")[0].InnerText; ;

            cadastroContribuinte.cStatus = codigoStatus;

            // Registration fields are copied only for statuses 111 or 112; for any other status
            // only cStatus and xMotivo change.
            if (codigoStatus == 111 || codigoStatus == 112)
            {
                if (xmlRetorno.GetElementsByTagName("infCad").Count > 0)
                {
                    // Only the first infCad is read; any later registrations in the same reply are
                    // ignored.
                    XmlNode xnInfCad = xmlRetorno.GetElementsByTagName("infCad")[0];

                    // The element indexer returns the first child with that name or null, so each
                    // field is overwritten only when present and keeps its old value otherwise.
                    if (xnInfCad["IE"] != null)
                    {
                        //SP
                        if ((Tipo_Cod_Estados_IBGE)cadastroContribuinte.CodUF == Tipo_Cod_Estados_IBGE.SP)
                            cadastroContribuinte.Ie = xnInfCad["IE"].InnerText.PadLeft(12, '0');
                        else
                            cadastroContribuinte.Ie = xnInfCad["IE"].InnerText.PadLeft(10, '0');
                    }

                    if (xnInfCad["CNPJ"] != null)
                        cadastroContribuinte.Cnpj = xnInfCad["CNPJ"].InnerText.PadLeft(14, '0');

                    if (xnInfCad["CPF"] != null)
                        cadastroContribuinte.Cpf = xnInfCad["CPF"].InnerText.PadLeft(11, '0');

                    if (xnInfCad["UF"] != null)
                        cadastroContribuinte.SiglaUF = xnInfCad["UF"].InnerText;

                    if (xnInfCad["cSit"] != null)
                    {
                        int valor;
                        // A non-numeric cSit is stored as -1, so callers can tell it apart from a
                        // real code; the two indicator fields below follow the same rule.
                        valor = int.TryParse(xnInfCad["cSit"].InnerText, out valor) ? valor : -1;
                        cadastroContribuinte.CodSituacao = valor;
                    }

                    if (xnInfCad["indCredNFe"] != null)
                    {
                        int valor;
                        valor = int.TryParse(xnInfCad["indCredNFe"].InnerText, out valor) ? valor : -1;
                        cadastroContribuinte.IndCredNFe = valor;
                    }

                    if (xnInfCad["indCredCTe"] != null)
                    {
                        int valor;
                        valor = int.TryParse(xnInfCad["indCredCTe"].InnerText, out valor) ? valor : -1;

                        cadastroContribuinte.IndCredCTe = valor;
                    }

                    if (xnInfCad["xNome"] != null)
                        cadastroContribuinte.RazaoSocial = xnInfCad["xNome"].InnerText;

                    if (xnInfCad["xFant"] != null)
                        cadastroContribuinte.NomeFantasia = xnInfCad["xFant"].InnerText;

                    if (xnInfCad["xRegApur"] != null)
                        cadastroContribuinte.RegimeApuracao = xnInfCad["xRegApur"].InnerText;

                    if (xnInfCad["CNAE"] != null)
                        cadastroContribuinte.Cnae = xnInfCad["CNAE"].InnerText;

                    if (xnInfCad["dIniAtiv"] != null)
                    {
                        DateTime valor;
                        valor = DateTime.TryParse(xnInfCad["dIniAtiv"].InnerText, out valor) ? valor : DateTime.MinValue;
                        // An unparseable date becomes null rather than DateTime.MinValue; a date
                        // that parses to MinValue itself is also stored as null.
                        cadastroContribuinte.DataIniAtividade = valor == DateTime.MinValue ? (DateTime?)null : valor;
                    }

                    if (xnInfCad["dUltSit"] != null)
                    {
                        DateTime valor;
                        valor = DateTime.TryParse(xnInfCad["dUltSit"].InnerText, out valor) ? valor : DateTime.MinValue;
                        cadastroContribuinte.DataUltSituacao = valor == DateTime.MinValue ? (DateTime?)null : valor;
                    }

                    if (xnInfCad["dBaixa"] != null)
                    {
                        DateTime valor;
                        valor = DateTime.TryParse(xnInfCad["dBaixa"].InnerText, out valor) ? valor : DateTime.MinValue;
                        cadastroContribuinte.DataBaixa = valor == DateTime.MinValue ? (DateTime?)null : valor;
                    }

                    if (xnInfCad["IEUnica"] != null)
                        cadastroContribuinte.IeUnica = xnInfCad["IEUnica"].InnerText;

                    if (xnInfCad["IEAtual"] != null)
                        cadastroContribuinte.IeAtual = xnInfCad["IEAtual"].InnerText;

                    if (xnInfCad["ender"] != null)
                    {
                        // The address fields are read only from the ender child, and each one is
                        // copied only when present, like the fields above.
                        XmlNode xnDados = xnInfCad["ender"];

                        if (xnDados["xLgr"] != null)
                            cadastroContribuinte.Logradouro = xnDados["xLgr"].InnerText;

                        if (xnDados["nro"] != null)
                            cadastroContribuinte.Numero = xnDados["nro"].InnerText;

                        if (xnDados["xBairro"] != null)
                            cadastroContribuinte.Bairro = xnDados["xBairro"].InnerText;

                        if (xnDados["cMun"] != null)
                            cadastroContribuinte.CodMunicipio = xnDados["cMun"].InnerText;

                        if (xnDados["CEP"] != null)
                            cadastroContribuinte.Cep = xnDados["CEP"].InnerText;
                    }
                }
            }
        }
        #endregion
    }
}
