using System;
using System.Linq;
using System.Xml;
using EvraLix.NF_e;
using EvraLix.NF_e.Schemas.leiauteInutNFe_v3_10;
using EvraLix.NF_e.Util;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Builds the signed void-number request, wraps it in the SOAP envelope, sends it with the
    /// certificate and stores the request and reply files. The entity passed in is filled and
    /// returned.
    /// </summary>
    public class InutilizaNumeracao
    {
        /// <summary>
        /// Método responsável por solicitar a inutilização da numeração.
        /// </summary>
        public EvraLix.NF_e.Entidade.InutilizacaoNumeracaoNFe SolicitarInutilizacao(EvraLix.NF_e.Entidade.InutilizacaoNumeracaoNFe inutilNumNfe, X509Certificate2 certificado)
        {
            // Errors are never rethrown. The exception message goes into xMotivo and the same
            // entity is returned, so callers must check cStat/xMotivo instead of catching.
            try
            {
                string url = "";

                url = WebServiceURL.DefineURLInutilizacao(inutilNumNfe);

                Patch_Arquivos p = new Patch_Arquivos();

                // Monta o xml de inutilização de numeração
                XmlDocument xml = GerarXml(inutilNumNfe, certificado, url);
                // Runs after GerarXml, which fills TagId; the SalvarXML call below uses TagId for
                // the file name.
                XmlDocument xmlFinal = CriarEnvelopeInutNum(xml, inutilNumNfe.CodUf.ToString());

                // Salva o xml gerado na pasta de envio
                xmlHelper.SalvarXML(xmlFinal, inutilNumNfe.TagId, p.Inutilizacao_Numeracao_Envio, Tipo_Prefixo_Arquivo_NFE.inut_);

                // Transmite o xml para o webService, retornando a resposta (xml de retorno)
                Transmissao t = new Transmissao();

                XmlDocument xmlRetorno = t.TransmitirNFE(xmlFinal, certificado, url, null);

                ProcessarRetorno(inutilNumNfe, xmlRetorno);

                // The reply is stored only when nProt is set on the entity. ProcessarRetorno fills
                // it only for the accepted statuses.
                if (inutilNumNfe.nProt != null)
                    // Salva o xml de retorno na pasta Distribuicao
                    xmlHelper.SalvarXML(xmlRetorno, inutilNumNfe.TagId, p.Inutilizacao_Numeracao_Retorno, Tipo_Prefixo_Arquivo_NFE.inut_ret);
            }
            catch (Exception e)
            {
                inutilNumNfe.xMotivo = e.Message;
            }

            return inutilNumNfe;
        }

        /// <summary>
        /// Responsável por processar o retorno da sefaz.
        /// </summary>
        private void ProcessarRetorno(EvraLix.NF_e.Entidade.InutilizacaoNumeracaoNFe inutilNumNfe, XmlDocument xmlRetorno)
        {
            #region [PROCESSANDO RETORNO]
            // Missing tags leave empty strings. An empty cStat matches none of the accepted codes,
            // so xMotivo becomes " - ".
            string cStat = string.Empty;
            if (xmlRetorno.GetElementsByTagName("cStat").Count > 0)
                cStat = xmlRetorno.GetElementsByTagName("cStat")[0].InnerText;

            string xMotivo = string.Empty;
            if (xmlRetorno.GetElementsByTagName("xMotivo").Count > 0)
                xMotivo = xmlRetorno.GetElementsByTagName("xMotivo")[0].InnerText;

            inutilNumNfe.cStat = cStat;
            inutilNumNfe.xMotivo = xMotivo;

            // Only these three status codes are taken as success. Any other status gives xMotivo
            // as "cStat - xMotivo", e.g. "215 - Falha".
            if (cStat.Equals("102") || cStat.Equals("206") || cStat.Equals("563"))
            {
                // GetElementsByTagName searches the whole reply, so the first nProt anywhere in
                // the envelope is taken.
                if (xmlRetorno.GetElementsByTagName("nProt").Count > 0)
                {
                    inutilNumNfe.nProt = xmlRetorno.GetElementsByTagName("nProt")[0].InnerText;
                }

                if (xmlRetorno.GetElementsByTagName("dhRecbto").Count > 0)
                {
                    string dtHora = xmlRetorno.GetElementsByTagName("dhRecbto")[0].InnerText;
                    inutilNumNfe.dhRecbto = ConversorHelper.FormataDataHora(dtHora);
                }
            }
            else
            {
                inutilNumNfe.xMotivo = string.Format("{0} - {1}", cStat, xMotivo);
            }

            #endregion
        }

        /// <summary>
        /// Realiza a montagem do cabeçalho no XML que será assinado .
        /// </summary>
        /// <param name="xml">Xml que será assinado.</param>
        /// <returns>Xml pronto com cabeçalho</returns>
        public XmlDocument CriarEnvelopeInutNum(XmlDocument xml, string codUF)
        {
            // Count() on a string counts its characters, so this throws only when the template is
            // empty.
            if (SOAP_Envelopes.SOAP_Inut_Numeracao_v2_00.Count() == 0)
                throw new Exception("O envelope SOAP da Inutilização de Numerção não foi localizado");

            XmlDocument soapConsultaNumeracao = new XmlDocument();
            soapConsultaNumeracao.LoadXml(SOAP_Envelopes.SOAP_Inut_Numeracao_v2_00);

            XmlNode node;
            // If the template has no cUF, versaoDados or nfeDadosMsg, that step is silently
            // skipped.
            if (soapConsultaNumeracao.GetElementsByTagName("cUF").Count > 0)
            {
                node = soapConsultaNumeracao.GetElementsByTagName("cUF")[0];
                node.InnerText = codUF;
            }

            if (soapConsultaNumeracao.GetElementsByTagName("versaoDados").Count > 0)
            {
                node = soapConsultaNumeracao.GetElementsByTagName("versaoDados")[0];
                // The data version is fixed here, whatever the entity holds.
                node.InnerText = "2.00";
            }

            if (soapConsultaNumeracao.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                XmlNode request = soapConsultaNumeracao.GetElementsByTagName("nfeDadosMsg")[0];
                // Assumes the first child of the signed document is the XML declaration; anything
                // else there would be removed instead. This changes the caller's document.
                xml.RemoveChild(xml.FirstChild);
                request.InnerXml = xml.InnerXml;
            }

            return soapConsultaNumeracao;
        }

        private XmlDocument GerarXml(EvraLix.NF_e.Entidade.InutilizacaoNumeracaoNFe inutilNumNfe, X509Certificate2 certificado, string url)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(SOAP_Envelopes.NFE_Inutirilizacao);

            TInutNFe tInutNFe = new TInutNFe();

            TInutNFeInfInut infInut = tInutNFe.infInut = new TInutNFeInfInut();

            //Informação de envio do cUF
            string cUF = string.Format("Item{0}", inutilNumNfe.CodUf.ToString());
            // Enum.Parse throws ArgumentException if "Item" plus the code is not a member.
            // SolicitarInutilizacao catches it and writes it to xMotivo.
            infInut.cUF = (TCodUfIBGE)Enum.Parse(typeof(TCodUfIBGE), cUF);

            // Informação de envio do Ano
            infInut.ano = inutilNumNfe.Ano.ToString();

            // Informação de envio da tag Id
            string Id = "ID{0}{1}{2}{3}{4}{5}{6}";
            // Only CNPJ, series and both numbers are padded. Example: CodUf 35, Ano 14, Cnpj
            // "123", Modelo 55, Serie 1, range 10 to 20 give "ID" + 35 + 14 + 00000000000123 + 55
            // + 001 + 000000010 + 000000020.
            Id = string.Format(Id, inutilNumNfe.CodUf, inutilNumNfe.Ano, inutilNumNfe.Cnpj.PadLeft(14, '0'), inutilNumNfe.Modelo, inutilNumNfe.Serie.ToString().PadLeft(3, '0'), inutilNumNfe.NumInicial.ToString().PadLeft(9, '0'), inutilNumNfe.NumFinal.ToString().PadLeft(9, '0'));
            infInut.Id = Id;
            inutilNumNfe.TagId = Id;

            //Informação de envio do CNPJ
            string cnpj = inutilNumNfe.Cnpj;
            // PadLeft never truncates, so a CNPJ longer than 14 characters passes unchanged.
            infInut.CNPJ = cnpj.PadLeft(14, '0');

            //Informação de envio do tipo do modelo
            string Modelo = string.Format("Item{0}", inutilNumNfe.Modelo);
            infInut.mod = (TMod)Enum.Parse(typeof(TMod), Modelo);

            //Informação de envio do número final
            infInut.nNFFin = inutilNumNfe.NumFinal.ToString();
            //Informação de envio do número inicial
            infInut.nNFIni = inutilNumNfe.NumInicial.ToString();


            //Informação de envio da serie numérica
            string serie = inutilNumNfe.Serie.ToString();
            infInut.serie = serie;

            //Informação de envio do ambiente
            String tpAmb = string.Format("Item{0}", inutilNumNfe.Ambiente);
            infInut.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), tpAmb);

            //Informação de envio da justificativa
            infInut.xJust = Texto.RemoverCaracteresEspeciais(inutilNumNfe.Justificativa);

            //Informação de envio da forma de inutilização, obs.: por enquanto esta informação permanecerá como inutilizar número
            infInut.xServ = EvraLix.NF_e.Schemas.leiauteInutNFe_v3_10.TInutNFeInfInutXServ.INUTILIZAR;

            //Serializa o objeto e aplica em XmlDocument
            XmlDocument serialized = Serializacao.Serializar<TInutNFe>(tInutNFe, "http://www.portalfiscal.inf.br/nfe");

            //Assina o XML
            XmlElement xmlAssinado = AssinarXML.AssinarXmlNfe(serialized, "infInut", certificado);

            // The XmlNodeList indexer returns null when inutNFe is absent. In that case the
            // template is returned without the data or signature.
            XmlNode xmlNFe = xml.GetElementsByTagName("inutNFe")[0];

            //Realiza a substituição no objeto Xml, do XmlDocument de Serialized para o Assinado, preservando o namespace da NFE
            if (xmlNFe != null)
            {
                xmlNFe.InnerXml = serialized.GetElementsByTagName("infInut")[0].OuterXml;
                // The signature is appended after infInut as its sibling, in that order, inside
                // inutNFe.
                xmlNFe.InnerXml += xmlAssinado.OuterXml;
            }

            return xml;
        }
        XmlHelper xmlHelper = new XmlHelper();
    }
}
