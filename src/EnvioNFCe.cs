/*
 * Builds an electronic consumer invoice from an Entidade.NFe, signs it, wraps it in a SOAP
 * envelope and sends it to the authorization web service whose address WebServiceURL picks for
 * that invoice. TransmitirNFCe drives the flow: GerarNFCe fills the generated layout classes
 * through the CriarTag_ builders, works out the access key, serializes, adjusts and signs the
 * document, and CriarEnvelope then places it in the envelope template. ProcessarRetorno copies the
 * reply's status onto the invoice. When the send itself throws, the invoice is rebuilt as a
 * contingency emission and its envelope text is kept in XmlEnvio, which TransmitirNFCeContigencia
 * later sends unchanged. Exceptions raised while building or sending are caught and written to
 * Motivo.
 */
using System;
using System.Linq;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using EvraLix.NF_e.Schemas.leiauteNFe_v3_10;

namespace EvraLix.NF_e
{
    /// <summary>
    /// The only instance state is the two decimal-place counts, which are only read, so every
    /// per-invoice value comes from the Entidade.NFe argument and every result (key, check digit,
    /// envelope text, status) is written back onto it.
    /// </summary>
    public class EnvioNFCe
    {
        /// <summary>
        /// Decimal places passed to ValidarCampoDecimal by Decimal2, used for money values and
        /// rates.
        /// </summary>
        private int _decimal2casas = 2;
        /// <summary>
        /// Decimal places used by Decimal4, which formats quantities and the taxable unit price.
        /// </summary>
        private int _decimal4casas = 4;


        /// <summary>
        /// Resends the envelope that an earlier run kept as text in XmlEnvio, for example one rebuilt
        /// in contingency mode. The stored XML is sent as it is, without rebuilding or signing it
        /// again. Any failure only ends up in nfce.Motivo; nothing is thrown to the caller.
        /// </summary>
        public void TransmitirNFCeContigencia(Entidade.NFe nfce, X509Certificate2 certificado)
        {
            try
            {
                string enderecoWebService = WebServiceURL.DefineURLAutorizacao(nfce);

                //Carregar XML de envio
                XmlDocument xmlEnvio = new XmlDocument();
                // nfce.XmlEnvio holds the envelope's XML text, which is what every path of
                // TransmitirNFCe stores there, the contingency rebuild included.
                if (string.IsNullOrEmpty(nfce.XmlEnvio))
                    throw new Exception("Não foi possivel carregar o XML de Envio");
                // LoadXml throws on text that is not well-formed XML; the catch below turns that
                // into Motivo.
                xmlEnvio.LoadXml(nfce.XmlEnvio);

                //Transmitir nfe para o webservice
                XmlDocument xmlRetorno = new Util.Transmissao().TransmitirNFE(xmlEnvio, certificado, enderecoWebService);

                //Validar e Processar os itens de retorno
                ProcessarRetorno(nfce, xmlEnvio, xmlRetorno);
            }
            catch (System.Exception excpt)
            {
                // Situacao is not touched here, so after a failed resend the invoice keeps its
                // previous status, for example the 4 set by the contingency path.
                nfce.Motivo = "Erro:" + excpt.Message;
            }
        }

        /// <summary>
        /// Builds, signs and sends one invoice and returns the same instance it was given, changed
        /// in place. Afterwards Situacao is 2 when the reply's cStat is 103, 3 for any other or
        /// missing cStat, and 4 when the send threw; Motivo holds the reply text or the error. With
        /// salvarAquivosXML false the envelope is only kept in memory.
        /// </summary>
        public Entidade.NFe TransmitirNFCe(Entidade.NFe nfce, X509Certificate2 certificado, bool salvarAquivosXML = true)
        {
            try
            {
                // The endpoint is worked out from the invoice's own fields before anything is
                // built; an error here ends in the outer catch.
                string enderecoWebService = WebServiceURL.DefineURLAutorizacao(nfce);

                //Gerar Xml
                var xmlNFe = GerarNFCe(nfce, certificado);

                //Criar envelope
                var xmlEnvio = CriarEnvelope(xmlNFe, nfce.Ide_CodUFEmitente.ToString());
                var hlp = new Util.XmlHelper();

                // XmlEnvio holds the envelope's XML text either way: SalvarXML returns it after
                // writing the file, and without this flag the text is stored directly.
                if (salvarAquivosXML)
                {
                    //Salvar XML de envio
                    var patch_Arquivos = new Patch_Arquivos();
                    // The file name comes from the access key just computed; SalvarXML's return
                    // value becomes the stored envelope text.
                    nfce.XmlEnvio = hlp.SalvarXML(xmlEnvio, nfce.Ide_ChaveAcessoNFe, patch_Arquivos.NFCe_Envio, Tipo_Prefixo_Arquivo_NFE.env_);
                }
                else
                {
                    nfce.XmlEnvio = xmlEnvio.InnerXml;
                }

                // The inner try isolates the send: only an exception thrown by TransmitirNFE
                // switches the invoice to contingency, while errors in building or saving fall
                // through to the outer catch.
                XmlDocument xmlRetorno = null;
                try
                {
                    //Transmitir nfe para o webservice
                    xmlRetorno = new Util.Transmissao().TransmitirNFE(xmlEnvio, certificado, enderecoWebService);
                }
                catch (Exception exception)
                {
                    // Emission type 9, status 4 and the contingency time and reason are set before
                    // rebuilding because GerarNFCe reads them: the type is part of the access key,
                    // and a non-empty justification makes CriarTag_TNFeInfNFeIde write dhCont and
                    // xJust.
                    nfce.Ide_TipoEmissao           = 9;
                    nfce.Situacao                  = 4;
                    nfce.Ide_DataHoraEntradaContig = DateTime.Now;
                    nfce.Ide_JustificativaContig   = "Falha de comunicacao com o servidor da SEFAZ";
                    // Keeps the communication error in Motivo; ProcessarRetorno is never reached
                    // on this path, so nRec keeps whatever it held before.
                    nfce.Motivo                    = "Erro: " + exception.Message;

                    //Gerar Xml
                    var XmlNFce = GerarNFCe(nfce, certificado);
                    //Criar envelope
                    var Xml_Envio  = CriarEnvelope(XmlNFce, nfce.Ide_CodUFEmitente.ToString());
                    // The contingency envelope is stored only as text in XmlEnvio, whatever
                    // salvarAquivosXML says, ready for TransmitirNFCeContigencia to send later.
                    nfce.XmlEnvio  = Xml_Envio.InnerXml;
                    return nfce;
                }

                //Validar e Processar os itens de retorno
                ProcessarRetorno(nfce, xmlEnvio, xmlRetorno);

               
            }
            catch (Exception excpt)
            {
                // Catches errors from building, saving and processing, and also any thrown while
                // rebuilding in the contingency catch; Situacao keeps the value it had at that
                // point.
                nfce.Motivo = "Erro:" + excpt.Message;
            }

            return nfce;
        }

        /// <summary>
        /// Reads the first cStat, xMotivo and nRec elements found anywhere in the reply and leaves
        /// an empty string for any that are missing. For cStat 103 and xMotivo "Lote recebido com
        /// sucesso" it sets Motivo to "103 - Lote recebido com sucesso" and Situacao to 2; with no
        /// cStat at all Motivo becomes " - " and Situacao 3. A null reply throws, which the
        /// callers' catch blocks record in Motivo.
        /// </summary>
        private void ProcessarRetorno(Entidade.NFe nfe, XmlDocument xmlEnvio, XmlDocument xmlRetorno)
        {
            //Valida o retorno SEFAZ
            var cStat = string.Empty;
            // GetElementsByTagName compares the element's qualified name, so a prefixed element
            // such as a "ns:cStat" would not be found here.
            if (xmlRetorno.GetElementsByTagName("cStat").Count > 0)
                cStat = xmlRetorno.GetElementsByTagName("cStat")[0].InnerText;

            var xMotivo = string.Empty;
            if (xmlRetorno.GetElementsByTagName("xMotivo").Count > 0)
                xMotivo = xmlRetorno.GetElementsByTagName("xMotivo")[0].InnerText;

            var numeroRecibo = string.Empty;
            if (xmlRetorno.GetElementsByTagName("nRec").Count > 0)
                numeroRecibo = xmlRetorno.GetElementsByTagName("nRec")[0].InnerText;

            // Motivo is always overwritten, even when both parts are empty.
            var mensagemRetornoSefaz = string.Format("{0} - {1}", cStat, xMotivo);
            nfe.Motivo = mensagemRetornoSefaz;
            // nRec is set on every call, so a reply without nRec clears any earlier receipt
            // number.
            nfe.nRec = numeroRecibo;

            // Only the exact string "103" counts; every other code, and an absent one, is treated
            // as status 3.
            if (cStat.Equals("103"))
            {
                nfe.Situacao = 2;
            }
            else
            {
                nfe.Situacao = 3;
            }
        }

        /// <summary>
        /// Loads the SOAP template, sets its first cUF element to the given state code and replaces
        /// the content of its first nfeDadosMsg element with the invoice document. The passed
        /// document is changed: its first child is removed, and that child is expected to be the
        /// XML declaration, since otherwise the root element itself would be dropped and the
        /// payload would be empty.
        /// </summary>
        private XmlDocument CriarEnvelope(XmlDocument xmlNFe, string codUF)
        {
            // Count() here is LINQ over the template string's characters, so an empty template
            // stops before LoadXml.
            if (SOAP_Envelopes.SOAP_Request_NfCeRecepcao2_v3_10.Count() == 0)
                throw new Exception("O envelope SOAP da NF-e de envio não foi localizado");

            // carregar modelo
            XmlDocument xmlEnvio = new XmlDocument();
            // A fresh document is parsed from the template on every call, so earlier envelopes
            // never share nodes with this one.
            xmlEnvio.LoadXml(SOAP_Envelopes.SOAP_Request_NfCeRecepcao2_v3_10);

            // ajustar codigo da UF
            if (xmlEnvio.GetElementsByTagName("cUF").Count > 0)
            {
                // Only the first cUF is set; if the template had none, the envelope is sent with
                // no state code and no error is raised.
                XmlNode cUf = xmlEnvio.GetElementsByTagName("cUF")[0];
                cUf.InnerText = codUF;
            }

            // ajustar conteúdo
            if (xmlEnvio.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                XmlNode  dados = xmlEnvio.GetElementsByTagName("nfeDadosMsg")[0];
                
                //Remover o primeiro nodo (<?xml version="1.0" encoding="utf-8"?>) 
                xmlNFe.RemoveChild(xmlNFe.FirstChild); 
                // Assigning InnerXml parses the text in the context of nfeDadosMsg, so the
                // namespace declarations written on the invoice's elements travel with it.
                dados.InnerXml = xmlNFe.InnerXml;
            }

            return xmlEnvio;
        }

        /// <summary>
        /// Fills a TEnviNFe lot with a single TNFe whose infNFe is built by the CriarTag_ methods,
        /// then serializes it, runs AjustarXML, signs the infNFe element and appends the signature
        /// to the NFe element. It writes the access key and check digit onto nfce before building
        /// ide, because ide.cDV reads the digit; emit and dest are built after ide because they
        /// take its tpAmb.
        /// </summary>
        private XmlDocument GerarNFCe(Entidade.NFe nfce, X509Certificate2 certificado)
        {
            var obj = new EvraLix.NF_e.Schemas.leiauteNFe_v3_10.TEnviNFe();
            // The lot id is fixed at "0" for every send.
            obj.idLote = "0";
            // The member for code 0, following the same "Item" + code naming that ConverterItem
            // relies on.
            obj.indSinc = Schemas.leiauteNFe_v3_10.TEnviNFeIndSinc.Item0;
            obj.versao = "3.10";
            var tNFe = new EvraLix.NF_e.Schemas.leiauteNFe_v3_10.TNFe();
            obj.NFe = new EvraLix.NF_e.Schemas.leiauteNFe_v3_10.TNFe[] { tNFe };

            var infNFe = new EvraLix.NF_e.Schemas.leiauteNFe_v3_10.TNFeInfNFe();
            tNFe.infNFe = infNFe;

            //Gerar codigo unico para os campos abaixo para montar a chave da NFE
            var textoChave = "{0}{1}{2}{3}{4}{5}{6}{7}";
            // Joins the key fields with fixed widths. With cUF 35, an issue date in March 2016,
            // CNPJ "123", model "65", series 1, number 42, emission type 1 and numeric code 1234,
            // the text is 35 + 1603 + 00000000000123 + 65 + 001 + 000000042 + 1 + 00001234, 43
            // digits in total. PadLeft never shortens, so a value longer than its width moves
            // every field that follows it.
            var xmlChave = string.Format(textoChave, nfce.Ide_CodUFEmitente,nfce.Ide_DataHoraEmissao.ToString("yyMM"),nfce.Emit_CNPJ.PadLeft(14, '0'),
                nfce.Ide_ModeloDocumento.PadLeft(2, '0'),nfce.Ide_Serie.ToString().PadLeft(3, '0'),nfce.Ide_NumeroNF.ToString().PadLeft(9, '0'),
                nfce.Ide_TipoEmissao.ToString(),nfce.Ide_CodNumericoChaveAcesso.ToString().PadLeft(8, '0'));

            //Calcular e retornar CNF e DV
            int digitoVerificador;
            // Returns the full key string and gives back the check digit through the out
            // parameter.
            string chave = Util.NotaFiscalHelper.GerarChaveCompleta(xmlChave, out digitoVerificador);

            // Stored on nfce before the ide tag is built, since CriarTag_TNFeInfNFeIde copies it
            // into cDV, and before the caller uses the key as the file name.
            nfce.Ide_DigitoVerificador = digitoVerificador;
            nfce.Ide_ChaveAcessoNFe = chave;

            // The element's Id is "NFe" followed by the key, e.g. "NFe3516...".
            infNFe.Id = string.Format("NFe{0}", chave);
            infNFe.versao = "3.10";
            infNFe.ide = CriarTag_TNFeInfNFeIde(nfce);
            // emit and dest read tpAmb from the ide just built so that they can override names in
            // the homologation environment.
            infNFe.emit = CriarTag_TNFeInfNFeEmit(nfce, infNFe.ide.tpAmb);
            infNFe.dest = CriarTag_TNFeInfNFeDest(nfce, infNFe.ide.tpAmb);
            infNFe.det = CriarTag_TNFeInfNFeDet(nfce);
            infNFe.total = CriarTag_TNFeInfNFeTotal(nfce);
            infNFe.transp = CriarTag_TNFeInfNFeTransp(nfce);            
            infNFe.pag = CriarTag_TNFeInfNFePag(nfce);
            infNFe.infAdic = CriarTag_TNFeInfNFeInfAdic(nfce);

            // Serialized with the portal's namespace as the document namespace.
            var documento = Util.Serializacao.Serializar<EvraLix.NF_e.Schemas.leiauteNFe_v3_10.TEnviNFe>(obj, "http://www.portalfiscal.inf.br/nfe");

            // Runs before signing, so anything it changes in the document is covered by the
            // signature.
            new Util.XmlHelper().AjustarXML(nfce, documento);

            // Signs the infNFe element with the certificate and returns the signature node, which
            // is not yet part of the NFe element.
            var xmlNode = Util.AssinarXML.AssinarXmlNfe(documento, "infNFe", certificado);

            // XmlNodeList's indexer returns null when no element matches, so without an NFe
            // element the signature is silently left out.
            var node = documento.GetElementsByTagName("NFe")[0];
            // The signature goes in as the last child of NFe, after infNFe.
            if (node != null)
                node.AppendChild(xmlNode);

            var nodeString = documento.InnerXml;
            // An empty document at this point is reported as a generation failure.
            if (nodeString == string.Empty)
                throw new Exception("Não foi possível gerar o xml");

            return documento;
        }

        //Converte um codigo para o item de enumeração do leiaute ("Item" + codigo)
        private static T ConverterItem<T>(object codigo)
        {
            return (T)Enum.Parse(typeof(T), string.Format("Item{0}", codigo));
        }

        /// <summary>
        /// Passes the value, 2 places and '.' as the separator to ValidarCampoDecimal and returns
        /// its string.
        /// </summary>
        private string Decimal2(decimal valor)
        {
            return Util.ValidarCampo.ValidarCampoDecimal(valor, _decimal2casas, '.');
        }

        /// <summary>
        /// Same as Decimal2 with 4 places; used for quantities and the taxable unit price.
        /// </summary>
        private string Decimal4(decimal valor)
        {
            return Util.ValidarCampo.ValidarCampoDecimal(valor, _decimal4casas, '.');
        }

        /// <summary>
        /// Fills the identification group from the invoice's Ide_ fields, converting each coded
        /// field to its layout enum through ConverterItem.
        /// </summary>
        private TNFeInfNFeIde CriarTag_TNFeInfNFeIde(Entidade.NFe nfce)
        {
            var ide = new TNFeInfNFeIde();
            ide.cUF = ConverterItem<TCodUfIBGE>(nfce.Ide_CodUFEmitente);
            // Same 8-digit zero padding as in the access key, so cNF matches the digits used
            // there.
            ide.cNF = nfce.Ide_CodNumericoChaveAcesso.ToString().PadLeft(8, '0');
            ide.natOp = nfce.Ide_NaturezaOperacao;
            ide.indPag = ConverterItem<TNFeInfNFeIdeIndPag>(nfce.Ide_IndicadorFormaPgto);
            ide.mod = ConverterItem<TMod>(nfce.Ide_ModeloDocumento);
            // Series and number are written without the zero padding they get inside the key.
            ide.serie = nfce.Ide_Serie.ToString();
            ide.nNF = nfce.Ide_NumeroNF.ToString();

            //Dados de contingencia
            if (!string.IsNullOrEmpty(nfce.Ide_JustificativaContig))
            {
                // The minus sign is stripped from FusoHorario and a fixed one put back: with a
                // time of 14:05:00 on 2016-03-10 and FusoHorario "-03:00" the result is
                // "2016-03-10T14:05:00-03:00", and "03:00" gives the same.
                ide.dhCont = string.Format("{0}-{1}", nfce.Ide_DataHoraEntradaContig.ToString("yyyy-MM-ddTHH:mm:ss"), nfce.FusoHorario.Replace("-", string.Empty));
                ide.xJust = nfce.Ide_JustificativaContig;
            }

            // Built the same way as dhCont, so the same offset rule applies.
            ide.dhEmi = string.Format("{0}-{1}", nfce.Ide_DataHoraEmissao.ToString("yyyy-MM-ddTHH:mm:ss"), nfce.FusoHorario.Replace("-", string.Empty));
            ide.tpNF = ConverterItem<TNFeInfNFeIdeTpNF>(nfce.Ide_TipoOperacao);
            ide.idDest = ConverterItem<TNFeInfNFeIdeIdDest>(nfce.Ide_IdentLocalDestino);
            ide.cMunFG = nfce.Ide_CodMunicipioGerador.ToString();
            ide.tpImp = ConverterItem<TNFeInfNFeIdeTpImp>(nfce.Ide_TipoImpressao);
            ide.tpEmis = ConverterItem<TNFeInfNFeIdeTpEmis>(nfce.Ide_TipoEmissao);
            // Reads the check digit that GerarNFCe stored just before calling this method.
            ide.cDV = nfce.Ide_DigitoVerificador.ToString();
            ide.tpAmb = ConverterItem<TAmb>(nfce.Ide_Ambiente);
            ide.finNFe = ConverterItem<TFinNFe>(nfce.Ide_FinalidadeNFe);
            // The final-consumer indicator is fixed at Item1 for every invoice, whatever the
            // entity holds.
            ide.indFinal = TNFeInfNFeIdeIndFinal.Item1;
            // The presence code is turned into text first and then into its "Item" + code member.
            ide.indPres = ConverterItem<TNFeInfNFeIdeIndPres>(nfce.Ide_Presencial.ToString());
            ide.procEmi = ConverterItem<TProcEmi>(nfce.Ide_ProcessoNFe);
            // Trim is called directly on Ide_VersaoProcesso, so it must not be null.
            ide.verProc = nfce.Ide_VersaoProcesso.Trim();
            return ide;
        }

        /// <summary>
        /// The emitter is always identified by CNPJ, padded to 14 digits like the key.
        /// </summary>
        private TNFeInfNFeEmit CriarTag_TNFeInfNFeEmit(Entidade.NFe nfce, TAmb amb)
        {
            var emit = new TNFeInfNFeEmit();
            emit.ItemElementName = ItemChoiceType2.CNPJ;
            emit.Item = nfce.Emit_CNPJ.PadLeft(14, '0');
            emit.xNome = nfce.Emit_NomeRazaoSocial;
            emit.IE = nfce.Emit_InscricaoEstadual;
            emit.CRT = ConverterItem<TNFeInfNFeEmitCRT>(nfce.Emit_CodigoRegimeTributario);

            // In environment Item2 the company name is replaced by the fixed homologation text,
            // overriding the value set above.
            if (amb == TAmb.Item2)
                emit.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";

            var endereco = emit.enderEmit = new TEnderEmi();
            endereco.CEP = nfce.Emit_CEP;
            endereco.cMun = nfce.Emit_CodMunicipio.ToString();
            endereco.nro = nfce.Emit_Numero;
            // The state is parsed from its abbreviation, e.g. "SP", without an "Item" prefix;
            // unknown or lower-case text throws.
            endereco.UF = (TUfEmi)Enum.Parse(typeof(TUfEmi), nfce.Emit_SiglaUF);
            endereco.xBairro = nfce.Emit_Bairro;
            endereco.xLgr = nfce.Emit_Logradouro;
            endereco.xMun = nfce.Emit_NomeMunicipio;
            return emit;
        }

        /// <summary>
        /// Returns null when neither document number has a non-zero value, so no recipient is set.
        /// Convert.ToDecimal returns 0 for a null string, so a null, empty or all-zero CPF or CNPJ
        /// counts as absent.
        /// </summary>
        private TNFeInfNFeDest CriarTag_TNFeInfNFeDest(Entidade.NFe nfce, TAmb amb)
        {
            decimal cpf = nfce.Dest_CPF == "" ? 0m : Convert.ToDecimal(nfce.Dest_CPF);
            decimal cnpj = nfce.Dest_CNPJ == "" ? 0m : Convert.ToDecimal(nfce.Dest_CNPJ);

            //Consumidor nao identificado
            if (cnpj == 0m && cpf == 0m)
                return null;

            var dest = new TNFeInfNFeDest();
            // When both are given, the CNPJ wins.
            if (cnpj > 0m)
            {
                dest.ItemElementName = ItemChoiceType3.CNPJ;
                dest.Item = nfce.Dest_CNPJ.PadLeft(14, '0');
            }
            else
            {
                dest.ItemElementName = ItemChoiceType3.CPF;
                dest.Item = nfce.Dest_CPF.PadLeft(11, '0');
            }

            dest.xNome = nfce.Dest_NomeRazaoSocial;
            // The same homologation override as in the emitter tag.
            if (amb == TAmb.Item2)
                dest.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";

            dest.indIEDest = ConverterItem<TNFeInfNFeDestIndIEDest>(nfce.Dest_IndicadorIE);
            // The state registration is written only for IE indicator Item1.
            if (dest.indIEDest == TNFeInfNFeDestIndIEDest.Item1)
                dest.IE = nfce.Dest_InscricaoEstadual;

            // The address group is added only when a street is given; the other address fields are
            // then copied as they are.
            if (!string.IsNullOrEmpty(nfce.Dest_Logradouro))
            {
                var endereco = dest.enderDest = new TEndereco();
                endereco.xLgr = nfce.Dest_Logradouro;
                endereco.nro = nfce.Dest_Numero;
                endereco.xBairro = nfce.Dest_Bairro;
                endereco.cMun = nfce.Dest_CodMunicipio.ToString();
                endereco.xMun = nfce.Dest_NomeMunicipio;
                endereco.UF = (TUf)Enum.Parse(typeof(TUf), nfce.Dest_SiglaUF);
                endereco.CEP = nfce.Dest_CEP;
            }

            return dest;
        }

        /// <summary>
        /// Builds one det per entry of ListaItens, in list order, numbering nItem from 1, so the
        /// third item gets "3".
        /// </summary>
        private TNFeInfNFeDet[] CriarTag_TNFeInfNFeDet(Entidade.NFe nfce)
        {
            IList<TNFeInfNFeDet> detalhes = new List<TNFeInfNFeDet>();
            int numeroItem = 1;

            foreach (Entidade.NFeItem item in nfce.ListaItens)
            {
                var det = new TNFeInfNFeDet();
                det.nItem = numeroItem.ToString();

                var prod = det.prod = new TNFeInfNFeDetProd();
                prod.cProd = item.Prod_Codigo;
                // A null EAN becomes an empty string, so the element is still set.
                prod.cEAN = string.IsNullOrEmpty(item.Prod_CodigoEAN) ? string.Empty : item.Prod_CodigoEAN;
                prod.cEANTrib = string.IsNullOrEmpty(item.Prod_CodEANTrib) ? string.Empty : item.Prod_CodEANTrib;
                prod.xProd = item.Prod_Descricao;
                prod.NCM = item.Prod_NCM;
                prod.CFOP = ConverterItem<TCfop>(item.Prod_CFOP);
                prod.uCom = item.Prod_UnidadeComercial;
                // Quantities use 4 decimals and unit values 2, except the taxable unit value
                // below, which uses 4.
                prod.qCom = Decimal4(item.Prod_QuantidadeComercial);
                prod.vUnCom = Decimal2(item.Prod_ValorUnitario);
                prod.vProd = Decimal2(item.Prod_ValorTotalProdutos);
                prod.uTrib = string.IsNullOrEmpty(item.Prod_UnidadeTributavel) ? string.Empty : item.Prod_UnidadeTributavel;
                prod.qTrib = Decimal4(item.Prod_QuantidadeTributavel);
                prod.vUnTrib = Decimal4(item.Prod_ValorUnitarioTrib);
                // A discount is written only when it is above zero.
                if (item.Prod_ValorTotalDesconto > 0m)
                    prod.vDesc = Decimal2(item.Prod_ValorTotalDesconto);
                prod.indTot = ConverterItem<TNFeInfNFeDetProdIndTot>(item.Prod_IndicadorTotal);

                //Informacoes adicionais limitadas a 500 caracteres
                var infAdicionais = item.Prod_InfoAdicionais == null ? string.Empty : item.Prod_InfoAdicionais;
                // Text over 500 characters is cut to its first 500; empty or null text leaves
                // infAdProd null.
                if (infAdicionais.Length > 500)
                    infAdicionais = infAdicionais.Substring(0, 500);
                det.infAdProd = string.IsNullOrEmpty(infAdicionais) ? null : infAdicionais;

                det.imposto = CriarTag_TNFeInfNFeDetImposto(item);
                detalhes.Add(det);
                numeroItem++;
            }

            return detalhes.ToArray();
        }

        /// <summary>
        /// Collects the tax groups in order: ICMS when CriarTag_ICMS returns a group, then IPI
        /// unless Prod_IpiCST is -1.
        /// </summary>
        private TNFeInfNFeDetImposto CriarTag_TNFeInfNFeDetImposto(Entidade.NFeItem nfeItem)
        {
            var imposto = new TNFeInfNFeDetImposto();
            IList<object> itens = new List<object>();

            var icms = CriarTag_ICMS(nfeItem);
            if (icms != null)
            {
                var tagIcms = new TNFeInfNFeDetImpostoICMS();
                tagIcms.Item = icms;
                itens.Add(tagIcms);
            }

            if (nfeItem.Prod_IpiCST != -1)
            {
                var ipi = new TIpi();
                // An empty framing code falls back to "999"; the other optional IPI fields become
                // null when empty.
                ipi.cEnq = string.IsNullOrEmpty(nfeItem.Prod_IpiCodEnquadra) ? "999" : nfeItem.Prod_IpiCodEnquadra;
                ipi.clEnq = string.IsNullOrEmpty(nfeItem.Prod_IpiClasseEnquad) ? null : nfeItem.Prod_IpiClasseEnquad;
                ipi.CNPJProd = string.IsNullOrEmpty(nfeItem.Prod_IpiCNPJProdutor) ? null : nfeItem.Prod_IpiCNPJProdutor.PadLeft(14, '0');
                ipi.cSelo = string.IsNullOrEmpty(nfeItem.Prod_IpiCodSelo) ? null : nfeItem.Prod_IpiCodSelo;
                ipi.qSelo = string.IsNullOrEmpty(nfeItem.Prod_IpiQuatSelo) ? null : nfeItem.Prod_IpiQuatSelo;

                // The listed CSTs choose between the taxed and the non-taxed group; any other CST
                // leaves ipi.Item unset while the IPI group is still added.
                switch (nfeItem.Prod_IpiCST)
                {
                    case 0:
                    case 49:
                    case 50:
                    case 99:
                        ipi.Item = CriarTag_IPITrib(nfeItem);
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 51:
                    case 52:
                    case 53:
                    case 54:
                    case 55:
                        ipi.Item = CriarTag_IPIINT(nfeItem);
                        break;
                }

                itens.Add(ipi);
            }

            imposto.Items = itens.ToArray();
            return imposto;
        }

        /// <summary>
        /// Picks the ICMS or Simples Nacional group from the item's CST/CSOSN and returns it, or
        /// null for a code with no case, in which case the item gets no ICMS group.
        /// </summary>
        private object CriarTag_ICMS(Entidade.NFeItem nfeItem)
        {
            // PadRight appends a zero to single digits: 0 gives "00", 4 gives "40" and 6 gives
            // "60", while 41 and 101 are unchanged. So codes 00 to 90 are stored as their first
            // digit, and 41 and 51 as is.
            var cst = nfeItem.Prod_IcmsCst.ToString().PadRight(2, '0');

            switch (cst)
            {
                case "00":
                {
                    var icms00 = new TNFeInfNFeDetImpostoICMSICMS00();
                    icms00.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms00.CST = TNFeInfNFeDetImpostoICMSICMS00CST.Item00;
                    icms00.vBC = Decimal2(nfeItem.Prod_IcmsValorBC);
                    icms00.vICMS = Decimal2(nfeItem.Prod_IcmsValor);
                    icms00.modBC = ConverterItem<TNFeInfNFeDetImpostoICMSICMS00ModBC>(nfeItem.Prod_IcmsModBaseCalculo);
                    icms00.pICMS = Decimal2(nfeItem.Prod_IcmsAliquota);
                    return icms00;
                }
                case "10":
                {
                    var icms10 = new TNFeInfNFeDetImpostoICMSICMS10();
                    icms10.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms10.CST = TNFeInfNFeDetImpostoICMSICMS10CST.Item10;
                    icms10.vBC = Decimal2(nfeItem.Prod_IcmsValorBC);
                    icms10.vICMS = Decimal2(nfeItem.Prod_IcmsValor);
                    icms10.modBC = ConverterItem<TNFeInfNFeDetImpostoICMSICMS10ModBC>(nfeItem.Prod_IcmsModBaseCalculo);
                    icms10.modBCST = ConverterItem<TNFeInfNFeDetImpostoICMSICMS10ModBCST>(nfeItem.Prod_IcmsModBCST);
                    icms10.pICMS = Decimal2(nfeItem.Prod_IcmsAliquota);
                    icms10.vBCST = Decimal2(nfeItem.Prod_IcmsValorBCST);
                    icms10.pICMSST = Decimal2(nfeItem.Prod_IcmsPercAliquotaST);
                    icms10.vICMSST = Decimal2(nfeItem.Prod_IcmsValorST);
                    return icms10;
                }
                case "20":
                {
                    var icms20 = new TNFeInfNFeDetImpostoICMSICMS20();
                    icms20.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms20.CST = TNFeInfNFeDetImpostoICMSICMS20CST.Item20;
                    icms20.vBC = Decimal2(nfeItem.Prod_IcmsValorBC);
                    icms20.vICMS = Decimal2(nfeItem.Prod_IcmsValor);
                    icms20.pICMS = Decimal2(nfeItem.Prod_IcmsAliquota);
                    icms20.pRedBC = Decimal2(nfeItem.Prod_IcmsPercReducaoBC);
                    icms20.modBC = ConverterItem<TNFeInfNFeDetImpostoICMSICMS20ModBC>(nfeItem.Prod_IcmsModBaseCalculo);
                    // The relief value and its reason are written only when the relief value is
                    // above zero, as in the other CSTs that carry it.
                    if (nfeItem.Prod_IcmsValorDes > 0m)
                    {
                        icms20.vICMSDeson = Decimal2(nfeItem.Prod_IcmsValorDes);
                        icms20.motDesICMS = ConverterItem<TNFeInfNFeDetImpostoICMSICMS20MotDesICMS>(nfeItem.Prod_IcmsMotDes);
                    }
                    return icms20;
                }
                case "30":
                {
                    var icms30 = new TNFeInfNFeDetImpostoICMSICMS30();
                    icms30.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms30.CST = TNFeInfNFeDetImpostoICMSICMS30CST.Item30;
                    icms30.vBCST = Decimal2(nfeItem.Prod_IcmsValorBCST);
                    icms30.vICMSST = Decimal2(nfeItem.Prod_IcmsValorST);
                    icms30.modBCST = ConverterItem<TNFeInfNFeDetImpostoICMSICMS30ModBCST>(nfeItem.Prod_IcmsModBCST);
                    icms30.pICMSST = Decimal2(nfeItem.Prod_IcmsPercAliquotaST);
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0m)
                        icms30.pMVAST = Decimal2(nfeItem.Prod_IcmsPercMargValAdST);
                    if (nfeItem.Prod_IcmsPercRedBCST > 0m)
                        icms30.pRedBCST = Decimal2(nfeItem.Prod_IcmsPercRedBCST);
                    if (nfeItem.Prod_IcmsValorDes > 0m)
                    {
                        icms30.vICMSDeson = Decimal2(nfeItem.Prod_IcmsValorDes);
                        icms30.motDesICMS = ConverterItem<TNFeInfNFeDetImpostoICMSICMS30MotDesICMS>(nfeItem.Prod_IcmsMotDes);
                    }
                    return icms30;
                }
                // CSTs 40, 41 and 50 all use the ICMS40 class and differ only in the CST member
                // set.
                case "40":
                {
                    var icms40 = new TNFeInfNFeDetImpostoICMSICMS40();
                    icms40.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms40.CST = TNFeInfNFeDetImpostoICMSICMS40CST.Item40;
                    if (nfeItem.Prod_IcmsValorDes > 0m)
                    {
                        icms40.vICMSDeson = Decimal2(nfeItem.Prod_IcmsValorDes);
                        icms40.motDesICMS = ConverterItem<TNFeInfNFeDetImpostoICMSICMS40MotDesICMS>(nfeItem.Prod_IcmsMotDes);
                    }
                    return icms40;
                }
                case "41":
                {
                    var icms41 = new TNFeInfNFeDetImpostoICMSICMS40();
                    icms41.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms41.CST = TNFeInfNFeDetImpostoICMSICMS40CST.Item41;
                    if (nfeItem.Prod_IcmsValorDes > 0m)
                    {
                        icms41.vICMSDeson = Decimal2(nfeItem.Prod_IcmsValorDes);
                        icms41.motDesICMS = ConverterItem<TNFeInfNFeDetImpostoICMSICMS40MotDesICMS>(nfeItem.Prod_IcmsMotDes);
                    }
                    return icms41;
                }
                case "50":
                {
                    var icms50 = new TNFeInfNFeDetImpostoICMSICMS40();
                    icms50.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms50.CST = TNFeInfNFeDetImpostoICMSICMS40CST.Item50;
                    if (nfeItem.Prod_IcmsValorDes > 0m)
                    {
                        icms50.vICMSDeson = Decimal2(nfeItem.Prod_IcmsValorDes);
                        icms50.motDesICMS = ConverterItem<TNFeInfNFeDetImpostoICMSICMS40MotDesICMS>(nfeItem.Prod_IcmsMotDes);
                    }
                    return icms50;
                }
                case "51":
                {
                    var icms51 = new TNFeInfNFeDetImpostoICMSICMS51();
                    icms51.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms51.CST = TNFeInfNFeDetImpostoICMSICMS51CST.Item51;
                    icms51.modBC = ConverterItem<TNFeInfNFeDetImpostoICMSICMS51ModBC>(nfeItem.Prod_IcmsModBaseCalculo);
                    // Every value in this group is optional and is written only when above zero.
                    if (nfeItem.Prod_IcmsPercReducaoBC > 0m)
                        icms51.pRedBC = Decimal2(nfeItem.Prod_IcmsPercReducaoBC);
                    if (nfeItem.Prod_IcmsValorBC > 0m)
                        icms51.vBC = Decimal2(nfeItem.Prod_IcmsValorBC);
                    if (nfeItem.Prod_IcmsAliquota > 0m)
                        icms51.pICMS = Decimal2(nfeItem.Prod_IcmsAliquota);
                    // vICMSOp and vICMS below both come from Prod_IcmsValor.
                    if (nfeItem.Prod_IcmsValor > 0m)
                        icms51.vICMSOp = Decimal2(nfeItem.Prod_IcmsValor);
                    if (nfeItem.Prod_IcmsPercDif > 0m)
                        icms51.pDif = Decimal2(nfeItem.Prod_IcmsPercDif);
                    if (nfeItem.Prod_IcmsDif > 0m)
                        icms51.vICMSDif = Decimal2(nfeItem.Prod_IcmsDif);
                    if (nfeItem.Prod_IcmsValor > 0m)
                        icms51.vICMS = Decimal2(nfeItem.Prod_IcmsValor);
                    return icms51;
                }
                case "60":
                {
                    var icms60 = new TNFeInfNFeDetImpostoICMSICMS60();
                    icms60.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms60.CST = TNFeInfNFeDetImpostoICMSICMS60CST.Item60;
                    icms60.vBCSTRet = Decimal2(nfeItem.Prod_IcmsValorBCRetST);
                    icms60.vICMSSTRet = Decimal2(nfeItem.Prod_IcmsValorRetST);
                    return icms60;
                }
                case "70":
                {
                    var icms70 = new TNFeInfNFeDetImpostoICMSICMS70();
                    icms70.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms70.CST = TNFeInfNFeDetImpostoICMSICMS70CST.Item70;
                    icms70.vBC = Decimal2(nfeItem.Prod_IcmsValorBC);
                    icms70.vICMS = Decimal2(nfeItem.Prod_IcmsValor);
                    icms70.modBC = ConverterItem<TNFeInfNFeDetImpostoICMSICMS70ModBC>(nfeItem.Prod_IcmsModBaseCalculo);
                    icms70.modBCST = ConverterItem<TNFeInfNFeDetImpostoICMSICMS70ModBCST>(nfeItem.Prod_IcmsModBCST);
                    icms70.pICMS = Decimal2(nfeItem.Prod_IcmsAliquota);
                    icms70.pICMSST = Decimal2(nfeItem.Prod_IcmsPercAliquotaST);
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0m)
                        icms70.pMVAST = Decimal2(nfeItem.Prod_IcmsPercMargValAdST);
                    if (nfeItem.Prod_IcmsPercRedBCST > 0m)
                        icms70.pRedBCST = Decimal2(nfeItem.Prod_IcmsPercRedBCST);
                    icms70.pRedBC = Decimal2(nfeItem.Prod_IcmsPercReducaoBC);
                    icms70.vBCST = Decimal2(nfeItem.Prod_IcmsValorBCST);
                    icms70.vICMSST = Decimal2(nfeItem.Prod_IcmsValorST);
                    if (nfeItem.Prod_IcmsValorDes > 0m)
                    {
                        icms70.vICMSDeson = Decimal2(nfeItem.Prod_IcmsValorDes);
                        icms70.motDesICMS = ConverterItem<TNFeInfNFeDetImpostoICMSICMS70MotDesICMS>(nfeItem.Prod_IcmsMotDes);
                    }
                    return icms70;
                }
                case "90":
                {
                    var icms90 = new TNFeInfNFeDetImpostoICMSICMS90();
                    icms90.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    icms90.CST = TNFeInfNFeDetImpostoICMSICMS90CST.Item90;
                    icms90.vBC = Decimal2(nfeItem.Prod_IcmsValorBC);
                    icms90.vICMS = Decimal2(nfeItem.Prod_IcmsValor);
                    icms90.modBC = ConverterItem<TNFeInfNFeDetImpostoICMSICMS90ModBC>(nfeItem.Prod_IcmsModBaseCalculo);
                    icms90.modBCST = ConverterItem<TNFeInfNFeDetImpostoICMSICMS90ModBCST>(nfeItem.Prod_IcmsModBCST);
                    icms90.pICMS = Decimal2(nfeItem.Prod_IcmsAliquota);
                    icms90.pICMSST = Decimal2(nfeItem.Prod_IcmsPercAliquotaST);
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0m)
                        icms90.pMVAST = Decimal2(nfeItem.Prod_IcmsPercMargValAdST);
                    if (nfeItem.Prod_IcmsPercRedBCST > 0m)
                        icms90.pRedBCST = Decimal2(nfeItem.Prod_IcmsPercRedBCST);
                    if (nfeItem.Prod_IcmsPercReducaoBC > 0m)
                        icms90.pRedBC = Decimal2(nfeItem.Prod_IcmsPercReducaoBC);
                    icms90.vBCST = Decimal2(nfeItem.Prod_IcmsValorBCST);
                    icms90.vICMSST = Decimal2(nfeItem.Prod_IcmsValorST);
                    if (nfeItem.Prod_IcmsValorDes > 0m)
                    {
                        icms90.vICMSDeson = Decimal2(nfeItem.Prod_IcmsValorDes);
                        icms90.motDesICMS = ConverterItem<TNFeInfNFeDetImpostoICMSICMS90MotDesICMS>(nfeItem.Prod_IcmsMotDes);
                    }
                    return icms90;
                }
                // The three-digit codes are CSOSN values and reach these cases unchanged by the
                // padding.
                case "101":
                {
                    var sn101 = new TNFeInfNFeDetImpostoICMSICMSSN101();
                    sn101.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN101CSOSN.Item101;
                    sn101.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    sn101.pCredSN = Decimal2(nfeItem.Prod_IcmsAliqCredSN);
                    sn101.vCredICMSSN = Decimal2(nfeItem.Prod_IcmsValorCredSN);
                    return sn101;
                }
                case "102":
                {
                    var sn102 = new TNFeInfNFeDetImpostoICMSICMSSN102();
                    sn102.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN102CSOSN.Item102;
                    sn102.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    return sn102;
                }
                case "201":
                {
                    var sn201 = new TNFeInfNFeDetImpostoICMSICMSSN201();
                    sn201.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN201CSOSN.Item201;
                    sn201.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    sn201.pCredSN = Decimal2(nfeItem.Prod_IcmsAliqCredSN);
                    sn201.modBCST = ConverterItem<TNFeInfNFeDetImpostoICMSICMSSN201ModBCST>(nfeItem.Prod_IcmsModBCST);
                    sn201.pICMSST = Decimal2(nfeItem.Prod_IcmsPercAliquotaST);
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0m)
                        sn201.pMVAST = Decimal2(nfeItem.Prod_IcmsPercMargValAdST);
                    if (nfeItem.Prod_IcmsPercRedBCST > 0m)
                        sn201.pRedBCST = Decimal2(nfeItem.Prod_IcmsPercRedBCST);
                    sn201.vBCST = Decimal2(nfeItem.Prod_IcmsValorBCST);
                    sn201.vICMSST = Decimal2(nfeItem.Prod_IcmsValorST);
                    sn201.vCredICMSSN = Decimal2(nfeItem.Prod_IcmsValorCredSN);
                    return sn201;
                }
                case "202":
                {
                    var sn202 = new TNFeInfNFeDetImpostoICMSICMSSN202();
                    sn202.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN202CSOSN.Item202;
                    sn202.modBCST = ConverterItem<TNFeInfNFeDetImpostoICMSICMSSN202ModBCST>(nfeItem.Prod_IcmsModBCST);
                    sn202.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    sn202.pICMSST = Decimal2(nfeItem.Prod_IcmsPercAliquotaST);
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0m)
                        sn202.pMVAST = Decimal2(nfeItem.Prod_IcmsPercMargValAdST);
                    if (nfeItem.Prod_IcmsPercRedBCST > 0m)
                        sn202.pRedBCST = Decimal2(nfeItem.Prod_IcmsPercRedBCST);
                    sn202.vBCST = Decimal2(nfeItem.Prod_IcmsValorBCST);
                    sn202.vICMSST = Decimal2(nfeItem.Prod_IcmsValorST);
                    return sn202;
                }
                case "203":
                {
                    // CSOSN 203 reuses the 202 class with its own member.
                    var sn203 = new TNFeInfNFeDetImpostoICMSICMSSN202();
                    sn203.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN202CSOSN.Item203;
                    sn203.modBCST = ConverterItem<TNFeInfNFeDetImpostoICMSICMSSN202ModBCST>(nfeItem.Prod_IcmsModBCST);
                    sn203.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    sn203.pICMSST = Decimal2(nfeItem.Prod_IcmsPercAliquotaST);
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0m)
                        sn203.pMVAST = Decimal2(nfeItem.Prod_IcmsPercMargValAdST);
                    if (nfeItem.Prod_IcmsPercRedBCST > 0m)
                        sn203.pRedBCST = Decimal2(nfeItem.Prod_IcmsPercRedBCST);
                    sn203.vBCST = Decimal2(nfeItem.Prod_IcmsValorBCST);
                    sn203.vICMSST = Decimal2(nfeItem.Prod_IcmsValorST);
                    return sn203;
                }
                case "300":
                {
                    // CSOSN 300 and 400 reuse the 102 class, which carries only origin and code.
                    var sn300 = new TNFeInfNFeDetImpostoICMSICMSSN102();
                    sn300.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN102CSOSN.Item300;
                    sn300.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    return sn300;
                }
                case "400":
                {
                    var sn400 = new TNFeInfNFeDetImpostoICMSICMSSN102();
                    sn400.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN102CSOSN.Item400;
                    sn400.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    return sn400;
                }
                case "500":
                {
                    var sn500 = new TNFeInfNFeDetImpostoICMSICMSSN500();
                    sn500.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    sn500.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN500CSOSN.Item500;
                    sn500.vBCSTRet = Decimal2(nfeItem.Prod_IcmsValorBCRetST);
                    sn500.vICMSSTRet = Decimal2(nfeItem.Prod_IcmsValorRetST);
                    return sn500;
                }
                case "900":
                {
                    var sn900 = new TNFeInfNFeDetImpostoICMSICMSSN900();
                    sn900.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN900CSOSN.Item900;
                    sn900.orig = ConverterItem<Torig>(nfeItem.Prod_IcmsOrig);
                    sn900.modBC = ConverterItem<TNFeInfNFeDetImpostoICMSICMSSN900ModBC>(nfeItem.Prod_IcmsModBaseCalculo);
                    sn900.vBC = Decimal2(nfeItem.Prod_IcmsValorBC);
                    if (nfeItem.Prod_IcmsPercReducaoBC > 0m)
                        sn900.pRedBC = Decimal2(nfeItem.Prod_IcmsPercReducaoBC);
                    sn900.pICMS = Decimal2(nfeItem.Prod_IcmsAliquota);
                    sn900.vICMS = Decimal2(nfeItem.Prod_IcmsValor);
                    sn900.modBCST = ConverterItem<TNFeInfNFeDetImpostoICMSICMSSN900ModBCST>(nfeItem.Prod_IcmsModBCST);
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0m)
                        sn900.pMVAST = Decimal2(nfeItem.Prod_IcmsPercMargValAdST);
                    if (nfeItem.Prod_IcmsPercRedBCST > 0m)
                        sn900.pRedBCST = Decimal2(nfeItem.Prod_IcmsPercRedBCST);
                    sn900.pICMSST = Decimal2(nfeItem.Prod_IcmsPercAliquotaST);
                    sn900.vBCST = Decimal2(nfeItem.Prod_IcmsValorBCST);
                    sn900.vICMSST = Decimal2(nfeItem.Prod_IcmsValorST);
                    sn900.pCredSN = Decimal2(nfeItem.Prod_IcmsAliqCredSN);
                    sn900.vCredICMSSN = Decimal2(nfeItem.Prod_IcmsValorCredSN);
                    return sn900;
                }
            }

            // Reached for any code without a case, e.g. 45 or 70 given as "7" padded to "70" is
            // matched, but 7 written as 77 is not.
            return null;
        }

        /// <summary>
        /// PadRight only matters for CST 0, which becomes "00"; the other taxed codes (49, 50, 99)
        /// are already two digits. vBC and pIPI are added as paired entries, where each value in
        /// Items is named by the entry at the same index in ItemsElementName.
        /// </summary>
        private object CriarTag_IPITrib(Entidade.NFeItem nfeItem)
        {
            var ipiTrib = new TIpiIPITrib();
            ipiTrib.CST = ConverterItem<TIpiIPITribCST>(nfeItem.Prod_IpiCST.ToString().PadRight(2, '0'));
            ipiTrib.vIPI = Decimal2(nfeItem.Prod_IpiValor);

            IList<string> valores = new List<string>();
            IList<ItemsChoiceType> elementos = new List<ItemsChoiceType>();
            valores.Add(Decimal2(nfeItem.Prod_IpiValorBC));
            elementos.Add(ItemsChoiceType.vBC);
            valores.Add(Decimal2(nfeItem.Prod_IpiAliquota));
            elementos.Add(ItemsChoiceType.pIPI);

            ipiTrib.Items = valores.ToArray();
            ipiTrib.ItemsElementName = elementos.ToArray();
            return ipiTrib;
        }

        private object CriarTag_IPIINT(Entidade.NFeItem nfeItem)
        {
            var ipiNT = new TIpiIPINT();
            // Uses PadLeft, unlike the taxed group, because the single-digit codes here are 1 to
            // 4: 1 becomes "01" and 51 stays "51".
            ipiNT.CST = ConverterItem<TIpiIPINTCST>(nfeItem.Prod_IpiCST.ToString().PadLeft(2, '0'));
            return ipiNT;
        }

        /// <summary>
        /// The PIS builders pad the CST on the left, so 1 becomes "01"; each returns a group object
        /// for the PIS choice.
        /// </summary>
        private object CriarTag_PISAliq(Entidade.NFeItem nfeItem)
        {
            var pisAliq = new TNFeInfNFeDetImpostoPISPISAliq();
            pisAliq.CST = ConverterItem<TNFeInfNFeDetImpostoPISPISAliqCST>(nfeItem.Prod_PisCst.ToString().PadLeft(2, '0'));
            pisAliq.vBC = Decimal2(nfeItem.Prod_PisAliq_ValorBC);
            pisAliq.pPIS = Decimal2(nfeItem.Prod_PisAliq_PercAliquota);
            pisAliq.vPIS = Decimal2(nfeItem.Prod_Pis_Valor);
            return pisAliq;
        }

        private object CriarTag_PISQtde(Entidade.NFeItem nfeItem)
        {
            var pisQtde = new TNFeInfNFeDetImpostoPISPISQtde();
            pisQtde.CST = ConverterItem<TNFeInfNFeDetImpostoPISPISQtdeCST>(nfeItem.Prod_PisCst.ToString().PadLeft(2, '0'));
            pisQtde.qBCProd = Decimal2(nfeItem.Prod_PisQ_QuantBCProd);
            pisQtde.vAliqProd = Decimal2(nfeItem.Prod_PisQ_ValorAliquota);
            pisQtde.vPIS = Decimal2(nfeItem.Prod_Pis_Valor);
            return pisQtde;
        }

        private object CriarTag_PISNt(Entidade.NFeItem nfeItem)
        {
            var pisNT = new TNFeInfNFeDetImpostoPISPISNT();
            pisNT.CST = ConverterItem<TNFeInfNFeDetImpostoPISPISNTCST>(nfeItem.Prod_PisCst.ToString().PadLeft(2, '0'));
            return pisNT;
        }

        private object CriarTag_PISOutr(Entidade.NFeItem nfeItem)
        {
            var pisOutr = new TNFeInfNFeDetImpostoPISPISOutr();
            pisOutr.CST = ConverterItem<TNFeInfNFeDetImpostoPISPISOutrCST>(nfeItem.Prod_PisCst.ToString().PadLeft(2, '0'));

            // Values and element names are added in step, so index 0 is vBC and index 1 is pPIS.
            IList<string> valores = new List<string>();
            IList<ItemsChoiceType1> elementos = new List<ItemsChoiceType1>();
            valores.Add(Decimal2(nfeItem.Prod_PisOut_ValorBC));
            elementos.Add(ItemsChoiceType1.vBC);
            valores.Add(Decimal2(nfeItem.Prod_PisOut_PercAliquota));
            elementos.Add(ItemsChoiceType1.pPIS);

            pisOutr.vPIS = Decimal2(nfeItem.Prod_Pis_Valor);
            pisOutr.Items = valores.ToArray();
            pisOutr.ItemsElementName = elementos.ToArray();
            return pisOutr;
        }

        /// <summary>
        /// The PIS ST group has no CST; its base and rate go in as a paired vBC and pPIS choice.
        /// </summary>
        private object CriarTag_PISST(Entidade.NFeItem nfeItem)
        {
            var pisST = new TNFeInfNFeDetImpostoPISST();

            IList<string> valores = new List<string>();
            IList<ItemsChoiceType2> elementos = new List<ItemsChoiceType2>();
            valores.Add(Decimal2(nfeItem.Prod_PisST_ValorBC));
            elementos.Add(ItemsChoiceType2.vBC);
            valores.Add(Decimal2(nfeItem.Prod_PisST_PercAliquota));
            elementos.Add(ItemsChoiceType2.pPIS);

            pisST.vPIS = Decimal2(nfeItem.Prod_PisST_Valor);
            pisST.Items = valores.ToArray();
            pisST.ItemsElementName = elementos.ToArray();
            return pisST;
        }

        /// <summary>
        /// The COFINS builders pad the CST on the left, as the PIS ones do.
        /// </summary>
        private object CriarTag_COFINSAliq(Entidade.NFeItem nfeItem)
        {
            var cofinsAliq = new TNFeInfNFeDetImpostoCOFINSCOFINSAliq();
            cofinsAliq.CST = ConverterItem<TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST>(nfeItem.Prod_CofinsCst.ToString().PadLeft(2, '0'));
            cofinsAliq.vBC = Decimal2(nfeItem.Prod_CofinsAliq_ValorBC);
            cofinsAliq.pCOFINS = Decimal2(nfeItem.Prod_CofinsAliq_PercAliquota);
            cofinsAliq.vCOFINS = Decimal2(nfeItem.Prod_Cofins_Valor);
            return cofinsAliq;
        }

        /// <summary>
        /// Builds a COFINSOutr group whose choice items are quantity-based, qBCProd and vAliqProd,
        /// instead of base and rate.
        /// </summary>
        private object CriarTag_COFINSQtde(Entidade.NFeItem nfeItem)
        {
            var cofinsQtde = new TNFeInfNFeDetImpostoCOFINSCOFINSOutr();
            cofinsQtde.CST = ConverterItem<TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST>(nfeItem.Prod_CofinsCst.ToString().PadLeft(2, '0'));

            IList<string> valores = new List<string>();
            IList<ItemsChoiceType3> elementos = new List<ItemsChoiceType3>();
            valores.Add(Decimal2(nfeItem.Prod_CofinsQ_QuantBCProd));
            elementos.Add(ItemsChoiceType3.qBCProd);
            valores.Add(Decimal2(nfeItem.Prod_CofinsQ_ValorAliProd));
            elementos.Add(ItemsChoiceType3.vAliqProd);

            cofinsQtde.vCOFINS = Decimal2(nfeItem.Prod_Cofins_Valor);
            cofinsQtde.Items = valores.ToArray();
            cofinsQtde.ItemsElementName = elementos.ToArray();
            return cofinsQtde;
        }

        private object CriarTag_COFINSNT(Entidade.NFeItem nfeItem)
        {
            var cofinsNT = new TNFeInfNFeDetImpostoCOFINSCOFINSNT();
            cofinsNT.CST = ConverterItem<TNFeInfNFeDetImpostoCOFINSCOFINSNTCST>(nfeItem.Prod_CofinsCst.ToString().PadLeft(2, '0'));
            return cofinsNT;
        }

        /// <summary>
        /// Same layout as the quantity version but with vBC and pCOFINS as the paired choice items.
        /// </summary>
        private object CriarTag_COFINSOutr(Entidade.NFeItem nfeItem)
        {
            var cofinsOutr = new TNFeInfNFeDetImpostoCOFINSCOFINSOutr();
            cofinsOutr.CST = ConverterItem<TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST>(nfeItem.Prod_CofinsCst.ToString().PadLeft(2, '0'));

            IList<string> valores = new List<string>();
            IList<ItemsChoiceType3> elementos = new List<ItemsChoiceType3>();
            valores.Add(Decimal2(nfeItem.Prod_CofinsOut_ValorBC));
            elementos.Add(ItemsChoiceType3.vBC);
            valores.Add(Decimal2(nfeItem.Prod_CofinsOut_PercAliq));
            elementos.Add(ItemsChoiceType3.pCOFINS);

            cofinsOutr.vCOFINS = Decimal2(nfeItem.Prod_Cofins_Valor);
            cofinsOutr.Items = valores.ToArray();
            cofinsOutr.ItemsElementName = elementos.ToArray();
            return cofinsOutr;
        }

        /// <summary>
        /// The COFINS ST group has no CST; its base and rate are paired like the other choice
        /// groups.
        /// </summary>
        private object CriarTag_COFINSST(Entidade.NFeItem nfeItem)
        {
            var cofinsST = new TNFeInfNFeDetImpostoCOFINSST();

            IList<string> valores = new List<string>();
            IList<ItemsChoiceType4> elementos = new List<ItemsChoiceType4>();
            valores.Add(Decimal2(nfeItem.Prod_CofinsST_ValorBC));
            elementos.Add(ItemsChoiceType4.vBC);
            valores.Add(Decimal2(nfeItem.Prod_CofinsST_PercAliquota));
            elementos.Add(ItemsChoiceType4.pCOFINS);

            cofinsST.vCOFINS = Decimal2(nfeItem.Prod_CofinsST_Valor);
            cofinsST.Items = valores.ToArray();
            cofinsST.ItemsElementName = elementos.ToArray();
            return cofinsST;
        }

        /// <summary>
        /// Copies the invoice-level totals as given; nothing is summed from the items here, so
        /// these fields must already agree with the det values.
        /// </summary>
        private TNFeInfNFeTotal CriarTag_TNFeInfNFeTotal(Entidade.NFe nfce)
        {
            var total = new TNFeInfNFeTotal();
            var icmsTot = new TNFeInfNFeTotalICMSTot();
            total.ICMSTot = icmsTot;
            icmsTot.vBC = Decimal2(nfce.Icms_ValorTotalBaseCalculo);
            icmsTot.vICMS = Decimal2(nfce.Icms_ValorTotal);
            icmsTot.vBCST = Decimal2(nfce.Icms_ValorBCST);
            icmsTot.vST = Decimal2(nfce.Icms_ValorTotalST);
            icmsTot.vICMSDeson = Decimal2(nfce.Icms_ValorTotalDesonerado);
            icmsTot.vProd = Decimal2(nfce.Icms_ValorTotalProdServicos);
            icmsTot.vFrete = Decimal2(nfce.Icms_ValorTotalFrete);
            icmsTot.vSeg = Decimal2(nfce.Icms_ValorTotalSeguro);
            icmsTot.vDesc = Decimal2(nfce.Icms_ValorTotalDesconto);
            icmsTot.vII = Decimal2(nfce.Icms_ValorTotalImpostoImportacao);
            icmsTot.vIPI = Decimal2(nfce.Icms_ValorTotalIPI);
            icmsTot.vPIS = Decimal2(nfce.Icms_ValorTotalPIS);
            icmsTot.vCOFINS = Decimal2(nfce.Icms_ValorTotalCOFINS);
            icmsTot.vOutro = Decimal2(nfce.Icms_ValorTotalOutro);
            icmsTot.vNF = Decimal2(nfce.Icms_ValorNF);

            // The ISSQN totals group is added only when the ISSQN total is above zero.
            if (nfce.Issqn_ValorTotal > 0m)
            {
                var issqnTot = new TNFeInfNFeTotalISSQNtot();
                total.ISSQNtot = issqnTot;
                issqnTot.vBC = Decimal2(nfce.Issqn_ValorTotalBaseCalculo);
                // vServ is filled from the same base-calculation value as vBC.
                issqnTot.vServ = Decimal2(nfce.Issqn_ValorTotalBaseCalculo);
                issqnTot.vISS = Decimal2(nfce.Issqn_ValorTotal);
                // vCOFINS is written only when the ISSQN PIS total is above zero, since it is
                // gated by that test.
                if (nfce.Issqn_ValorTotalPIS > 0m)
                {
                    issqnTot.vPIS = Decimal2(nfce.Issqn_ValorTotalPIS);
                    issqnTot.vCOFINS = Decimal2(nfce.Issqn_ValorTotalCOFINS);
                }
                issqnTot.dCompet = nfce.Issqn_DataServico.ToString("yyyy-MM-dd");
            }

            return total;
        }

        /// <summary>
        /// Only the freight mode is set; no carrier or volume data is added.
        /// </summary>
        private TNFeInfNFeTransp CriarTag_TNFeInfNFeTransp(Entidade.NFe nfce)
        {
            var transp = new TNFeInfNFeTransp();
            transp.modFrete = ConverterItem<TNFeInfNFeTranspModFrete>(nfce.Trans_ModoFrete.ToString());
            return transp;
        }

        /// <summary>
        /// One pag entry per payment form, in list order; an empty list gives an empty array.
        /// </summary>
        private TNFeInfNFePag[] CriarTag_TNFeInfNFePag(Entidade.NFe nfce)
        {
            var pagamentos = new List<TNFeInfNFePag>();

            foreach (Entidade.NFeFormaPagamento forma in nfce.ListaFormasPagamento)
            {
                var pag = new TNFeInfNFePag();
                // Single-digit codes get a leading zero, so form 1 becomes "01" and maps to
                // Item01, while 10 stays "10".
                var codigoForma = forma.FormaPagamento.ToString().Length == 1 ? forma.FormaPagamento.ToString().PadLeft(2, '0') : forma.FormaPagamento.ToString();
                pag.tPag = ConverterItem<TNFeInfNFePagTPag>(codigoForma);
                pag.vPag = Decimal2(forma.Valor);

                //Dados do cartao
                if (!string.IsNullOrEmpty(forma.Card_Cnpj))
                {
                    var card = new TNFeInfNFePagCard();
                    card.CNPJ = forma.Card_Cnpj;
                    // The card brand is padded the same way, so brand 2 becomes "02".
                    var codigoBandeira = forma.Card_Band.ToString().Length == 1 ? forma.Card_Band.ToString().PadLeft(2, '0') : forma.Card_Band.ToString();
                    card.tBand = ConverterItem<TNFeInfNFePagCardTBand>(codigoBandeira);
                    card.cAut = forma.Card_NumAutorizacao;
                    pag.card = card;
                }

                pagamentos.Add(pag);
            }

            return pagamentos.ToArray();
        }

        /// <summary>
        /// Always returns a group, even when it has no complementary text.
        /// </summary>
        private TNFeInfNFeInfAdic CriarTag_TNFeInfNFeInfAdic(Entidade.NFe nfce)
        {
            var infAdic = new TNFeInfNFeInfAdic();
            if (!string.IsNullOrEmpty(nfce.Info_Complementares))
                infAdic.infCpl = nfce.Info_Complementares;
            return infAdic;
        }
    }
}
