/*
 * Builds an NF-e 3.10 authorization request from an NFe entity, signs it, sends it to the SEFAZ
 * web service resolved for that note, and writes the reply back onto the same entity.
 * TransmitirNFe drives the flow: GerarNFE fills a TEnviNFe object through the CriarTag_ builders,
 * serializes, adjusts and signs it, then CriarEnvelope embeds it in a SOAP template that is saved
 * and transmitted. ProcessarRetorno reads the reply. The entity is shared state: GerarNFE stores
 * the access key and check digit on it before the ide builder and the file naming read them, and
 * any exception becomes its Motivo text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Schemas.leiauteNFe_v3_10;
using EvraLix.NF_e.Util;
using System.Security.Cryptography.X509Certificates;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Holds only fixed formatting settings that no method changes, so every TransmitirNFe call
    /// creates its own XML documents, helpers and transmission object. All other members are
    /// private builders that map one schema group each. Most coded fields go through Enum.Parse on
    /// names made as "Item" plus the code, so an unknown code raises ArgumentException, which
    /// TransmitirNFe turns into an error Motivo.
    /// </summary>
    public class EnvioNFe
    {
        /// <summary>
        /// Date pattern used only for duplicate due dates in CriarTag_TNFeInfNFeCobr. The medicine,
        /// import and ISSQN dates write the same pattern inline, so changing this field affects the
        /// due dates alone.
        /// </summary>
        private string _dataFormat = "yyyy-MM-dd";
        /// <summary>
        /// Precision argument passed to ValidarCampo.ValidarCampoDecimal for money amounts,
        /// percentages and rates, which covers most numeric fields in this class, including every
        /// total, tax value and duplicate amount.
        /// </summary>
        private int _decimal2casas = 2;
        /// <summary>
        /// Precision passed only for the gross and net weights of the transport volume.
        /// </summary>
        private int _decimal3casas = 3;
        /// <summary>
        /// Precision passed for commercial and taxable quantities, exported quantities, the gas mix
        /// percentage, the fuel quantity and the ISSQN rate.
        /// </summary>
        private int _decimal4casas = 4;
        /// <summary>
        /// Precision passed only for the commercial and taxable unit values of each item.
        /// </summary>
        private int _decimal8casas = 8;

        /// <summary>
        /// Método que realiza a transmissão da NF-e para a SEFAZ
        /// </summary>
        /// <param name="nfe"></param>
        /// <param name="certificado"></param>
        /// <returns></returns>
        public NFe TransmitirNFe(NFe nfe, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado)
        {
            // Every step of building, signing, saving and sending runs inside this try. A failed
            // enum parse, an empty envelope template, or an error from signing or transport ends
            // in the catch below. The caller always gets the entity back and must inspect Motivo
            // and Situacao to learn the outcome.
            try
            {
                //Identificar a URL para qual vai ser enviada a mensagem
                string urlWS = WebServiceURL.DefineURLAutorizacao(nfe);

                // Only its NFe_Envio member is read, as the target handed to SalvarXML when the
                // envelope is saved.
                Patch_Arquivos pArquivos = new Patch_Arquivos();
                //Gerar o objeto XML da NFe que será enviada para a SEFAZ autorizar
                XmlDocument xmlNFe = GerarNFE(nfe, certificado);

                //Criar o Envelope SOAP
                XmlDocument xmlEnvio = CriarEnvelope(xmlNFe, nfe.Ide_CodUFEmitente.ToString());

                //Salvar o arquivo Envio
                XmlHelper xmlHelper = new XmlHelper();
                // Must run after GerarNFE, because the saved file is keyed by Ide_ChaveAcessoNFe,
                // which GerarNFE computes and writes onto the entity. The value stored in XmlEnvio
                // here is later replaced by ProcessarRetorno whenever the envelope contains an
                // nfeDadosMsg element.
                nfe.XmlEnvio = xmlHelper.SalvarXML(xmlEnvio, nfe.Ide_ChaveAcessoNFe, pArquivos.NFe_Envio,
                                                   Tipo_Prefixo_Arquivo_NFE.env_);

                // Instanciar o objeto que faz a transmissão propriamente dita
                Transmissao transmissao = new Transmissao();

                // Envio o documento para a SEFAZ.
                XmlDocument xmlRetorno = transmissao.TransmitirNFE(xmlEnvio, certificado, urlWS, null);

                // Reached only when TransmitirNFE returns without throwing. The reply is then
                // parsed into Motivo, nRec and Situacao, and XmlEnvio is reset to the embedded
                // message.
                ProcessarRetorno(nfe, xmlEnvio, xmlRetorno);
            }
            catch (Exception ex)
            {
                // Only the exception text is kept, prefixed with "Erro: ". Situacao, nRec and the
                // rest of the entity keep the values they had when the exception was raised. If
                // GerarNFE had already run, that includes a freshly generated access key and check
                // digit.
                nfe.Motivo = "Erro: " + ex.Message;
            }
            // The instance passed in is returned after being changed in place, on both the success
            // and the failure path.
            return nfe;
        }

        /// <summary>
        /// Métudo que processa o retorino da NF-e do envio
        /// </summary>
        /// <param name="nfe"></param>
        /// <param name="xmlEnvio"></param>
        /// <param name="xmlRetorno"></param>
        private void ProcessarRetorno(NFe nfe, XmlDocument xmlEnvio, XmlDocument xmlRetorno)
        {
            //Obeter o código retornado
            string codigoRetorno = string.Empty;
            // Each of the three lookups takes the first element with that tag name anywhere in the
            // reply and falls back to an empty string when the tag is absent. A reply without
            // cStat or xMotivo therefore still produces a Motivo, in that case the bare separator
            // " - ".
            if (xmlRetorno.GetElementsByTagName("cStat").Count > 0)
                codigoRetorno = xmlRetorno.GetElementsByTagName("cStat")[0].InnerText;

            //OBeter o motivo
            string motivo = string.Empty;
            // Read the same way as cStat. With cStat "103" and xMotivo "Texto", the combined
            // Motivo becomes "103 - Texto".
            if (xmlRetorno.GetElementsByTagName("xMotivo").Count > 0)
                motivo = xmlRetorno.GetElementsByTagName("xMotivo")[0].InnerText;

            //Obter o número do recibo
            string nRec = string.Empty;
            // nRec is read only to be stored. It stays empty when the reply has no such element.
            if (xmlRetorno.GetElementsByTagName("nRec").Count > 0)
                nRec = xmlRetorno.GetElementsByTagName("nRec")[0].InnerText;

            //Concatenar o motivo
            string concatenarMotivo = string.Format("{0} - {1}", codigoRetorno, motivo);

            //Atribuir para o objeto
            nfe.Motivo = concatenarMotivo;
            // Assigned without a check, so a reply lacking nRec overwrites any receipt number the
            // entity held with an empty string.
            nfe.nRec = nRec;

            //Processado com sucesso, 
            if (codigoRetorno.Equals("103"))
            {
                // The text "103" is the only code handled as success, and it sets Situacao to 2.
                // The comparison is an exact string match, so surrounding whitespace in cStat
                // would fall into the other branch.
                nfe.Situacao = 2;
            }
            else //Retornou alguma falha, salvar como denegada.
            {
                // Every other code, including the empty one from a reply without cStat, sets
                // Situacao to 3.
                nfe.Situacao = 3;
            }

            //String para atribuir o xml String que conter o Obj padrão
            string _NFe_XMLStr = null;

            //Atribuir valor para Objeto Mantendo o Padrão.
            if (xmlEnvio.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                // Takes the markup inside the envelope's first nfeDadosMsg element, which
                // CriarEnvelope filled with the signed XML from GerarNFE. The SOAP wrapper itself
                // is left out.
                _NFe_XMLStr = xmlEnvio.GetElementsByTagName("nfeDadosMsg")[0].InnerXml;
                // Replaces the value SalvarXML returned earlier in TransmitirNFe. When the
                // envelope has no nfeDadosMsg element, that earlier value stays in place.
                nfe.XmlEnvio = _NFe_XMLStr;
            }
        }

        /// <summary>
        /// Monta o envelope SOAP
        /// </summary>
        /// <param name="xmlNFe"></param>
        /// <param name="codUF"></param>
        /// <returns></returns>
        private XmlDocument CriarEnvelope(XmlDocument xmlNFe, string codUF)
        {
            // The template text must be non-empty. Otherwise an exception is thrown before any
            // parsing, and TransmitirNFe reports it through Motivo.
            if (SOAP_Envelopes.SOAP_Request_NfeRecepcao2_v3_10.Count() == 0)
                throw new Exception("O envelope SOAP da NF-e de envio não foi localizado");

            //Carregar o SOAP de Envio
            XmlDocument doc = new XmlDocument();
            // A new document is loaded from the template text on every call, so the edits below
            // change only this envelope and never the template.
            doc.LoadXml(SOAP_Envelopes.SOAP_Request_NfeRecepcao2_v3_10);

            //Definindo o estado emissor da nota
            if (doc.GetElementsByTagName("cUF").Count > 0)
            {
                // Only the first cUF element in the template is changed. If the template has none,
                // the envelope keeps whatever it already contained and no error is raised.
                XmlNode _cUF = doc.GetElementsByTagName("cUF")[0];
                // Receives the issuing state code exactly as the caller formatted it from
                // Ide_CodUFEmitente.
                _cUF.InnerText = codUF;
            }

            //Adicionar o XML da NFe
            if (doc.GetElementsByTagName("nfeDadosMsg").Count > 0)
            {
                // Only the first nfeDadosMsg element in the template receives the note. When the
                // template has none, the returned envelope carries no NFe and nothing here reports
                // it.
                XmlNode _nfeEnviDadosMsg = doc.GetElementsByTagName("nfeDadosMsg")[0];
                // Removes the first child node of the serialized NFe document before its markup is
                // copied, so the message gets only what follows that node. This changes xmlNFe
                // itself; TransmitirNFe does not use that document after this call.
                xmlNFe.RemoveChild(xmlNFe.FirstChild);
                // Setting InnerXml parses the remaining markup as children of nfeDadosMsg. That
                // includes the signature element that GerarNFE appended to the NFe node.
                _nfeEnviDadosMsg.InnerXml = xmlNFe.InnerXml;
            }
            // Returned document is both saved to disk and sent by TransmitirNFe, and
            // ProcessarRetorno reads nfeDadosMsg from it again.
            return doc;
        }

        /// <summary>
        /// Gera o XML da NFe
        /// </summary>
        /// <param name="entNfe"></param>
        /// <param name="certificado"></param>
        /// <returns></returns>
        private XmlDocument GerarNFE(NFe entNfe, System.Security.Cryptography.X509Certificates.X509Certificate2 certificado)
        {
            //Objeto da NFe
            TEnviNFe nfe = new TEnviNFe();
            // The batch id comes straight from the entity's nrLote. The batch built here always
            // holds exactly one note.
            nfe.idLote = entNfe.nrLote;
            // The batch version and the infNFe version below are both fixed at "3.10", matching
            // the schema namespace of the generated types.
            nfe.versao = "3.10";

            //NFe
            TNFe nfe2 = new TNFe();
            // A single-element array, so each call sends one note per batch.
            nfe.NFe = new TNFe[] { nfe2 };

            //InfNFe
            TNFeInfNFe infNfe = new TNFeInfNFe();
            // Every group built below hangs off this infNFe object, which is also the element that
            // AssinarXmlNfe signs further down.
            nfe2.infNFe = infNfe;

            //Chave de Acesso - Validar o DV da chave
            //Gerar Chave de Acesso
            string cadeiaChave = "{0}{1}{2}{3}{4}{5}{6}{7}";
            // Concatenates the key base in a fixed order: UF code, emission yyMM, CNPJ padded to
            // 14, model to 2, series to 3, number to 9, emission type, numeric code to 8. PadLeft
            // never shortens, so oversized values lengthen the base. With a two-digit UF and a
            // one-digit type it has 43 characters; for example, UF 35, March 2014, CNPJ 1234,
            // model 55, series 1, number 42, type 1 and code 7 give 35, 1403, 00000000001234, 55,
            // 001, 000000042, 1 and 00000007 run together.
            string tempChave = string.Format(cadeiaChave, entNfe.Ide_CodUFEmitente, entNfe.Ide_DataHoraEmissao.ToString("yyMM")
                                            , entNfe.Emit_CNPJ.PadLeft(14, '0'), entNfe.Ide_ModeloDocumento.PadLeft(2, '0')
                                            , entNfe.Ide_Serie.ToString().PadLeft(3, '0'), entNfe.Ide_NumeroNF.ToString().PadLeft(9, '0')
                                            , entNfe.Ide_TipoEmissao.ToString(), entNfe.Ide_CodNumericoChaveAcesso.ToString().PadLeft(8, '0'));

            int DV;
            // GerarChaveCompleta returns the key used everywhere below and hands the check digit
            // back through DV. Both results are copied onto the entity a few lines down.
            string chave = NotaFiscalHelper.GerarChaveCompleta(tempChave, out DV);

            // The Id attribute of infNFe is the text "NFe" followed by the full key returned
            // above.
            infNfe.Id = string.Format("NFe{0}", chave);
            // Must agree with the batch version set earlier.
            infNfe.versao = "3.10";
            // Written back before CriarTag_TNFeInfNFeIde runs, because that builder reads
            // Ide_DigitoVerificador for cDV. Moving these two assignments after the ide call would
            // put the entity's previous digit into cDV.
            entNfe.Ide_DigitoVerificador = DV;
            // TransmitirNFe reads this key afterwards to name the saved envelope file, and the
            // caller keeps it even if sending fails.
            entNfe.Ide_ChaveAcessoNFe = chave;

            //ide
            infNfe.ide = CriarTag_TNFeInfNFeIde(entNfe, chave);

            //emite
            infNfe.emit = CriarTag_TNFeInfNFeEmit(entNfe, infNfe.ide.tpAmb);

            //destinatario
            infNfe.dest = CriarTag_TNFeInfNFeDest(entNfe, infNfe.ide.tpAmb);

            //Retirada
            infNfe.retirada = CriarTag_TLocal_Retirada(entNfe);

            //Entrega
            infNfe.entrega = CriarTag_TLocal_Entrega(entNfe);

            //Detalhe
            infNfe.det = CriarTag_TNFeInfNFeDet(entNfe.ListaItens);

            //Total
            infNfe.total = CriarTag_TNFeInfNFeTotal(entNfe);

            //Transporte
            infNfe.transp = CriarTag_TNFeInfNFeTransp(entNfe);

            //Cobranca
            infNfe.cobr = CriarTag_TNFeInfNFeCobr(entNfe);

            //Informacoes Adicionais
            infNfe.infAdic = CriarTag_TNFeInfNFeInfAdic(entNfe);

            //Exportação
            infNfe.exporta = CriarTag_TNFeInfNFeExporta(entNfe);

            //Serializar Objeto para gerar o XML Documento
            XmlDocument doc = Serializacao.Serializar<TEnviNFe>(nfe, "http://www.portalfiscal.inf.br/nfe");

            //Ajustar o XML para ficar de acordo com o Schema
            new XmlHelper().AjustarXML(entNfe, doc);

            //Assinar o XML
            System.Xml.XmlElement signatureElement = AssinarXML.AssinarXmlNfe(doc, "infNFe", certificado);

            //Obter o no da raiz
            XmlNode NFeRoot = doc.GetElementsByTagName("NFe")[0];

            //Inser a assinatura na NF-e
            if (NFeRoot != null) NFeRoot.AppendChild(signatureElement);

            //Verificar se o XML foi gerado
            string xmlScheck = doc.InnerXml;

            // At this point the XML has been serialized under the portalfiscal namespace,
            // adjusted, signed on infNFe, and had the signature appended to the first NFe element,
            // if one exists; without that element the signature is simply not attached. An empty
            // InnerXml is the only condition checked, and it throws an exception that
            // TransmitirNFe turns into Motivo.
            if (xmlScheck == string.Empty) throw new Exception("Não foi possível gerar o xml");
            // CriarEnvelope removes this document's first child before embedding the rest.
            return doc;
        }

        /// <summary>
        /// Emite
        /// </summary>
        /// <param name="entNfe"></param>
        /// <param name="amb"> </param>
        /// <returns></returns>
        private TNFeInfNFeEmit CriarTag_TNFeInfNFeEmit(NFe entNfe, TAmb amb)
        {
            // Builds the issuer group. The amb parameter comes from the ide group already placed
            // on infNFe, so GerarNFE has to build ide before this call.
            TNFeInfNFeEmit emit = new TNFeInfNFeEmit();
            // The issuer is identified by CNPJ in every case; the CPF alternative of the choice is
            // never used here.
            emit.ItemElementName = ItemChoiceType2.CNPJ;
            // Padded to 14 digits, so "123" becomes "00000000000123". This matches the padding
            // used when the access key was composed.
            emit.Item = entNfe.Emit_CNPJ.ToString().PadLeft(14, '0');
            // The real name is set first and then replaced below when the environment is Item2.
            // Every other issuer field is kept as given in that environment.
            emit.xNome = entNfe.Emit_NomeRazaoSocial;

            //14. B. Incluir a palavra 'homologacao' na razao social do emitente (homologacao)
            if (amb == TAmb.Item2)
                emit.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";

            // Trade name, state registration, municipal registration and CNAE are each assigned
            // only when non-empty, so absent values stay null on the schema object.
            if (!string.IsNullOrEmpty(entNfe.Emit_NomeFantasia))
                emit.xFant = entNfe.Emit_NomeFantasia;

            if (!string.IsNullOrEmpty(entNfe.Emit_InscricaoEstadual))
                emit.IE = entNfe.Emit_InscricaoEstadual;

            if (!string.IsNullOrEmpty(entNfe.Emit_InscricaoMunicipal))
                emit.IM = entNfe.Emit_InscricaoMunicipal;

            //CNAE fiscal
            if (!string.IsNullOrEmpty(entNfe.Emit_CNAE))
                emit.CNAE = entNfe.Emit_CNAE;          

            // Schema enum members are named "Item" plus the code, so regime 1 becomes "Item1"
            // before Enum.Parse. A regime code with no matching member throws ArgumentException.
            string tempItemEmitCRT = string.Format("Item{0}", entNfe.Emit_CodigoRegimeTributario);
            // The cast is needed because Enum.Parse returns object.
            emit.CRT = (TNFeInfNFeEmitCRT)Enum.Parse(typeof(TNFeInfNFeEmitCRT), tempItemEmitCRT);

            //Endereço Emitente
            TEnderEmi enderEmi = emit.enderEmit = new TEnderEmi();
            // CEP is left-padded to eight digits, so 1310100 becomes 01310100.
            enderEmi.CEP = entNfe.Emit_CEP.ToString().PadLeft(8, '0');
            // The municipality code is copied as text with no padding.
            enderEmi.cMun = entNfe.Emit_CodMunicipio.ToString();
            // The issuer country is fixed at member Item1058. Its Specified flag is set on the
            // next line so the value is included; the country name is likewise fixed further down.
            enderEmi.cPais = TEnderEmiCPais.Item1058;
            // The Specified flag is what tells the serializer to include cPais.
            enderEmi.cPaisSpecified = true;
            // DDD and number are joined with no separator, so 11 and 33334444 give 1133334444.
            // Unlike the recipient's phone, this one is assigned even when the number is empty.
            enderEmi.fone = entNfe.Emit_DDD.ToString() + entNfe.Emit_Telefone.ToString();
            // The street number is copied as given.
            enderEmi.nro = entNfe.Emit_Numero;
            // The UF abbreviation itself must be the TUfEmi member name.
            string tempItemEmitUF = entNfe.Emit_SiglaUF;
            // Enum.Parse is case-sensitive here, so Emit_SiglaUF has to match a member exactly.
            // Any other text throws ArgumentException.
            enderEmi.UF = (TUfEmi)Enum.Parse(typeof(TUfEmi), tempItemEmitUF);
            // The neighbourhood is copied even when empty.
            enderEmi.xBairro = entNfe.Emit_Bairro;

            // The complement is the only address field left null when empty.
            if (!string.IsNullOrEmpty(entNfe.Emit_Complemento))
                enderEmi.xCpl = entNfe.Emit_Complemento;

            // Street and municipality name are copied as given.
            enderEmi.xLgr = entNfe.Emit_Logradouro;
            // The municipality name is copied as given.
            enderEmi.xMun = entNfe.Emit_NomeMunicipio;
            // Fixed to BRASIL, in line with the fixed country code above.
            enderEmi.xPais = TEnderEmiXPais.BRASIL;
            // The Specified flag is what tells the serializer to include xPais.
            enderEmi.xPaisSpecified = true;

            // Returned to GerarNFE, which stores it as infNFe.emit.
            return emit;
        }

        /// <summary>
        /// Identificação da NFe
        /// </summary>
        /// <param name="entNfe"></param>
        /// <param name="chave"></param>
        /// <returns></returns>
        private TNFeInfNFeIde CriarTag_TNFeInfNFeIde(NFe entNfe, string chave)
        {
            // Builds the identification group. It reads Ide_DigitoVerificador, which GerarNFE
            // stores on the entity just before calling this method, and it finishes by attaching
            // the referenced-document list.
            TNFeInfNFeIde infNfeIde = new TNFeInfNFeIde();
            // UF code 35 becomes "Item35" for Enum.Parse. The same Item-prefix mapping is used for
            // every coded field in this method.
            string tempItemC_UF = string.Format("Item{0}", entNfe.Ide_CodUFEmitente); //código da UF
            infNfeIde.cUF = (TCodUfIBGE)Enum.Parse(typeof(TCodUfIBGE), tempItemC_UF);
            // Padded to eight digits exactly as when composing the key, so cNF and the key's code
            // portion carry the same digits.
            infNfeIde.cNF = entNfe.Ide_CodNumericoChaveAcesso.ToString().PadLeft(8, '0'); //código númérico (Ok)
            // The nature of the operation is copied unchanged.
            infNfeIde.natOp = entNfe.Ide_NaturezaOperacao;//Natureza da Operação (Ok) 

            // Payment indicator 0 becomes "Item0", and the other codes map the same way.
            string tempItemIndPag = string.Format("Item{0}", entNfe.Ide_IndicadorFormaPgto); //Indicador da forma (OK)
            // Throws ArgumentException when the indicator has no member.
            infNfeIde.indPag = (TNFeInfNFeIdeIndPag)Enum.Parse(typeof(TNFeInfNFeIdeIndPag), tempItemIndPag);

            // Model 55 becomes "Item55".
            string tempItemMod = string.Format("Item{0}", entNfe.Ide_ModeloDocumento); //modelo de documento (OK)
            // Throws ArgumentException when the model has no member.
            infNfeIde.mod = (TMod)Enum.Parse(typeof(TMod), tempItemMod);

            // Series and number are written here without padding, although the access key pads
            // them to 3 and 9 digits.
            infNfeIde.serie = entNfe.Ide_Serie.ToString(); //série da NFe (OK)
            // The note number is written as plain digits.
            infNfeIde.nNF = entNfe.Ide_NumeroNF.ToString();  //Número da NFe
            //Complementado com o Fuso Horário
            string tempDataEmissao = string.Format("{0}-{1}", entNfe.Ide_DataHoraEmissao.ToString("yyyy-MM-ddTHH:mm:ss"), entNfe.FusoHorario.Replace("-", string.Empty));
            // The timestamp is formatted without an offset; then every '-' is removed from
            // FusoHorario and one '-' is placed between the two parts. For example, 2014-03-10
            // 09:30:00 with "-03:00" becomes "2014-03-10T09:30:00-03:00".
            infNfeIde.dhEmi = tempDataEmissao; //data-hora de emissão (OK)

            //Campo tipo de Saída
            string tempTipoOperacao = string.Format("Item{0}", entNfe.Ide_TipoOperacao);
            // The operation type, for example 1, becomes "Item1".
            infNfeIde.tpNF = (TNFeInfNFeIdeTpNF)Enum.Parse(typeof(TNFeInfNFeIdeTpNF), tempTipoOperacao);

            //Digito Verificador
            infNfeIde.cDV = entNfe.Ide_DigitoVerificador.ToString();

            //Município do fato gerador
            infNfeIde.cMunFG = entNfe.Ide_CodMunicipioGerador.ToString();

            // Finalidade
            string tempFinalidadeNFe = string.Format("Item{0}", entNfe.Ide_FinalidadeNFe);
            // Purpose code 1 becomes "Item1".
            infNfeIde.finNFe = (TFinNFe)Enum.Parse(typeof(TFinNFe), tempFinalidadeNFe);

            //Horario de saida ou entrega
            //Complementado com o Fuso Horário
            if (entNfe.Ide_DataHoraSaidaEntrada != Convert.ToDateTime("01/01/1900"))
            {
                // Uses the same format and offset handling as dhEmi.
                string tempDataEntradaSaida = string.Format("{0}-{1}", entNfe.Ide_DataHoraSaidaEntrada.ToString("yyyy-MM-ddTHH:mm:ss"), entNfe.FusoHorario.Replace("-", string.Empty));
                // Assigned only when a date was given.
                infNfeIde.dhSaiEnt = tempDataEntradaSaida;
            }

            // The destination code, for example 1, becomes "Item1".
            string tempIdeIdDest = string.Format("Item{0}", entNfe.Ide_IdentLocalDestino); //Local de destino (OK)
            // Throws ArgumentException when the destination code has no member.
            infNfeIde.idDest = (TNFeInfNFeIdeIdDest)Enum.Parse(typeof(TNFeInfNFeIdeIdDest), tempIdeIdDest);
            // The emission-process code, for example 0, becomes "Item0".
            string tempProEmisao = string.Format("Item{0}", entNfe.Ide_ProcessoNFe); // Indentifica o processo de emissão (ok)
            // Throws ArgumentException when the process code has no member.
            infNfeIde.procEmi = (TProcEmi)Enum.Parse(typeof(TProcEmi), tempProEmisao);

            //tipo do ambiente
            string tempIdeItemTpAmb = string.Format("Item{0}", entNfe.Ide_Ambiente);
            // GerarNFE reads this tpAmb back and passes it to the issuer and recipient builders,
            // which replace both names with the homologation text when it is Item2.
            infNfeIde.tpAmb = (TAmb)Enum.Parse(typeof(TAmb), tempIdeItemTpAmb);

            // The emission type is the same value that was placed in the access key.
            string tempIdeTpEmis = string.Format("Item{0}", entNfe.Ide_TipoEmissao);
            // Throws ArgumentException when the emission type has no member.
            infNfeIde.tpEmis = (TNFeInfNFeIdeTpEmis)Enum.Parse(typeof(TNFeInfNFeIdeTpEmis), tempIdeTpEmis);

            // The print type, for example 1, becomes "Item1".
            string tempIdeTpImp = string.Format("Item{0}", entNfe.Ide_TipoImpressao);
            // Throws ArgumentException when the print type has no member.
            infNfeIde.tpImp = (TNFeInfNFeIdeTpImp)Enum.Parse(typeof(TNFeInfNFeIdeTpImp), tempIdeTpImp);

            // Converted to text and trimmed of surrounding spaces.
            infNfeIde.verProc = entNfe.Ide_VersaoProcesso.ToString().Trim(); //Versão do processo de emissão (ok)

            // Contingency fields are filled only when the emission type is not Item1. The date
            // then takes the same offset format as dhEmi, and the justification is copied as
            // given.
            if (infNfeIde.tpEmis != TNFeInfNFeIdeTpEmis.Item1)
            {
                //Data e hora de entrada em contigência
                string tempDataEntradaConting = string.Format("{0}-{1}", entNfe.Ide_DataHoraEntradaContig.ToString("yyyy-MM-ddTHH:mm:ss"), entNfe.FusoHorario.Replace("-", string.Empty));
                // Assigned only on the contingency path.
                infNfeIde.dhCont = tempDataEntradaConting;

                //Justificativa da contigência  (OK)
                infNfeIde.xJust = entNfe.Ide_JustificativaContig;
            }

            //Referencia
            infNfeIde.NFref = CriarTag_TNFeInfNFeRef(entNfe);

            // Returned to GerarNFE, which stores it as infNFe.ide.
            return infNfeIde;
        }

        /// <summary>
        /// Documentos Referenciados
        /// </summary>
        /// <param name="entNfe"></param>
        /// <returns></returns>
        private TNFeInfNFeIdeNFref[] CriarTag_TNFeInfNFeRef(NFe entNfe)
        {
            // With no referenced documents the method returns null, so ide.NFref stays null.
            if (entNfe.ListaReferenciada.Count <= 0) return null;
            // Entries are collected here and turned into the array returned at the end.
            List<TNFeInfNFeIdeNFref> listaReferenciadas = new List<TNFeInfNFeIdeNFref>();
            // Reused for each entry of the loop below.
            TNFeInfNFeIdeNFref referenciada;

            // One NFref entry is produced per referenced document, in list order.
            foreach (NFeReferenciada referenciada2 in entNfe.ListaReferenciada)
            {
                // A new object is created for every entry, so entries never share state.
                referenciada = new TNFeInfNFeIdeNFref();
                // ItemElementName tells the choice which element Item represents. For CTe and NFe
                // references Item is the plain access key string; for NF, ECF and NFP it is a
                // nested object.
                switch (referenciada2.TReferenciada)
                {
                    // NF references get the nested refNF object.
                    case NFeReferenciada.TipoReferenciada.NF:
                        referenciada.ItemElementName = ItemChoiceType1.refNF;
                        referenciada.Item = CriarTag_TNFeInfNFeIdeNFrefRefNF(referenciada2);
                        break;
                    // ECF references get the nested refECF object.
                    case NFeReferenciada.TipoReferenciada.ECF:
                        referenciada.ItemElementName = ItemChoiceType1.refECF;
                        referenciada.Item = CriarTag_TNFeInfNFeIdeNFrefRefECF(referenciada2);
                        break;
                    // CTe references carry only the CTe access key string.
                    case NFeReferenciada.TipoReferenciada.CTe:
                        referenciada.ItemElementName = ItemChoiceType1.refCTe;
                        referenciada.Item = referenciada2.Ref_CTe_ChaveAcesso;
                        break;
                    // NFP references get the nested refNFP object.
                    case NFeReferenciada.TipoReferenciada.NFP:
                        referenciada.ItemElementName = ItemChoiceType1.refNFP;
                        referenciada.Item = CriarTag_TNFeInfNFeIdeNFrefRefNFP(referenciada2);
                        break;
                    // NFe references carry only the NFe access key string.
                    case NFeReferenciada.TipoReferenciada.NFe:
                        referenciada.ItemElementName = ItemChoiceType1.refNFe;
                        referenciada.Item = referenciada2.Ref_NFe_ChaveAcesso;
                        break;
                }
                // An entry is added on every iteration. That includes a type matching no case,
                // whose Item stays unset, and an NFP reference whose builder returned null.
                listaReferenciadas.Add(referenciada);
            }

            // The array keeps the same order as ListaReferenciada.
            return listaReferenciadas.ToArray();
        }

        /// <summary>
        /// Tag Documentos referenciados - Produtos Primários e Extrativos
        /// </summary>
        /// <param name="referencida"></param>
        /// <returns></returns>
        private TNFeInfNFeIdeNFrefRefNFP CriarTag_TNFeInfNFeIdeNFrefRefNFP(NFeReferenciada referencida)
        {
            // Builds a producer-note reference.
            TNFeInfNFeIdeNFrefRefNFP nfp = new TNFeInfNFeIdeNFrefRefNFP();
            // Year and month are copied as given, with no date formatting.
            nfp.AAMM = referencida.Ref_NFP_AnoMes;

            string cUF = string.Format("Item{0}", referencida.Ref_NFP_CodUF);
            // The reference's UF code goes through the Item-prefix mapping.
            nfp.cUF = (TCodUfIBGE)Enum.Parse(typeof(TCodUfIBGE), cUF);

            // The state registration is copied as given.
            nfp.IE = referencida.Ref_NFP_IE;
            string modelo = string.Format("Item{0}", referencida.Ref_NFP_Modelo);
            // The model code goes through the Item-prefix mapping.
            nfp.mod = (TNFeInfNFeIdeNFrefRefNFPMod)Enum.Parse(typeof(TNFeInfNFeIdeNFrefRefNFPMod), modelo);

            // The note number is copied as given.
            nfp.nNF = referencida.Ref_NFP_NumeroNF;
            // The series is copied as given.
            nfp.serie = referencida.Ref_NFP_Serie;

            // An empty string counts as 0, and a null string also gives 0 through
            // Convert.ToDecimal. Any other text must parse as a number, or the conversion throws
            // FormatException.
            decimal tempCPF = referencida.Ref_NFP_CPF == "" ? 0 : Convert.ToDecimal(referencida.Ref_NFP_CPF);
            // Same conversion rule as the CPF.
            decimal tempCNPJ = referencida.Ref_NFP_CNPJ == "" ? 0 : Convert.ToDecimal(referencida.Ref_NFP_CNPJ);

            // With neither identifier the object built so far is dropped and null is returned. The
            // caller still adds an NFref entry with a null Item.
            if (tempCNPJ == 0 && tempCPF == 0)
                return null;

            // CNPJ takes precedence when both are non-zero.
            if (tempCNPJ > 0)
            {
                nfp.ItemElementName = ItemChoiceType.CNPJ;
                // Padded to 14 digits.
                nfp.Item = referencida.Ref_NFP_CNPJ.ToString().PadLeft(14, '0');
            }
            else if (tempCPF > 0)
            {
                // Used only when the CNPJ is zero or empty.
                nfp.ItemElementName = ItemChoiceType.CPF;
                // Padded to 11 digits, so "1234567890" becomes "01234567890".
                nfp.Item = referencida.Ref_NFP_CPF.PadLeft(11, '0');
            }
            // Returned only when one of the two identifiers is non-zero.
            return nfp;
        }

        /// <summary>
        /// Tag Documento referenciado, documento fiscal emitido por equipamento ECF
        /// </summary>
        /// <param name="referencida"></param>
        /// <returns></returns>
        private TNFeInfNFeIdeNFrefRefECF CriarTag_TNFeInfNFeIdeNFrefRefECF(NFeReferenciada referencida)
        {
            // Builds an ECF receipt reference.
            TNFeInfNFeIdeNFrefRefECF objEcf = new TNFeInfNFeIdeNFrefRefECF();
            // Only the model goes through the Item-prefix mapping.
            string tempItemRefEcfMod = string.Format("Item{0}", referencida.Ref_ECF_Modelo);
            // Throws ArgumentException when the model has no member.
            objEcf.mod = (TNFeInfNFeIdeNFrefRefECFMod)Enum.Parse(typeof(TNFeInfNFeIdeNFrefRefECFMod), tempItemRefEcfMod);
            // The COO and ECF numbers are copied unchanged.
            objEcf.nCOO = referencida.Ref_ECF_NumeroCOO;
            objEcf.nECF = referencida.Ref_ECF_NumeroECF;

            // Returned to the referenced-document builder as the Item of an refECF entry.
            return objEcf;
        }

        /// <summary>
        /// Tag Documento referenciado (NF Modelo 1/1A, Avulsa Modelo 55)
        /// </summary>
        /// <param name="referencida"></param>
        /// <returns></returns>
        private TNFeInfNFeIdeNFrefRefNF CriarTag_TNFeInfNFeIdeNFrefRefNF(NFeReferenciada referencida)
        {
            // Builds a paper-note reference.
            TNFeInfNFeIdeNFrefRefNF objRefNf = new TNFeInfNFeIdeNFrefRefNF();
            // Year-month is copied unchanged.
            objRefNf.AAMM = referencida.Ref_NF_AnoMes;
            // The CNPJ is copied without padding.
            objRefNf.CNPJ = referencida.Ref_NF_CNPJ;

            string tempItemCUF = string.Format("Item{0}", referencida.Ref_NF_CodUF);
            // The UF code goes through the Item-prefix mapping.
            objRefNf.cUF = (TCodUfIBGE)Enum.Parse(typeof(TCodUfIBGE), tempItemCUF);

            // The model is fixed at Item01 whatever the entity holds.
            objRefNf.mod = TNFeInfNFeIdeNFrefRefNFMod.Item01;
            // Number and series are copied unchanged.
            objRefNf.nNF = referencida.Ref_NF_NumeroNF;
            // The series is copied unchanged.
            objRefNf.serie = referencida.Ref_NF_Serie;

            // Returned to the referenced-document builder as the Item of an refNF entry.
            return objRefNf;
        }

        /// <summary>
        /// Destinatario
        /// </summary>
        /// <param name="entNfe"></param>
        /// <param name="amb"> </param>
        /// <returns></returns>
        private TNFeInfNFeDest CriarTag_TNFeInfNFeDest(NFe entNfe, TAmb amb)
        {
            // Same conversion as for the producer-note reference: empty or null gives 0, and other
            // text must parse as a number or FormatException is thrown.
            decimal cpf = entNfe.Dest_CPF == "" ? 0 : Convert.ToDecimal(entNfe.Dest_CPF);
            decimal cnpj = entNfe.Dest_CNPJ == "" ? 0 : Convert.ToDecimal(entNfe.Dest_CNPJ);

            // Identification priority is CNPJ when non-zero, else CPF when non-zero, else the
            // foreign id. The foreign id is used even when empty, so a recipient always gets one
            // of the three.
            TNFeInfNFeDest destinatario = new TNFeInfNFeDest();

            //Definir se é estrangeiro, CNPJ ou CPF
            if (cnpj > 0)
            {
                destinatario.ItemElementName = ItemChoiceType3.CNPJ;
                // Padded to 14 digits.
                destinatario.Item = entNfe.Dest_CNPJ.ToString().PadLeft(14, '0');
            }
            else if (cpf > 0)
            {
                destinatario.ItemElementName = ItemChoiceType3.CPF;
                // Padded to 11 digits.
                destinatario.Item = entNfe.Dest_CPF.ToString().PadLeft(11, '0');
            }
            else
            {
                destinatario.ItemElementName = ItemChoiceType3.idEstrangeiro;
                // Copied as given, with no padding.
                destinatario.Item = entNfe.Dest_IdEstrangeiro;
            }

            // The real name is replaced with the homologation text when the environment is Item2,
            // the same rule used for the issuer.
            destinatario.xNome = entNfe.Dest_NomeRazaoSocial;

            if (amb == TAmb.Item2)
                destinatario.xNome = "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";

            // A zero indicator is rewritten to 1 on the entity itself. The change therefore
            // remains visible to the caller after transmission.
            entNfe.Dest_IndicadorIE = entNfe.Dest_IndicadorIE == 0 ? 1 : entNfe.Dest_IndicadorIE;  //se vazio, indicador de não informar consumidor.
            string tempDestIndIEDest = string.Format("Item{0}", entNfe.Dest_IndicadorIE);
            // Throws ArgumentException when the indicator has no member.
            destinatario.indIEDest = (TNFeInfNFeDestIndIEDest)Enum.Parse(typeof(TNFeInfNFeDestIndIEDest), tempDestIndIEDest);

            // The state registration is sent only for indicators Item1 and Item9, and only when
            // present. Indicator 2 never carries one here.
            if (destinatario.indIEDest == TNFeInfNFeDestIndIEDest.Item1 || destinatario.indIEDest == TNFeInfNFeDestIndIEDest.Item9)
                if (!string.IsNullOrEmpty(entNfe.Dest_InscricaoEstadual))
                    destinatario.IE = entNfe.Dest_InscricaoEstadual;

            // An empty municipal registration becomes null.
            destinatario.IM = string.IsNullOrEmpty(entNfe.Dest_InscricaoMunicipal) ? null : entNfe.Dest_InscricaoMunicipal;

            //Endereco Destinatario
            TEndereco enderDest = destinatario.enderDest = new TEndereco();
            // Street, number, neighbourhood and municipality are copied without checks.
            enderDest.xLgr = entNfe.Dest_Logradouro;
            enderDest.nro = entNfe.Dest_Numero;
            enderDest.xBairro = entNfe.Dest_Bairro;
            enderDest.cMun = entNfe.Dest_CodMunicipio.ToString();
            enderDest.xMun = entNfe.Dest_NomeMunicipio;

            // The abbreviation must match a TUf member exactly, including case, or Enum.Parse
            // throws.
            TUf tempUf = (TUf)Enum.Parse(typeof(TUf), entNfe.Dest_SiglaUF);
            enderDest.UF = tempUf;

            // CEP is left-padded to eight digits.
            enderDest.CEP = entNfe.Dest_CEP.ToString().PadLeft(8, '0');
            // Country is always marked as present, whatever Dest_CodPais holds.
            enderDest.cPaisSpecified = true;
            string tempItemCPais = string.Format("Item{0}", entNfe.Dest_CodPais);
            // Country code 1058 becomes "Item1058". The country name on the next line is copied as
            // given.
            enderDest.cPais = (Tpais)Enum.Parse(typeof(Tpais), tempItemCPais);
            // The country name is copied as given, with no mapping.
            enderDest.xPais = entNfe.Dest_NomePais;

            // The phone is set only when a number exists, as DDD followed by number with no
            // separator.
            if (!string.IsNullOrEmpty(entNfe.Dest_Telefone))
                enderDest.fone = entNfe.Dest_DDD.ToString() + entNfe.Dest_Telefone.ToString();

            // Returned to GerarNFE, which stores it as infNFe.dest.
            return destinatario;
        }

        /// <summary>
        /// Local de Retirada
        /// </summary>
        /// <param name="entNfe"></param>
        /// <returns></returns>
        private TLocal CriarTag_TLocal_Retirada(NFe entNfe)
        {
            // An empty CNPJ counts as 0, and a null one also reaches Convert.ToDecimal and gives
            // 0. A zero result means no pick-up location and makes the method return null.
            decimal cnpj = entNfe.Ret_CNPJ != "" ? Convert.ToDecimal(entNfe.Ret_CNPJ) : 0;

            // A null pick-up location leaves infNFe.retirada unset.
            if (cnpj == 0)
                return null;

            // From here on, all pick-up fields are copied from the Ret_ properties.
            TLocal objRetirada = new TLocal();
            objRetirada.ItemElementName = ItemChoiceType4.CNPJ;
            // Stored as given, without the 14-digit padding applied to the delivery location.
            objRetirada.Item = entNfe.Ret_CNPJ;
            // The municipality code is copied as text.
            objRetirada.cMun = entNfe.Ret_CodMunicipio.ToString();
            // The number is copied as given.
            objRetirada.nro = entNfe.Ret_Numero;
            // The abbreviation must be a TUf member name, or Enum.Parse throws.
            objRetirada.UF = (TUf)Enum.Parse(typeof(TUf), entNfe.Ret_SiglaUF);
            objRetirada.xBairro = entNfe.Ret_Bairro;
            // The complement is copied even when empty or null.
            objRetirada.xCpl = entNfe.Ret_Complemento;
            // Street and municipality name are copied as given.
            objRetirada.xLgr = entNfe.Ret_Logradouro;
            objRetirada.xMun = entNfe.Ret_NomeMunicipio;

            // Returned to GerarNFE, which stores it as infNFe.retirada.
            return objRetirada;
        }

        /// <summary>
        /// Local de Entrega
        /// </summary>
        /// <param name="entNfe"></param>
        /// <returns></returns>
        private TLocal CriarTag_TLocal_Entrega(NFe entNfe)
        {
            // Same rule as the pick-up location: an empty, null or zero CNPJ returns null.
            decimal cnpj = entNfe.Ent_CNPJ != "" ? Convert.ToDecimal(entNfe.Ent_CNPJ) : 0;

            if (cnpj == 0)
                return null;

            // From here on, all delivery fields are copied from the Ent_ properties.
            TLocal objEntrega = new TLocal();
            objEntrega.ItemElementName = ItemChoiceType4.CNPJ;
            // Padded to 14 digits.
            objEntrega.Item = entNfe.Ent_CNPJ.ToString().PadLeft(14, '0');
            objEntrega.cMun = entNfe.Ent_CodMunicipio.ToString();
            objEntrega.nro = entNfe.Ent_Numero;
            // The abbreviation must be a TUf member name, or Enum.Parse throws.
            objEntrega.UF = (TUf)Enum.Parse(typeof(TUf), entNfe.Ent_SiglaUF);
            objEntrega.xBairro = entNfe.Ent_Bairro;
            // The complement is copied even when empty or null.
            objEntrega.xCpl = entNfe.Ent_Complemento;
            objEntrega.xLgr = entNfe.Ent_Logradouro;
            objEntrega.xMun = entNfe.Ent_NomeMunicipio;

            // Returned to GerarNFE, which stores it as infNFe.entrega.
            return objEntrega;
        }

        /// <summary>
        /// Detalhes dos produtos
        /// </summary>
        /// <param name="listaItens"> </param>
        /// <returns></returns>
        private TNFeInfNFeDet[] CriarTag_TNFeInfNFeDet(System.Collections.ObjectModel.Collection<NFeItem> listaItens)
        {
            // With an empty item list the method returns an empty array, not null.
            IList<TNFeInfNFeDet> objLisItens = new List<TNFeInfNFeDet>();
            if (listaItens.Count > 0)
            {
                // nItem numbers the items 1, 2, 3 and so on, in collection order.
                int countItens = 1;
                foreach (NFeItem item in listaItens)
                {
                    //det
                    TNFeInfNFeDet det = new TNFeInfNFeDet();
                    // The counter is converted to text for nItem.
                    det.nItem = countItens.ToString();

                    //NFeItemDetalhe
                    //prod
                    TNFeInfNFeDetProd prod = det.prod = new TNFeInfNFeDetProd();
                    // The product code is copied as given.
                    prod.cProd = item.Prod_Codigo;
                    // A missing commercial or taxable EAN becomes an empty string, so neither
                    // field is left null.
                    prod.cEAN = string.IsNullOrEmpty(item.Prod_CodigoEAN) ? string.Empty : item.Prod_CodigoEAN;
                    prod.cEANTrib = string.IsNullOrEmpty(item.Prod_CodEANTrib) ? string.Empty : item.Prod_CodEANTrib;
                    prod.xProd = item.Prod_Descricao;
                    // The NCM is copied without formatting.
                    prod.NCM = item.Prod_NCM;
                    string tempItemCFOP = string.Format("Item{0}", item.Prod_CFOP);
                    // CFOP 5102 becomes "Item5102". A code missing from TCfop throws
                    // ArgumentException.
                    prod.CFOP = (TCfop)Enum.Parse(typeof(TCfop), tempItemCFOP);
                    prod.uCom = item.Prod_UnidadeComercial;
                    // Quantities use four decimal places.
                    prod.qCom = ValidarCampo.ValidarCampoDecimal(item.Prod_QuantidadeComercial, _decimal4casas, '.');
                    // Unit values use eight decimal places.
                    prod.vUnCom = ValidarCampo.ValidarCampoDecimal(item.Prod_ValorUnitario, _decimal8casas, '.');
                    // The product total uses two decimal places.
                    prod.vProd = ValidarCampo.ValidarCampoDecimal(item.Prod_ValorTotalProdutos, _decimal2casas, '.');
                    // The taxable unit goes through ToString with no mapping.
                    prod.uTrib = item.Prod_UnidadeTributavel.ToString();
                    prod.qTrib = ValidarCampo.ValidarCampoDecimal(item.Prod_QuantidadeTributavel, _decimal4casas, '.');
                    prod.vUnTrib = ValidarCampo.ValidarCampoDecimal(item.Prod_ValorUnitarioTrib, _decimal8casas, '.');
                    // Freight is left null when zero. Any non-zero value, including a negative
                    // one, is formatted with two places.
                    prod.vFrete = item.Prod_ValorTotalFrete == 0 ? null : ValidarCampo.ValidarCampoDecimal(item.Prod_ValorTotalFrete, _decimal2casas, '.');

                    // Discount is set only when positive, so zero and negative values are both
                    // left out; other charges on the lines below follow the same rule.
                    if (item.Prod_ValorTotalDesconto > 0)
                        prod.vDesc = ValidarCampo.ValidarCampoDecimal(item.Prod_ValorTotalDesconto, _decimal2casas, '.');

                    // Other charges are set only when positive.
                    if (item.Prod_ValorOutro > 0)
                        prod.vOutro = ValidarCampo.ValidarCampoDecimal(item.Prod_ValorOutro, _decimal2casas, '.');

                    string tempItemIndTotal = string.Format("Item{0}", item.Prod_IndicadorTotal);
                    // The total indicator, for example 1, becomes "Item1".
                    prod.indTot = (TNFeInfNFeDetProdIndTot)Enum.Parse(typeof(TNFeInfNFeDetProdIndTot), tempItemIndTotal);

                    //Pedido de Compra
                    if (!string.IsNullOrEmpty(item.Prod_NumeroPedidoCompra))
                    {
                        // Order number and order item are set together and only when an order
                        // number exists. An item number without an order number is dropped.
                        prod.xPed = item.Prod_NumeroPedidoCompra;
                        // Copied only together with the order number.
                        prod.nItemPed = item.Prod_ItemPedidoCompra;
                    }

                    //Informações adicionais do produto
                    string tempInfoAdicional = item.Prod_InfoAdicionais == null ? string.Empty : item.Prod_InfoAdicionais;

                    // Text of 500 characters or more is cut to its first 500. A 620-character note
                    // keeps characters 0 to 499.
                    if (tempInfoAdicional.Length > 499)
                        tempInfoAdicional = tempInfoAdicional.Substring(0, 500);

                    // An empty note becomes null.
                    det.infAdProd = string.IsNullOrEmpty(tempInfoAdicional) ? null : tempInfoAdicional;

                    //Exportação
                    prod.detExport = CriarTag_TNFeInfNFeDetProdDetExport(item);

                    //Declaração de Importação
                    prod.DI = CriarTag_TNFeInfNFeDetProdDI(item);

                    // imposto
                    det.imposto = CriarTag_TNFeInfNFeDetImposto(item);
                    // Set after the tax group is returned, because CriarTag_TNFeInfNFeDetImposto
                    // does not fill vTotTrib.
                    det.imposto.vTotTrib = ValidarCampo.ValidarCampoDecimal(item.Prod_ValorTotalTributos, _decimal2casas, '.');

                    //Medicamentos
                    CriarTag_TNFeInfNFeDetProdMed(prod, item);

                    //Combustíveis
                    CriarTag_TNFeInfNFeDetProdComb(prod, item);

                    // By this point the medicine and fuel groups have been merged into prod.Items,
                    // medicines first.
                    objLisItens.Add(det);
                    // Incremented only after an item is stored, so numbers have no gaps.
                    countItens++;
                }
            }
            // The array keeps the same order as the item collection.
            return objLisItens.ToArray<TNFeInfNFeDet>();
        }

        /// <summary>
        /// Cria a Tag de Medicamentos
        /// </summary>
        /// <param name="prod"></param>
        /// <param name="nfeItem"></param>
        private void CriarTag_TNFeInfNFeDetProdMed(TNFeInfNFeDetProd prod, NFeItem nfeItem)
        {
            //Se não tiver nenhuma lista, retornar
            if (nfeItem.Medicamentos.Count == 0) return;

            // Reached only when the item has at least one medicine. With none, the early return
            // leaves prod.Items untouched.
            IList<TNFeInfNFeDetProdMed> listaMedicamentos = new List<TNFeInfNFeDetProdMed>();
            // Reused for each medicine in the loop below.
            TNFeInfNFeDetProdMed med;

            foreach (NFeMedicamento medicamento in nfeItem.Medicamentos)
            {
                med = new TNFeInfNFeDetProdMed();
                // Manufacture and expiry dates are written as yyyy-MM-dd.
                med.dFab = medicamento.Med_DataFabricacao.ToString("yyyy-MM-dd");
                med.dVal = medicamento.Med_DataValidade.ToString("yyyy-MM-dd");
                // The lot number is copied as given.
                med.nLote = medicamento.Med_NumLote;
                // Lot quantity and maximum price both use two decimal places.
                med.qLote = ValidarCampo.ValidarCampoDecimal(medicamento.Med_QtdLote, _decimal2casas, '.');
                // The maximum price uses two decimal places.
                med.vPMC = ValidarCampo.ValidarCampoDecimal(medicamento.Med_PrecoMaxConsumidor, _decimal2casas, '.');
                // Medicines are added in collection order.
                listaMedicamentos.Add(med);
            }

            // prod.Items is shared with the fuel builder. A null array is first replaced by an
            // empty one, so the length check below can run.
            if (prod.Items == null)
            {
                prod.Items = new List<Object>().ToArray();
            }
            // With an empty array the medicines become the whole content. Otherwise they are
            // appended after the existing entries; for example, two existing entries plus three
            // medicines give five objects, the existing two first.
            if (prod.Items.Length == 0) prod.Items = listaMedicamentos.ToArray<TNFeInfNFeDetProdMed>();
            else
            {
                // The existing objects are copied into a new list before the new group is
                // appended.
                List<Object> numeroSerials = new List<Object>();
                numeroSerials.AddRange(prod.Items);
                numeroSerials.AddRange(listaMedicamentos);
                // Assigning a new array replaces the old one without altering it.
                prod.Items = numeroSerials.ToArray();
            }
        }

        /// <summary>
        /// Cria a Tag de Combustíveis
        /// </summary>
        /// <param name="prod"></param>
        /// <param name="nfeItem"></param>
        private void CriarTag_TNFeInfNFeDetProdComb(TNFeInfNFeDetProd prod, NFeItem nfeItem)
        {
            //Se não tiver nenhuma lista, retornar
            if (nfeItem.Combustiveis.Count == 0) return;

            // Reached only when the item has fuel data.
            IList<TNFeInfNFeDetProdComb> listaCombustiveis = new List<TNFeInfNFeDetProdComb>();
            // Reused for each fuel entry in the loop below.
            TNFeInfNFeDetProdComb comb;

            // Each fuel record becomes one comb group, in collection order.
            foreach (NFeCombustivel combustivel in nfeItem.Combustiveis)
            {
                // A new object is created for every fuel record.
                comb = new TNFeInfNFeDetProdComb();
                // The ANP product code goes through the Item-prefix mapping.
                string tempCProdAPN = string.Format("Item{0}", combustivel.Comb_CodigoANP);
                // Throws ArgumentException when the code has no TcProdANP member.
                comb.cProdANP = (TcProdANP)Enum.Parse(typeof(TcProdANP), tempCProdAPN);

                // The gas mix percentage is sent only when positive. CODIF is sent only when
                // non-empty, and the quantity only when positive.
                if (combustivel.Comb_PercentualGasGLP > 0) comb.pMixGN = ValidarCampo.ValidarCampoDecimal(combustivel.Comb_PercentualGasGLP, _decimal4casas, '.');
                if (!string.IsNullOrEmpty(combustivel.Comb_CodigoRegistroCODIF)) comb.CODIF = combustivel.Comb_CodigoRegistroCODIF;
                if (combustivel.Comb_QuantidadeFaturada > 0) comb.qTemp = ValidarCampo.ValidarCampoDecimal(combustivel.Comb_QuantidadeFaturada, _decimal4casas, '.');
                
                // The UF abbreviation itself is the TUf member name, as for the other UF fields.
                comb.UFCons = (TUf)Enum.Parse(typeof(TUf), combustivel.Comb_SigraUFConsumo);
                // The consumption UF set just above must be a TUf member name, or Enum.Parse
                // throws before this line.
                listaCombustiveis.Add(comb);
            }

            // Same merge as for medicines. Because medicines are added first, a product with both
            // ends with medicines followed by fuels.
            if (prod.Items == null) prod.Items = new List<Object>().ToArray();
            if (prod.Items.Length == 0) prod.Items = listaCombustiveis.ToArray<TNFeInfNFeDetProdComb>();
            else
            {
                // The existing objects are copied into a new list before the fuels are appended.
                List<Object> numeroSerials = new List<Object>();
                numeroSerials.AddRange(prod.Items);
                numeroSerials.AddRange(listaCombustiveis);
                // Assigning a new array replaces the old one without altering it.
                prod.Items = numeroSerials.ToArray();
            }
        }

        /// <summary>
        /// DIs do produto
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private TNFeInfNFeDetProdDI[] CriarTag_TNFeInfNFeDetProdDI(NFeItem nfeItem)
        {
            // Returns null when the item has no import declarations.
            if (nfeItem.ListaDadosImportacao.Count <= 0) return null;
            List<TNFeInfNFeDetProdDI> listaDI = new List<TNFeInfNFeDetProdDI>();
            // Reused for each declaration in the loop below.
            TNFeInfNFeDetProdDI Di;

            // One DI group is built per declaration, in list order.
            foreach (NFeItemImportacao importacao in nfeItem.ListaDadosImportacao)
            {
                Di = new TNFeInfNFeDetProdDI();
                // Exporter code and CNPJ are copied as given.
                Di.cExportador = importacao.CodExportador;
                Di.CNPJ = importacao.CNPJ;
                // Clearance and registration dates are written as yyyy-MM-dd.
                Di.dDesemb = importacao.DataDesembaraco.ToString("yyyy-MM-dd");
                // The clearance UF is parsed as TUfEmi from its abbreviation.
                Di.UFDesemb = (TUfEmi)Enum.Parse(typeof(TUfEmi), importacao.UfDesembaraco);
                // The clearance location is copied as given.
                Di.xLocDesemb = importacao.LocalDesembaraco;
                // The registration date uses the same yyyy-MM-dd pattern.
                Di.dDI = importacao.DataRegistro.ToString("yyyy-MM-dd");
                // The declaration number is copied as given.
                Di.nDI = importacao.NumeroDocumento;

                string tipoIntermedio = string.Format("Item{0}", importacao.TipoIntermedio);
                // The intermediary type goes through the Item-prefix mapping.
                Di.tpIntermedio = (TNFeInfNFeDetProdDITpIntermedio)Enum.Parse(typeof(TNFeInfNFeDetProdDITpIntermedio), tipoIntermedio);

                string tipoViaTransporte = string.Format("Item{0}", importacao.TipoViaTransporte);
                // The transport way also goes through the Item-prefix mapping. Its result decides
                // below whether the AFRMM value is sent.
                Di.tpViaTransp = (TNFeInfNFeDetProdDITpViaTransp)Enum.Parse(typeof(TNFeInfNFeDetProdDITpViaTransp), tipoViaTransporte);

                // UFTerceiroSpecified records whether a third-party UF was given. When it is
                // false, UFTerceiro keeps the enum default and is marked absent.
                if (!string.IsNullOrEmpty(importacao.UFTerceiro))
                {
                    // The flag is set before the value is parsed.
                    Di.UFTerceiroSpecified = true;
                    Di.UFTerceiro = (TUfEmi)Enum.Parse(typeof(TUfEmi), importacao.UFTerceiro);
                }
                else Di.UFTerceiroSpecified = false;

                // The AFRMM value is set only when the transport way is Item1. Every other way
                // leaves vAFRMM null.
                if (Di.tpViaTransp == TNFeInfNFeDetProdDITpViaTransp.Item1)
                    Di.vAFRMM = ValidarCampo.ValidarCampoDecimal(importacao.ValorAFRMM, _decimal2casas, '.');

                // Additions are built per declaration, each with its own sequence.
                Di.adi = CriarTag_TNFeInfNFeDetProdDIAdi(importacao); //Importaçao Adicional

                listaDI.Add(Di);
            }
            // The array keeps the same order as ListaDadosImportacao.
            return listaDI.ToArray();
        }

        /// <summary>
        /// Adições da DI do Item da nota
        /// </summary>
        /// <param name="itemImp"> </param>
        /// <returns></returns>
        private TNFeInfNFeDetProdDIAdi[] CriarTag_TNFeInfNFeDetProdDIAdi(NFeItemImportacao itemImp)
        {
            // An empty addition list yields an empty array, never null.
            List<TNFeInfNFeDetProdDIAdi> listaDIAdi = new List<TNFeInfNFeDetProdDIAdi>();
            // nSeqAdic restarts at 1 for each declaration and counts additions in list order.
            // Three additions get "1", "2" and "3", regardless of NumeroAdicao.
            int SeqAdicao = 0;
            // Reused for each addition in the loop below.
            TNFeInfNFeDetProdDIAdi DiAdi;

            foreach (ImportacaoAdicao imp in itemImp.ListaAdicao)
            {
                // Incremented before use, so the first addition gets 1.
                SeqAdicao += 1;
                DiAdi = new TNFeInfNFeDetProdDIAdi();
                DiAdi.cFabricante = imp.CodFabricanteEstrangeiro;
                // The addition number is copied from the data and is independent of the sequence.
                DiAdi.nAdicao = imp.NumeroAdicao.ToString();
                DiAdi.nDraw = imp.NumeroDrawn;
                DiAdi.nSeqAdic = SeqAdicao.ToString();
                // The discount is set only when positive.
                if (imp.ValorDesconto > 0) DiAdi.vDescDI = ValidarCampo.ValidarCampoDecimal(imp.ValorDesconto, _decimal2casas, '.');
                listaDIAdi.Add(DiAdi);
            }
            // The array keeps the same order as ListaAdicao.
            return listaDIAdi.ToArray();
        }

        /// <summary>
        /// Dados de exportação
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private TNFeInfNFeDetProdDetExport[] CriarTag_TNFeInfNFeDetProdDetExport(NFeItem nfeItem)
        {
            // Returns null when the item has no export data.
            if (nfeItem.ListaDadosExportacao.Count <= 0) return null;
            List<TNFeInfNFeDetProdDetExport> listaExportacao = new List<TNFeInfNFeDetProdDetExport>();
            // Reused for each export record in the loop below.
            TNFeInfNFeDetProdDetExport exportacao;

            foreach (NFeItemExportacao item in nfeItem.ListaDadosExportacao)
            {
                exportacao = new TNFeInfNFeDetProdDetExport();
                exportacao.nDraw = item.NumeroDrawn;
                // Each export entry gets an exportInd sub-group, even when its fields are empty.
                exportacao.exportInd = new TNFeInfNFeDetProdDetExportExportInd();
                // Access key and registration number are copied as given.
                exportacao.exportInd.chNFe = item.ChaveAcesso;
                exportacao.exportInd.nRE = item.NumeroRegistroExp;
                // The exported quantity uses four decimal places.
                exportacao.exportInd.qExport = ValidarCampo.ValidarCampoDecimal(item.QuantidadeExp, _decimal4casas, '.');
                listaExportacao.Add(exportacao);
            }
            // The array keeps the same order as ListaDadosExportacao.
            return listaExportacao.ToArray();
        }

        /// <summary>
        /// Tag de detalhes do imposto
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private TNFeInfNFeDetImposto CriarTag_TNFeInfNFeDetImposto(NFeItem nfeItem)
        {
            // Builds the tax group of one item. PIS and COFINS are set on their own properties,
            // while ICMS, IPI, ISSQN and II go into Items.
            TNFeInfNFeDetImposto imposto = new TNFeInfNFeDetImposto();

            // Items collects ICMS, IPI, ISSQN and II in that order, and any of them may be absent.
            IList<Object> listaDetImpostos = new List<Object>();

            //ICMS do produto
            Object icms = CriarTag_ICMS(nfeItem);
            // ICMS is wrapped only when CriarTag_ICMS recognized the code. An unknown code leaves
            // the item with no ICMS group.
            if (icms != null)
            {
                // The ICMS choice object is wrapped in the ICMS container before being added.
                TNFeInfNFeDetImpostoICMS obj00 = new TNFeInfNFeDetImpostoICMS();
                obj00.Item = icms;
                listaDetImpostos.Add(obj00);
            }

            //IPI do Produto
            if (nfeItem.Prod_IpiCST != -1)
            {
                // The whole IPI group is skipped when Prod_IpiCST is -1.
                TIpi objIpi = new TIpi();

                // An empty enquadramento code defaults to "999".
                objIpi.cEnq = string.IsNullOrEmpty(nfeItem.Prod_IpiCodEnquadra) ? "999" : nfeItem.Prod_IpiCodEnquadra;
                // Empty strings become null, and the producer CNPJ is padded to 14 digits.
                objIpi.clEnq = string.IsNullOrEmpty(nfeItem.Prod_IpiClasseEnquad) ? null : nfeItem.Prod_IpiClasseEnquad;
                objIpi.CNPJProd = string.IsNullOrEmpty(nfeItem.Prod_IpiCNPJProdutor) ? null : nfeItem.Prod_IpiCNPJProdutor.PadLeft(14, '0');
                objIpi.cSelo = string.IsNullOrEmpty(nfeItem.Prod_IpiCodSelo) ? null : nfeItem.Prod_IpiCodSelo;
                objIpi.qSelo = string.IsNullOrEmpty(nfeItem.Prod_IpiQuatSelo) ? null : nfeItem.Prod_IpiQuatSelo;

                // CSTs 0, 49, 50 and 99 get the taxed group; 1 to 4 and 51 to 55 get the non-taxed
                // group. Any other code leaves objIpi.Item null, but the IPI group is still added.
                switch (nfeItem.Prod_IpiCST)
                {
                    case 0:
                    case 49:
                    case 50:
                    case 99:
                        // The taxed group carries the base, rate and value.
                        Object ipiTrib = CriarTag_IPITrib(nfeItem);
                        objIpi.Item = ipiTrib;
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
                        // The non-taxed group carries only the CST.
                        Object ipiInt = CriarTag_IPIINT(nfeItem);
                        objIpi.Item = ipiInt;
                        break;
                }
                // Added whether or not a choice was set.
                listaDetImpostos.Add(objIpi);
            }

            //ISSQN
            if (nfeItem.Prod_Issqn_Valor > 0)
            {
                // ISSQN is included only when its value is positive.
                TNFeInfNFeDetImpostoISSQN issqn = new TNFeInfNFeDetImpostoISSQN();
                // Base and value use two decimal places, the rate four.
                issqn.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Issqn_ValorBC, _decimal2casas, '.');
                // The rate uses four decimal places.
                issqn.vAliq = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Issqn_ValorAliquota, _decimal4casas, '.');
                issqn.vISSQN = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Issqn_Valor, _decimal2casas, '.');
                // The municipality is copied as text.
                issqn.cMunFG = nfeItem.Prod_Issqn_CodMunGerador.ToString();

                string issTempCListServ = string.Format("Item{0}", nfeItem.Prod_Issqn_CodListServ);
                // The service-list code goes through the Item-prefix mapping.
                issqn.cListServ = (TCListServ)Enum.Parse(typeof(TCListServ), issTempCListServ);

                string issTempIndIss = string.Format("Item{0}", nfeItem.Prod_Issqn_IndISS);
                // The ISS indicator goes through the Item-prefix mapping.
                issqn.indISS = (TNFeInfNFeDetImpostoISSQNIndISS)Enum.Parse(typeof(TNFeInfNFeDetImpostoISSQNIndISS), issTempIndIss);

                string issTempIndIncetivo = string.Format("Item{0}", nfeItem.Prod_Issqn_IndIncentivo);
                // The incentive indicator goes through the Item-prefix mapping.
                issqn.indIncentivo = (TNFeInfNFeDetImpostoISSQNIndIncentivo)Enum.Parse(typeof(TNFeInfNFeDetImpostoISSQNIndIncentivo), issTempIndIncetivo);

                // Added after IPI, keeping the group order.
                listaDetImpostos.Add(issqn);
            }

            //II
            if (nfeItem.ListaDadosImportacao.Count > 0)
            {
                // Import tax depends on the presence of import declarations, not on its own value.
                // An imported item therefore carries II even when all four amounts are zero.
                TNFeInfNFeDetImpostoII impII = new TNFeInfNFeDetImpostoII();
                // All four II amounts use two decimal places.
                impII.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IiValorBC, _decimal2casas, '.');
                impII.vDespAdu = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IiValorDespAdu, _decimal2casas, '.');
                impII.vII = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IiValor, _decimal2casas, '.');
                impII.vIOF = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IiValorOperFinanc, _decimal2casas, '.');
                // Added last, after ISSQN.
                listaDetImpostos.Add(impII);
            }

            // The array keeps the order in which the groups were added.
            imposto.Items = listaDetImpostos.ToArray<Object>();

            //Grupo PIS
            imposto.PIS = new TNFeInfNFeDetImpostoPIS();
            // PIS mapping: 1 and 2 give the rate form; 3 gives the quantity form; 4 to 9 give the
            // non-taxed form; 49 to 56, 60 to 67, 70 to 75, 98 and 99 give the other-operations
            // form. Every other code leaves the choice null.
            switch (nfeItem.Prod_PisCst)
            {
                // CST 1 uses the rate form.
                case 1:
                    Object pisAliq = CriarTag_PISAliq(nfeItem);
                    imposto.PIS.Item = pisAliq;
                    break;
                // CST 2 also uses the rate form.
                case 2:
                    Object pisAliq2 = CriarTag_PISAliq(nfeItem);
                    imposto.PIS.Item = pisAliq2;
                    break;
                // CST 3 uses the quantity form.
                case 3:
                    Object pisQtde = CriarTag_PISQtde(nfeItem);
                    imposto.PIS.Item = pisQtde;
                    break;
                // CSTs 4 to 9 use the non-taxed form.
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    Object pisNT = CriarTag_PISNt(nfeItem);
                    imposto.PIS.Item = pisNT;
                    break;
                // CSTs 49 and 50 use the other-operations form.
                case 49:
                case 50:
                    Object pisOutr49 = CriarTag_PISOutr(nfeItem);
                    imposto.PIS.Item = pisOutr49;
                    break;
                case 51:
                    Object pisOutr51 = CriarTag_PISOutr(nfeItem);
                    imposto.PIS.Item = pisOutr51;
                    break;
                case 52:
                    Object pisOutr52 = CriarTag_PISOutr(nfeItem);
                    imposto.PIS.Item = pisOutr52;
                    break;
                case 53:
                    Object pisOutr53 = CriarTag_PISOutr(nfeItem);
                    imposto.PIS.Item = pisOutr53;
                    break;
                case 54:
                    Object pisOutr54 = CriarTag_PISOutr(nfeItem);
                    imposto.PIS.Item = pisOutr54;
                    break;
                case 55:
                    Object pisOutr55 = CriarTag_PISOutr(nfeItem);
                    imposto.PIS.Item = pisOutr55;
                    break;
                case 56:
                    Object pisOutr56 = CriarTag_PISOutr(nfeItem);
                    imposto.PIS.Item = pisOutr56;
                    break;
                // These codes also use the other-operations form.
                case 60:
                case 61:
                case 62:
                case 63:
                case 64:
                case 65:
                case 66:
                case 67:
                case 70:
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 98:
                case 99:
                    Object pisOutr = CriarTag_PISOutr(nfeItem);
                    imposto.PIS.Item = pisOutr;
                    break;
                // Any unlisted PIS code leaves the choice null.
                default:
                    // The null is assigned explicitly on this path.
                    Object vazio = null;
                    imposto.PIS.Item = vazio;
                    break;
            }

            //Grupo COFINS;
            imposto.COFINS = new TNFeInfNFeDetImpostoCOFINS();
            // COFINS follows the same mapping as PIS, including CST 3 for the quantity builder.
            // Codes 57, 58, 59, 68 and 69, and any other unlisted code, leave COFINS.Item unset.
            switch (nfeItem.Prod_CofinsCst)
            {
                // CST 1 uses the rate form.
                case 1:
                    Object cofAliq = CriarTag_COFINSAliq(nfeItem);
                    imposto.COFINS.Item = cofAliq;
                    break;
                // CST 2 also uses the rate form.
                case 2:
                    Object cofAliq2 = CriarTag_COFINSAliq(nfeItem);
                    imposto.COFINS.Item = cofAliq2;
                    break;
                // CST 3 uses the quantity builder.
                case 3:
                    Object cofQtve = CriarTag_COFINSQtde(nfeItem);
                    imposto.COFINS.Item = cofQtve;
                    break;
                // CSTs 4 to 9 use the non-taxed form.
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    Object cofNT = CriarTag_COFINSNT(nfeItem);
                    imposto.COFINS.Item = cofNT;
                    break;
                // CSTs 49 and 50 use the other-operations form.
                case 49:
                case 50:
                    Object cofOther = CriarTag_COFINSOutr(nfeItem);
                    imposto.COFINS.Item = cofOther;
                    break;
                case 51:
                    Object cofOther2 = CriarTag_COFINSOutr(nfeItem);
                    imposto.COFINS.Item = cofOther2;
                    break;
                case 52:
                    Object cofOther3 = CriarTag_COFINSOutr(nfeItem);
                    imposto.COFINS.Item = cofOther3;
                    break;
                case 53:
                    Object cofOther4 = CriarTag_COFINSOutr(nfeItem);
                    imposto.COFINS.Item = cofOther4;
                    break;
                case 54:
                    Object cofOther5 = CriarTag_COFINSOutr(nfeItem);
                    imposto.COFINS.Item = cofOther5;
                    break;
                case 55:
                    Object cofOther6 = CriarTag_COFINSOutr(nfeItem);
                    imposto.COFINS.Item = cofOther6;
                    break;
                case 56:
                    Object cofOther7 = CriarTag_COFINSOutr(nfeItem);
                    imposto.COFINS.Item = cofOther7;
                    break;
                // These codes also use the other-operations form.
                case 60:
                case 61:
                case 62:
                case 63:
                case 64:
                case 65:
                case 66:
                case 67:
                case 70:
                case 71:
                case 72:
                case 73:
                case 74:
                case 75:
                case 98:
                case 99:
                    Object cofOutr = CriarTag_COFINSOutr(nfeItem);
                    imposto.COFINS.Item = cofOutr;
                    break;
                // These cases break without setting anything, the same outcome as an unlisted
                // code.
                case 57:
                    break;
                case 58:
                    break;
                case 59:
                    break;
                case 68:
                    break;
                case 69:
                    break;
            }
            // The returned group always has a PIS and a COFINS object, though either choice may be
            // null.
            return imposto;
        }

        /// <summary>
        /// Tag ICMS
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_ICMS(NFeItem nfeItem)
        {
            // The numeric code is padded on the right, so a single digit becomes a tens code: 0
            // gives "00", 4 gives "40", 6 gives "60". Values such as 41, 51, 101 or 900 pass
            // unchanged.
            string cst = ((int)nfeItem.Prod_IcmsCst).ToString().PadRight(2, '0');
            // These holders are reused across the cases below.
            string itemOrig = string.Empty; //cst da origem
            string itemModBC = string.Empty; //cst da mod
            string Item = string.Empty;
            string itemMotDESICMS = string.Empty;

            // Codes 00 to 90 and CSOSN codes 101 to 900 share one switch. Each case builds its own
            // schema type and returns at once.
            switch (cst)
            {
                // Code 00 fills base, value, base mode and rate, all required.
                case "00":
                    TNFeInfNFeDetImpostoICMSICMS00 obj00 = new TNFeInfNFeDetImpostoICMSICMS00();
                    // Origin 0 becomes "Item0".
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig); //cst da origem
                    // Throws ArgumentException when the origin has no Torig member.
                    obj00.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj00.CST = TNFeInfNFeDetImpostoICMSICMS00CST.Item00;
                    obj00.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBC, _decimal2casas, '.');
                    obj00.vICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValor, _decimal2casas, '.');

                    // Base mode 3 becomes "Item3".
                    itemModBC = string.Format("Item{0}", nfeItem.Prod_IcmsModBaseCalculo); //cst da mod
                    obj00.modBC = (TNFeInfNFeDetImpostoICMSICMS00ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS00ModBC), itemModBC);
                    obj00.pICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliquota, _decimal2casas, '.');
                    return obj00;
                // Code 10 adds the ST block to the 00 fields.
                case "10":
                    TNFeInfNFeDetImpostoICMSICMS10 obj10 = new TNFeInfNFeDetImpostoICMSICMS10();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj10.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj10.CST = TNFeInfNFeDetImpostoICMSICMS10CST.Item10;
                    obj10.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBC, _decimal2casas, '.');
                    obj10.vICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValor, _decimal2casas, '.');
                    itemModBC = string.Format("Item{0}", nfeItem.Prod_IcmsModBaseCalculo);
                    obj10.modBC = (TNFeInfNFeDetImpostoICMSICMS10ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS10ModBC), itemModBC);
                    Item = string.Format("Item{0}", nfeItem.Prod_IcmsModBCST);
                    // The ST base mode uses its own enum.
                    obj10.modBCST = (TNFeInfNFeDetImpostoICMSICMS10ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS10ModBCST), Item);
                    obj10.pICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliquota, _decimal2casas, '.');
                    obj10.vBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCST, _decimal2casas, '.');
                    obj10.pICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercAliquotaST, _decimal2casas, '.');
                    obj10.vICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorST, _decimal2casas, '.');
                    // The ST base reduction is sent only when positive.
                    if (nfeItem.Prod_IcmsPercRedBCST > 0) obj10.pRedBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercRedBCST, _decimal2casas, '.');
                    return obj10;
                // Code 20 adds the base reduction.
                case "20":
                    TNFeInfNFeDetImpostoICMSICMS20 obj20 = new TNFeInfNFeDetImpostoICMSICMS20();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj20.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj20.CST = TNFeInfNFeDetImpostoICMSICMS20CST.Item20;
                    obj20.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBC, _decimal2casas, '.');
                    obj20.vICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValor, _decimal2casas, '.');
                    obj20.pICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliquota, _decimal2casas, '.');
                    obj20.pRedBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercReducaoBC, _decimal2casas, '.');
                    itemModBC = string.Format("Item{0}", nfeItem.Prod_IcmsModBaseCalculo);
                    obj20.modBC = (TNFeInfNFeDetImpostoICMSICMS20ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS20ModBC), itemModBC);
                    // Desoneration value and reason are set together, and only when the value is
                    // positive.
                    if (nfeItem.Prod_IcmsValorDes > 0)
                    {
                        obj20.vICMSDeson = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorDes, _decimal2casas, '.');
                        itemMotDESICMS = string.Format("Item{0}", nfeItem.Prod_IcmsMotDes);
                        obj20.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS20MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS20MotDesICMS), itemMotDESICMS);
                    }
                    return obj20;
                // Code 30 carries only ST fields and desoneration.
                case "30":
                    TNFeInfNFeDetImpostoICMSICMS30 obj30 = new TNFeInfNFeDetImpostoICMSICMS30();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj30.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj30.CST = TNFeInfNFeDetImpostoICMSICMS30CST.Item30;
                    obj30.vBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCST, _decimal2casas, '.');
                    obj30.vICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorST, _decimal2casas, '.');
                    Item = string.Format("Item{0}", nfeItem.Prod_IcmsModBCST);
                    obj30.modBCST = (TNFeInfNFeDetImpostoICMSICMS30ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS30ModBCST), Item);
                    obj30.pICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercAliquotaST, _decimal2casas, '.');
                    // MVA and ST reduction are sent only when positive.
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0) obj30.pMVAST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercMargValAdST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercRedBCST > 0) obj30.pRedBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercRedBCST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsValorDes > 0)
                    {
                        obj30.vICMSDeson = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorDes, _decimal2casas, '.');
                        itemMotDESICMS = string.Format("Item{0}", nfeItem.Prod_IcmsMotDes);
                        obj30.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS30MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS30MotDesICMS), itemMotDESICMS);
                    }
                    return obj30;
                // Code 40 carries only origin, CST and optional desoneration.
                case "40":
                    TNFeInfNFeDetImpostoICMSICMS40 obj40 = new TNFeInfNFeDetImpostoICMSICMS40();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj40.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj40.CST = TNFeInfNFeDetImpostoICMSICMS40CST.Item40;
                    // Desoneration value and reason are set together, and only when the value is
                    // positive.
                    if (nfeItem.Prod_IcmsValorDes > 0)
                    {
                        obj40.vICMSDeson = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorDes, _decimal2casas, '.');
                        itemMotDESICMS = string.Format("Item{0}", nfeItem.Prod_IcmsMotDes);
                        obj40.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS40MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS40MotDesICMS), itemMotDESICMS);
                    }
                    return obj40;
                // Codes 41 and 50 reuse the ICMS40 type and differ only in the CST member.
                case "41":
                    TNFeInfNFeDetImpostoICMSICMS40 obj40_41 = new TNFeInfNFeDetImpostoICMSICMS40();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj40_41.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj40_41.CST = TNFeInfNFeDetImpostoICMSICMS40CST.Item41;
                    if (nfeItem.Prod_IcmsValorDes > 0)
                    {
                        obj40_41.vICMSDeson = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorDes, _decimal2casas, '.');
                        itemMotDESICMS = string.Format("Item{0}", nfeItem.Prod_IcmsMotDes);
                        obj40_41.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS40MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS40MotDesICMS), itemMotDESICMS);
                    }
                    return obj40_41;
                // Code 50 uses the same ICMS40 type with CST Item50.
                case "50":
                    TNFeInfNFeDetImpostoICMSICMS40 obj40_50 = new TNFeInfNFeDetImpostoICMSICMS40();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj40_50.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj40_50.CST = TNFeInfNFeDetImpostoICMSICMS40CST.Item50;
                    if (nfeItem.Prod_IcmsValorDes > 0)
                    {
                        obj40_50.vICMSDeson = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorDes, _decimal2casas, '.');
                        itemMotDESICMS = string.Format("Item{0}", nfeItem.Prod_IcmsMotDes);
                        obj40_50.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS40MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS40MotDesICMS), itemMotDESICMS);
                    }
                    return obj40_50;
                // Code 51 makes every amount optional, each sent only when positive. vICMSOp and
                // vICMS both come from Prod_IcmsValor.
                case "51":
                    TNFeInfNFeDetImpostoICMSICMS51 objICMS = new TNFeInfNFeDetImpostoICMSICMS51();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMS.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    objICMS.CST = TNFeInfNFeDetImpostoICMSICMS51CST.Item51;
                    itemModBC = string.Format("Item{0}", nfeItem.Prod_IcmsModBaseCalculo);
                    objICMS.modBC = (TNFeInfNFeDetImpostoICMSICMS51ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS51ModBC), itemModBC);
                    if (nfeItem.Prod_IcmsPercReducaoBC > 0) objICMS.pRedBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercReducaoBC, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsValorBC > 0) objICMS.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBC, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsAliquota > 0) objICMS.pICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliquota, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsValor > 0) objICMS.vICMSOp = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValor, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercDif > 0) objICMS.pDif = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercDif, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsDif > 0) objICMS.vICMSDif = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsDif, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsValor > 0) objICMS.vICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValor, _decimal2casas, '.');
                    return objICMS;
                // Code 60 carries the ST base and value retained earlier.
                case "60":
                    TNFeInfNFeDetImpostoICMSICMS60 obj60 = new TNFeInfNFeDetImpostoICMSICMS60();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj60.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj60.CST = TNFeInfNFeDetImpostoICMSICMS60CST.Item60;
                    obj60.vBCSTRet = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCRetST, _decimal2casas, '.');
                    obj60.vICMSSTRet = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorRetST, _decimal2casas, '.');
                    return obj60;
                // Code 70 combines base reduction, own ICMS and ST.
                case "70":
                    TNFeInfNFeDetImpostoICMSICMS70 obj70 = new TNFeInfNFeDetImpostoICMSICMS70();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj70.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj70.CST = TNFeInfNFeDetImpostoICMSICMS70CST.Item70;
                    obj70.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBC, _decimal2casas, '.');
                    obj70.vICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValor, _decimal2casas, '.');
                    itemModBC = string.Format("Item{0}", nfeItem.Prod_IcmsModBaseCalculo);
                    obj70.modBC = (TNFeInfNFeDetImpostoICMSICMS70ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS70ModBC), itemModBC);
                    Item = string.Format("Item{0}", nfeItem.Prod_IcmsModBCST);
                    obj70.modBCST = (TNFeInfNFeDetImpostoICMSICMS70ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS70ModBCST), Item);
                    obj70.pICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliquota, _decimal2casas, '.');
                    obj70.pICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercAliquotaST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0) obj70.pMVAST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercMargValAdST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercRedBCST > 0) obj70.pRedBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercRedBCST, _decimal2casas, '.');
                    // Unlike the MVA and the ST reduction, the base reduction here is sent even
                    // when zero.
                    obj70.pRedBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercReducaoBC, _decimal2casas, '.');
                    obj70.vBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCST, _decimal2casas, '.');
                    obj70.vICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsValorDes > 0)
                    {
                        obj70.vICMSDeson = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorDes, _decimal2casas, '.');
                        itemMotDESICMS = string.Format("Item{0}", nfeItem.Prod_IcmsMotDes);
                        obj70.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS70MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS70MotDesICMS), itemMotDESICMS);
                    }
                    return obj70;
                // Code 90 fills the full set of own and ST fields.
                case "90":
                    TNFeInfNFeDetImpostoICMSICMS90 obj90 = new TNFeInfNFeDetImpostoICMSICMS90();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    obj90.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    obj90.CST = TNFeInfNFeDetImpostoICMSICMS90CST.Item90;
                    obj90.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBC, _decimal2casas, '.');
                    obj90.vICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValor, _decimal2casas, '.');
                    itemModBC = string.Format("Item{0}", nfeItem.Prod_IcmsModBaseCalculo);
                    obj90.modBC = (TNFeInfNFeDetImpostoICMSICMS90ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS90ModBC), itemModBC);
                    Item = string.Format("Item{0}", nfeItem.Prod_IcmsModBCST);
                    obj90.modBCST = (TNFeInfNFeDetImpostoICMSICMS90ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS90ModBCST), Item);
                    obj90.pICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliquota, _decimal2casas, '.');
                    obj90.pICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercAliquotaST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0) obj90.pMVAST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercMargValAdST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercRedBCST > 0) obj90.pRedBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercRedBCST, _decimal2casas, '.');
                    // Here the base reduction is sent only when positive.
                    if (nfeItem.Prod_IcmsPercReducaoBC > 0) obj90.pRedBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercReducaoBC, _decimal2casas, '.');
                    obj90.vBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCST, _decimal2casas, '.');
                    obj90.vICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsValorDes > 0)
                    {
                        obj90.vICMSDeson = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorDes, _decimal2casas, '.');
                        itemMotDESICMS = string.Format("Item{0}", nfeItem.Prod_IcmsMotDes);
                        obj90.motDesICMS = (TNFeInfNFeDetImpostoICMSICMS90MotDesICMS)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMS90MotDesICMS), itemMotDESICMS);
                    }
                    return obj90;
                // CSOSN 101 carries the credit rate and credit value.
                case "101":
                    TNFeInfNFeDetImpostoICMSICMSSN101 objICMSSN101 = new TNFeInfNFeDetImpostoICMSICMSSN101();
                    objICMSSN101.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN101CSOSN.Item101;
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN101.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    objICMSSN101.pCredSN = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliqCredSN, _decimal2casas, '.');
                    objICMSSN101.vCredICMSSN = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorCredSN, _decimal2casas, '.');
                    return objICMSSN101;
                // CSOSN 102, 103, 300 and 400 share the ICMSSN102 type and differ only in the
                // CSOSN member.
                case "102":
                    TNFeInfNFeDetImpostoICMSICMSSN102 objICMSSN102 = new TNFeInfNFeDetImpostoICMSICMSSN102();
                    objICMSSN102.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN102CSOSN.Item102;
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN102.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    return objICMSSN102;
                // CSOSN 103 reuses the ICMSSN102 type.
                case "103":
                    TNFeInfNFeDetImpostoICMSICMSSN102 objICMSSN103 = new TNFeInfNFeDetImpostoICMSICMSSN102();
                    objICMSSN103.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN102CSOSN.Item103;
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN103.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    return objICMSSN103;
                // CSOSN 201 combines credit and ST fields.
                case "201":
                    TNFeInfNFeDetImpostoICMSICMSSN201 objICMSSN201 = new TNFeInfNFeDetImpostoICMSICMSSN201();
                    objICMSSN201.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN201CSOSN.Item201;
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN201.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    objICMSSN201.pCredSN = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliqCredSN, _decimal2casas, '.');
                    Item = string.Format("Item{0}", nfeItem.Prod_IcmsModBCST);
                    objICMSSN201.modBCST = (TNFeInfNFeDetImpostoICMSICMSSN201ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN201ModBCST), Item);
                    objICMSSN201.pICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercAliquotaST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0) objICMSSN201.pMVAST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercMargValAdST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercRedBCST > 0) objICMSSN201.pRedBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercRedBCST, _decimal2casas, '.');
                    objICMSSN201.vBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCST, _decimal2casas, '.');
                    objICMSSN201.vICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorST, _decimal2casas, '.');
                    objICMSSN201.vCredICMSSN = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorCredSN, _decimal2casas, '.');
                    return objICMSSN201;
                // CSOSN 202 and 203 share the ICMSSN202 type.
                case "202":
                    TNFeInfNFeDetImpostoICMSICMSSN202 objICMSSN202 = new TNFeInfNFeDetImpostoICMSICMSSN202();
                    objICMSSN202.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN202CSOSN.Item202;
                    Item = string.Format("Item{0}", nfeItem.Prod_IcmsModBCST);
                    objICMSSN202.modBCST = (TNFeInfNFeDetImpostoICMSICMSSN202ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN202ModBCST), Item);
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN202.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    objICMSSN202.pICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercAliquotaST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0) objICMSSN202.pMVAST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercMargValAdST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercRedBCST > 0) objICMSSN202.pRedBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercRedBCST, _decimal2casas, '.');
                    objICMSSN202.vBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCST, _decimal2casas, '.');
                    objICMSSN202.vICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorST, _decimal2casas, '.');
                    return objICMSSN202;
                // CSOSN 203 reuses the ICMSSN202 type.
                case "203":
                    TNFeInfNFeDetImpostoICMSICMSSN202 objICMSSN203 = new TNFeInfNFeDetImpostoICMSICMSSN202();
                    objICMSSN203.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN202CSOSN.Item203;
                    Item = string.Format("Item{0}", nfeItem.Prod_IcmsModBCST);
                    objICMSSN203.modBCST = (TNFeInfNFeDetImpostoICMSICMSSN202ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN202ModBCST), Item);
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN203.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    objICMSSN203.pICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercAliquotaST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0) objICMSSN203.pMVAST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercMargValAdST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercRedBCST > 0) objICMSSN203.pRedBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercRedBCST, _decimal2casas, '.');
                    objICMSSN203.vBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCST, _decimal2casas, '.');
                    objICMSSN203.vICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorST, _decimal2casas, '.');
                    return objICMSSN203;

                // CSOSN 300 reuses the ICMSSN102 type.
                case "300":
                    TNFeInfNFeDetImpostoICMSICMSSN102 objICMSSN300 = new TNFeInfNFeDetImpostoICMSICMSSN102();
                    objICMSSN300.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN102CSOSN.Item300;
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN300.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    return objICMSSN300;
                // CSOSN 400 reuses the ICMSSN102 type.
                case "400":
                    TNFeInfNFeDetImpostoICMSICMSSN102 objICMSSN400 = new TNFeInfNFeDetImpostoICMSICMSSN102();
                    objICMSSN400.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN102CSOSN.Item400;
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN400.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    return objICMSSN400;
                // CSOSN 500 carries the retained ST values.
                case "500":
                    TNFeInfNFeDetImpostoICMSICMSSN500 objICMSSN500 = new TNFeInfNFeDetImpostoICMSICMSSN500();
                    itemOrig = string.Format("Item{0}", nfeItem.Prod_IcmsOrig);
                    objICMSSN500.orig = (Torig)Enum.Parse(typeof(Torig), itemOrig);
                    objICMSSN500.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN500CSOSN.Item500;
                    objICMSSN500.vBCSTRet = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCRetST, _decimal2casas, '.');
                    objICMSSN500.vICMSSTRet = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorRetST, _decimal2casas, '.');
                    return objICMSSN500;
                // CSOSN 900 fills own, ST and credit fields together.
                case "900":
                    TNFeInfNFeDetImpostoICMSICMSSN900 objICMSSN900 = new TNFeInfNFeDetImpostoICMSICMSSN900();
                    objICMSSN900.CSOSN = TNFeInfNFeDetImpostoICMSICMSSN900CSOSN.Item900;
                    objICMSSN900.orig = (Torig)Enum.Parse(typeof(Torig), string.Format("Item{0}", nfeItem.Prod_IcmsOrig));
                    itemModBC = string.Format("Item{0}", nfeItem.Prod_IcmsModBaseCalculo);
                    objICMSSN900.modBC = (TNFeInfNFeDetImpostoICMSICMSSN900ModBC)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN900ModBC), itemModBC);
                    objICMSSN900.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBC, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercReducaoBC > 0) objICMSSN900.pRedBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercReducaoBC, _decimal2casas, '.');
                    objICMSSN900.pICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliquota, _decimal2casas, '.');
                    objICMSSN900.vICMS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValor, _decimal2casas, '.');
                    Item = string.Format("Item{0}", nfeItem.Prod_IcmsModBCST);
                    objICMSSN900.modBCST = (TNFeInfNFeDetImpostoICMSICMSSN900ModBCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoICMSICMSSN900ModBCST), Item);
                    if (nfeItem.Prod_IcmsPercMargValAdST > 0) objICMSSN900.pMVAST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercMargValAdST, _decimal2casas, '.');
                    if (nfeItem.Prod_IcmsPercRedBCST > 0) objICMSSN900.pRedBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercRedBCST, _decimal2casas, '.');
                    objICMSSN900.pICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsPercAliquotaST, _decimal2casas, '.');
                    objICMSSN900.vBCST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorBCST, _decimal2casas, '.');
                    objICMSSN900.vICMSST = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorST, _decimal2casas, '.');
                    objICMSSN900.pCredSN = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsAliqCredSN, _decimal2casas, '.');
                    objICMSSN900.vCredICMSSN = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IcmsValorCredSN, _decimal2casas, '.');
                    return objICMSSN900;
            }
            // An unmatched code returns null, which the tax builder treats as no ICMS group.
            return null;
        }

        /// <summary>
        /// Criar Tag IPI Tributado
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_IPITrib(NFeItem nfeItem)
        {
            // Builds the taxed IPI group in its rate form.
            TIpiIPITrib ipiTrib = new TIpiIPITrib();
            // Only 0, 49, 50 and 99 reach this method, so right-padding turns 0 into "Item00" and
            // leaves the others as they are.
            string tempCST = string.Format("Item{0}", nfeItem.Prod_IpiCST.ToString().PadRight(2, '0'));
            ipiTrib.CST = (TIpiIPITribCST)Enum.Parse(typeof(TIpiIPITribCST), tempCST);
            // The IPI value uses two decimal places.
            ipiTrib.vIPI = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IpiValor, _decimal2casas, '.');

            IList<string> listaIpi = new List<string>();
            IList<ItemsChoiceType> listaChoice = new List<ItemsChoiceType>();

            // Items and ItemsElementName are parallel arrays: entry 0 is vBC and entry 1 is pIPI.
            // Both arrays must keep the same length and order.
            listaIpi.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IpiValorBC, _decimal2casas, '.'));
            listaChoice.Add(ItemsChoiceType.vBC);
            listaIpi.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_IpiAliquota, _decimal2casas, '.'));
            listaChoice.Add(ItemsChoiceType.pIPI);

            // The two arrays are assigned together so their indexes stay aligned.
            ipiTrib.Items = listaIpi.ToArray<string>();
            ipiTrib.ItemsElementName = listaChoice.ToArray();

            return ipiTrib;
        }

        /// <summary>
        /// Criar Tag IPI Integral
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_IPIINT(NFeItem nfeItem)
        {
            // Builds the non-taxed IPI group, which carries only the CST.
            TIpiIPINT ipiInt = new TIpiIPINT();
            // Left-padding turns 1 into "Item01", while 51 to 55 stay as they are.
            string tempCST = string.Format("Item{0}", nfeItem.Prod_IpiCST.ToString().PadLeft(2, '0'));
            ipiInt.CST = (TIpiIPINTCST)Enum.Parse(typeof(TIpiIPINTCST), tempCST);
            return ipiInt;
        }

        /// <summary>
        /// Criar Tag PIS Alíquota
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_PISAliq(NFeItem nfeItem)
        {
            TNFeInfNFeDetImpostoPISPISAliq obj = new TNFeInfNFeDetImpostoPISPISAliq();
            // Serves CSTs 1 and 2, which become "Item01" and "Item02".
            string tempCST = string.Format("Item{0}", nfeItem.Prod_PisCst.ToString().PadLeft(2, '0'));
            obj.CST = (TNFeInfNFeDetImpostoPISPISAliqCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoPISPISAliqCST), tempCST);
            // Base, rate and value all use two decimal places.
            obj.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisAliq_ValorBC, _decimal2casas, '.');
            obj.pPIS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisAliq_PercAliquota, _decimal2casas, '.');
            obj.vPIS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Pis_Valor, _decimal2casas, '.');
            return obj;
        }

        /// <summary>
        /// Criar Tag PIS Quantidade
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_PISQtde(NFeItem nfeItem)
        {
            // Builds the quantity form of PIS, used for CST 3.
            TNFeInfNFeDetImpostoPISPISQtde obj = new TNFeInfNFeDetImpostoPISPISQtde();
            // CST 3 becomes "Item03".
            string tempCST = string.Format("Item{0}", nfeItem.Prod_PisCst.ToString().PadLeft(2, '0'));
            obj.CST = (TNFeInfNFeDetImpostoPISPISQtdeCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoPISPISQtdeCST), tempCST);
            // The quantity and the per-unit rate both use two decimal places.
            obj.qBCProd = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisQ_QuantBCProd, _decimal2casas, '.');
            obj.vAliqProd = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisQ_ValorAliquota, _decimal2casas, '.');
            obj.vPIS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Pis_Valor, _decimal2casas, '.');
            return obj;
        }

        /// <summary>
        /// Criar Tag PIS Não Tributado
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_PISNt(NFeItem nfeItem)
        {
            // Builds the non-taxed PIS group, which carries only the CST.
            TNFeInfNFeDetImpostoPISPISNT obj = new TNFeInfNFeDetImpostoPISPISNT();
            // CSTs 4 to 9 become "Item04" to "Item09".
            string tempCST = string.Format("Item{0}", nfeItem.Prod_PisCst.ToString().PadLeft(2, '0'));
            obj.CST = (TNFeInfNFeDetImpostoPISPISNTCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoPISPISNTCST), tempCST);
            return obj;
        }

        /// <summary>
        /// Criar Tag PIS Outras Operações
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_PISOutr(NFeItem nfeItem)
        {
            // Builds the other-operations PIS group in its base-and-rate form.
            TNFeInfNFeDetImpostoPISPISOutr obj = new TNFeInfNFeDetImpostoPISPISOutr();
            string tempCST = string.Format("Item{0}", nfeItem.Prod_PisCst.ToString().PadLeft(2, '0'));
            // Codes such as 49 or 99 need no padding.
            obj.CST = (TNFeInfNFeDetImpostoPISPISOutrCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoPISPISOutrCST), tempCST);


            // Parallel arrays, vBC first and pPIS second. The quantity alternative of this choice
            // is not built here.
            IList<string> pisOut = new List<string>();
            IList<ItemsChoiceType1> pisItem = new List<ItemsChoiceType1>();
            pisOut.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisOut_ValorBC, _decimal2casas, '.'));
            pisItem.Add(ItemsChoiceType1.vBC);
            pisOut.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisOut_PercAliquota, _decimal2casas, '.'));
            pisItem.Add(ItemsChoiceType1.pPIS);
            // vPIS is a separate property outside the choice arrays.
            obj.vPIS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Pis_Valor, _decimal2casas, '.');

            // The two arrays are assigned together so their indexes stay aligned.
            obj.Items = pisOut.ToArray<string>();
            obj.ItemsElementName = pisItem.ToArray();

            return obj;
        }

        /// <summary>
        /// Criar Tag PIS Substituição Tributária
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_PISST(NFeItem nfeItem)
        {
            // Builds a PIS ST group from the PisST fields. It has no CST and uses the same
            // parallel-array pattern, vBC then pPIS.
            TNFeInfNFeDetImpostoPISST obj = new TNFeInfNFeDetImpostoPISST();
            IList<string> pisST = new List<string>();
            IList<ItemsChoiceType2> pisItemST = new List<ItemsChoiceType2>();
            pisST.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisST_ValorBC, _decimal2casas, '.'));
            pisItemST.Add(ItemsChoiceType2.vBC);
            pisST.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisST_PercAliquota, _decimal2casas, '.'));
            pisItemST.Add(ItemsChoiceType2.pPIS);
            obj.vPIS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_PisST_Valor, _decimal2casas, '.');

            // The two arrays are assigned together so their indexes stay aligned.
            obj.Items = pisST.ToArray<string>();
            obj.ItemsElementName = pisItemST.ToArray();

            return obj;
        }

        /// <summary>
        /// Criar Tag COFINS Alíquota
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_COFINSAliq(NFeItem nfeItem)
        {
            // Builds the rate form of COFINS, used for CSTs 1 and 2.
            TNFeInfNFeDetImpostoCOFINSCOFINSAliq obj = new TNFeInfNFeDetImpostoCOFINSCOFINSAliq();
            // CSTs 1 and 2 become "Item01" and "Item02".
            string tempCST = string.Format("Item{0}", nfeItem.Prod_CofinsCst.ToString().PadLeft(2, '0'));
            obj.CST = (TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST), tempCST);
            // Base, rate and value all use two decimal places.
            obj.vBC = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsAliq_ValorBC, _decimal2casas, '.');
            obj.pCOFINS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsAliq_PercAliquota, _decimal2casas, '.');
            obj.vCOFINS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Cofins_Valor, _decimal2casas, '.');
            return obj;
        }

        /// <summary>
        /// Criar Tag COFINS Quantidade
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_COFINSQtde(NFeItem nfeItem)
        {
            // Builds the quantity form of COFINS, used for CST 3.
            TNFeInfNFeDetImpostoCOFINSCOFINSOutr obj = new TNFeInfNFeDetImpostoCOFINSCOFINSOutr();
            // CST 3 becomes "Item03" and is parsed against the Outr CST enum, because that is the
            // type built here.
            string tempCST = string.Format("Item{0}", nfeItem.Prod_CofinsCst.ToString().PadLeft(2, '0'));
            obj.CST = (TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST), tempCST);

            IList<string> cofOut = new List<string>();
            IList<ItemsChoiceType3> cofItem = new List<ItemsChoiceType3>();
            // The quantity variant reuses the Outr type, pairing qBCProd with vAliqProd.
            cofOut.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsQ_QuantBCProd, _decimal2casas, '.'));
            cofItem.Add(ItemsChoiceType3.qBCProd);
            cofOut.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsQ_ValorAliProd, _decimal2casas, '.'));
            cofItem.Add(ItemsChoiceType3.vAliqProd);
            // vCOFINS is a separate property outside the choice arrays.
            obj.vCOFINS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Cofins_Valor, _decimal2casas, '.');

            // The two arrays are assigned together so their indexes stay aligned.
            obj.Items = cofOut.ToArray<string>();
            obj.ItemsElementName = cofItem.ToArray();

            return obj;
        }

        /// <summary>
        /// Criar Tag COFINS Não Tributado
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_COFINSNT(NFeItem nfeItem)
        {
            // Builds the non-taxed COFINS group, which carries only the CST.
            TNFeInfNFeDetImpostoCOFINSCOFINSNT obj = new TNFeInfNFeDetImpostoCOFINSCOFINSNT();
            // CSTs 4 to 9 become "Item04" to "Item09".
            string tempCST = string.Format("Item{0}", nfeItem.Prod_CofinsCst.ToString().PadLeft(2, '0'));
            obj.CST = (TNFeInfNFeDetImpostoCOFINSCOFINSNTCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNTCST), tempCST);
            return obj;
        }

        /// <summary>
        /// Criar Tag COFINS Outras Operações
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_COFINSOutr(NFeItem nfeItem)
        {
            // Builds the other-operations COFINS group in its base-and-rate form.
            TNFeInfNFeDetImpostoCOFINSCOFINSOutr obj = new TNFeInfNFeDetImpostoCOFINSCOFINSOutr();
            string tempCST = string.Format("Item{0}", nfeItem.Prod_CofinsCst.ToString().PadLeft(2, '0'));
            obj.CST = (TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST)Enum.Parse(typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST), tempCST);

            // Parallel arrays, vBC first and pCOFINS second.
            IList<string> cofOut = new List<string>();
            IList<ItemsChoiceType3> cofOutItem = new List<ItemsChoiceType3>();
            cofOut.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsOut_ValorBC, _decimal2casas, '.'));
            cofOutItem.Add(ItemsChoiceType3.vBC);
            cofOut.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsOut_PercAliq, _decimal2casas, '.'));
            cofOutItem.Add(ItemsChoiceType3.pCOFINS);
            // vCOFINS is a separate property outside the choice arrays.
            obj.vCOFINS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_Cofins_Valor, _decimal2casas, '.');

            // The two arrays are assigned together so their indexes stay aligned.
            obj.Items = cofOut.ToArray<string>();
            obj.ItemsElementName = cofOutItem.ToArray();

            return obj;
        }

        /// <summary>
        /// Criar Tag COFINS Substituição Tributária
        /// </summary>
        /// <param name="nfeItem"></param>
        /// <returns></returns>
        private object CriarTag_COFINSST(NFeItem nfeItem)
        {
            // Builds a COFINS ST group from the CofinsST fields. It has no CST and lists vBC then
            // pCOFINS.
            TNFeInfNFeDetImpostoCOFINSST obj = new TNFeInfNFeDetImpostoCOFINSST();
            IList<string> pisST = new List<string>();
            IList<ItemsChoiceType4> pisItem = new List<ItemsChoiceType4>();
            pisST.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsST_ValorBC, _decimal2casas, '.'));
            pisItem.Add(ItemsChoiceType4.vBC);
            pisST.Add(ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsST_PercAliquota, _decimal2casas, '.'));
            pisItem.Add(ItemsChoiceType4.pCOFINS);
            obj.vCOFINS = ValidarCampo.ValidarCampoDecimal(nfeItem.Prod_CofinsST_Valor, _decimal2casas, '.');

            // The two arrays are assigned together so their indexes stay aligned.
            obj.Items = pisST.ToArray<string>();
            obj.ItemsElementName = pisItem.ToArray();

            return obj;
        }

        /// <summary>
        /// Totais da NFe
        /// </summary>
        /// <param name="entNfe"></param>
        /// <returns></returns>
        private TNFeInfNFeTotal CriarTag_TNFeInfNFeTotal(NFe entNfe)
        {
            // Builds the totals group.
            TNFeInfNFeTotal total = new TNFeInfNFeTotal();
            // ICMSTot is always present, and every value is formatted even when zero. The amounts
            // are taken from the entity's totals, not summed from the items built above.
            TNFeInfNFeTotalICMSTot tot = new TNFeInfNFeTotalICMSTot();
            total.ICMSTot = tot;
            tot.vBC = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalBaseCalculo, _decimal2casas, '.');
            tot.vICMS = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotal, _decimal2casas, '.');
            tot.vBCST = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorBCST, _decimal2casas, '.');
            tot.vST = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalST, _decimal2casas, '.');
            tot.vICMSDeson = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalDesonerado, _decimal2casas, '.');
            tot.vProd = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalProdServicos, _decimal2casas, '.');
            tot.vFrete = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalFrete, _decimal2casas, '.');
            tot.vSeg = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalSeguro, _decimal2casas, '.');
            tot.vDesc = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalDesconto, _decimal2casas, '.');
            tot.vII = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalImpostoImportacao, _decimal2casas, '.');
            tot.vIPI = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalIPI, _decimal2casas, '.');
            tot.vPIS = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalPIS, _decimal2casas, '.');
            tot.vCOFINS = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalCOFINS, _decimal2casas, '.');
            tot.vOutro = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorTotalOutro, _decimal2casas, '.');
            // The note total comes from Icms_ValorNF as given.
            tot.vNF = ValidarCampo.ValidarCampoDecimal(entNfe.Icms_ValorNF, _decimal2casas, '.');

            //ISSQN Total
            if (entNfe.Issqn_ValorTotal > 0)
            {
                // ISSQN totals appear only when the ISSQN total value is positive.
                TNFeInfNFeTotalISSQNtot issqn = new TNFeInfNFeTotalISSQNtot();
                total.ISSQNtot = issqn;
                issqn.vBC = ValidarCampo.ValidarCampoDecimal(entNfe.Issqn_ValorTotalBaseCalculo, _decimal2casas, '.');
                // vBC and vServ both take the ISSQN base total.
                issqn.vServ = ValidarCampo.ValidarCampoDecimal(entNfe.Issqn_ValorTotalBaseCalculo, _decimal2casas, '.');
                issqn.vISS = ValidarCampo.ValidarCampoDecimal(entNfe.Issqn_ValorTotal, _decimal2casas, '.');

                //ISSQN PIS
                if (entNfe.Issqn_ValorTotalPIS > 0)
                {
                    // PIS and COFINS on services are set together, and only when the PIS total is
                    // positive.
                    issqn.vPIS = ValidarCampo.ValidarCampoDecimal(entNfe.Issqn_ValorTotalPIS, _decimal2casas, '.');
                    issqn.vCOFINS = ValidarCampo.ValidarCampoDecimal(entNfe.Issqn_ValorTotalCOFINS, _decimal2casas, '.');
                }
                // The service date is written as yyyy-MM-dd.
                issqn.dCompet = entNfe.Issqn_DataServico.ToString("yyyy-MM-dd");
            }

            //Retenções de Tributos Federais
            if (entNfe.Reten_ValorTotalBaseCalculoIRRF > 0 || entNfe.Reten_ValorTotalBCRetencaoPrevidencia > 0 || entNfe.Reten_ValorTotalRetencaoPrevidencia > 0
                || entNfe.Reten_ValorTotalRetidoCONFIS > 0 || entNfe.Reten_ValorTotalRetidoCSLL > 0 || entNfe.Reten_ValorTotalRetidoIRRF > 0 || entNfe.Reten_ValorTotalRetidoPIS > 0
                )
            {
                // The retention group appears when any of the seven retention totals is positive.
                // All seven values are then written, zeros included.
                TNFeInfNFeTotalRetTrib retTrib = new TNFeInfNFeTotalRetTrib();
                total.retTrib = retTrib;
                retTrib.vBCIRRF = ValidarCampo.ValidarCampoDecimal(entNfe.Reten_ValorTotalBaseCalculoIRRF, _decimal2casas, '.');
                retTrib.vBCRetPrev = ValidarCampo.ValidarCampoDecimal(entNfe.Reten_ValorTotalBCRetencaoPrevidencia, _decimal2casas, '.');
                retTrib.vIRRF = ValidarCampo.ValidarCampoDecimal(entNfe.Reten_ValorTotalRetidoIRRF, _decimal2casas, '.');
                retTrib.vRetCOFINS = ValidarCampo.ValidarCampoDecimal(entNfe.Reten_ValorTotalRetidoCONFIS, _decimal2casas, '.');
                retTrib.vRetCSLL = ValidarCampo.ValidarCampoDecimal(entNfe.Reten_ValorTotalRetidoCSLL, _decimal2casas, '.');
                retTrib.vRetPIS = ValidarCampo.ValidarCampoDecimal(entNfe.Reten_ValorTotalRetidoPIS, _decimal2casas, '.');
                retTrib.vRetPrev = ValidarCampo.ValidarCampoDecimal(entNfe.Reten_ValorTotalRetencaoPrevidencia, _decimal2casas, '.');
            }

            // Returned to GerarNFE, which stores it as infNFe.total.
            return total;
        }

        /// <summary>
        /// Grupo de informações de transporte da NFe
        /// </summary>
        /// <param name="entNfe"></param>
        /// <returns></returns>
        private TNFeInfNFeTransp CriarTag_TNFeInfNFeTransp(NFe entNfe)
        {
            // Builds the transport group.
            TNFeInfNFeTransp transp = new TNFeInfNFeTransp();
            // modFrete is always set, and code 9 becomes "Item9".
            string tempTranspModFrete = string.Format("Item{0}", entNfe.Trans_ModoFrete.ToString());
            transp.modFrete = (TNFeInfNFeTranspModFrete)Enum.Parse(typeof(TNFeInfNFeTranspModFrete), tempTranspModFrete);

            // Empty or null gives 0; other text must parse as a number, or FormatException is
            // thrown.
            decimal cpf = entNfe.Trans_CPF == "" ? 0 : Convert.ToDecimal(entNfe.Trans_CPF);
            decimal cnpj = entNfe.Trans_CNPJ == "" ? 0 : Convert.ToDecimal(entNfe.Trans_CNPJ);

            // Without a CNPJ or CPF the method returns at once with only modFrete set. No carrier
            // and no volume group is created.
            if (cnpj == 0 && cpf == 0)
            {
                return transp;
            }

            // From here on the carrier exists.
            transp.transporta = new TNFeInfNFeTranspTransporta();
            TNFeInfNFeTranspTransporta tempTransporta = transp.transporta;

            // CNPJ takes precedence when both are non-zero.
            if (cnpj > 0)
            {
                tempTransporta.ItemElementName = ItemChoiceType6.CNPJ;
                // Padded to 14 digits.
                tempTransporta.Item = entNfe.Trans_CNPJ.PadLeft(14, '0');
            }
            else
            {
                tempTransporta.ItemElementName = ItemChoiceType6.CPF;
                // Padded to 11 digits.
                tempTransporta.Item = entNfe.Trans_CPF.PadLeft(11, '0');
            }
            transp.transporta = tempTransporta;

            // The state registration is set only when present.
            if (!string.IsNullOrEmpty(entNfe.Trans_InscricaoEstadual))
                tempTransporta.IE = entNfe.Trans_InscricaoEstadual;

            // The carrier UF is required once a carrier exists. An empty or unknown abbreviation
            // makes Enum.Parse throw.
            TUf tempUf = (TUf)Enum.Parse(typeof(TUf), entNfe.Trans_SiglaUF);
            tempTransporta.UF = tempUf;
            // The Specified flag marks the UF as present.
            tempTransporta.UFSpecified = true;

            // Address, municipality and name are each set only when present.
            if (!string.IsNullOrEmpty(entNfe.Trans_EnderecoCompleto))
                tempTransporta.xEnder = entNfe.Trans_EnderecoCompleto;

            if (!string.IsNullOrEmpty(entNfe.Trans_NomeMunicipio))
                tempTransporta.xMun = entNfe.Trans_NomeMunicipio;

            if (!string.IsNullOrEmpty(entNfe.Trans_NomeRazaoSocial))
                tempTransporta.xNome = entNfe.Trans_NomeRazaoSocial;

            // A single volume entry is always created once a carrier exists, even if every field
            // stays empty.
            TNFeInfNFeTranspVol volume = new TNFeInfNFeTranspVol();
            transp.vol = new TNFeInfNFeTranspVol[] { volume };
            if (!string.IsNullOrEmpty(entNfe.Vol_Especie))
                volume.esp = entNfe.Vol_Especie;

            if (!string.IsNullOrEmpty(entNfe.Vol_Marca))
                volume.marca = entNfe.Vol_Marca;

            // A numbering of "0" is treated as none.
            if (!string.IsNullOrEmpty(entNfe.Vol_Numeracao))
                if (entNfe.Vol_Numeracao != "0") volume.nVol = entNfe.Vol_Numeracao;

            // Gross and net weights use three decimal places and are set only when positive.
            if (entNfe.Vol_PesoBruto > 0)
                volume.pesoB = ValidarCampo.ValidarCampoDecimal(entNfe.Vol_PesoBruto, _decimal3casas, '.');

            if (entNfe.Vol_PesoLiquido > 0)
                volume.pesoL = ValidarCampo.ValidarCampoDecimal(entNfe.Vol_PesoLiquido, _decimal3casas, '.');

            // The volume count is written as text only when positive.
            if (entNfe.Vol_Quantidade > 0)
                volume.qVol = entNfe.Vol_Quantidade.ToString();

            // At most one seal number is written.
            if (!string.IsNullOrEmpty(entNfe.Vol_nLacre))
            {
                TNFeInfNFeTranspVolLacres lacre = new TNFeInfNFeTranspVolLacres();
                volume.lacres = new TNFeInfNFeTranspVolLacres[] { lacre };
                lacre.nLacre = entNfe.Vol_nLacre;
            }
            // Returned to GerarNFE, which stores it as infNFe.transp.
            return transp;
        }

        /// <summary>
        /// Gera a TAG de cobrança da NFe
        /// </summary>
        /// <param name="entNfe"></param>
        /// <returns></returns>
        private TNFeInfNFeCobr CriarTag_TNFeInfNFeCobr(NFe entNfe)
        {
            // A cobr object is always returned, even when it ends up with neither an invoice nor
            // duplicates.
            TNFeInfNFeCobr cobranca = new TNFeInfNFeCobr();
            // Both values are formatted up front, but used only inside the invoice branch.
            string tempValorLiquido = ValidarCampo.ValidarCampoDecimal(entNfe.Fat_ValorLiquido, _decimal2casas, '.');
            string tempValorOriginal = ValidarCampo.ValidarCampoDecimal(entNfe.Fat_ValorOriginal, _decimal2casas, '.');

            // The invoice is created only when both net and original values are positive.
            if (entNfe.Fat_ValorLiquido > 0 && entNfe.Fat_ValorOriginal > 0)
            {
                TNFeInfNFeCobrFat fatura = new TNFeInfNFeCobrFat();
                cobranca.fat = fatura;
                fatura.nFat = entNfe.Fat_NumeroFatura;
                // A zero discount becomes null.
                fatura.vDesc = entNfe.Fat_ValorDesconto == 0 ? null : ValidarCampo.ValidarCampoDecimal(entNfe.Fat_ValorDesconto, _decimal2casas, '.');
                fatura.vLiq = tempValorLiquido;
                fatura.vOrig = tempValorOriginal;
            }

            IList<TNFeInfNFeCobrDup> listaDup = new List<TNFeInfNFeCobrDup>();
            // Duplicates are built only when the list is non-empty.
            if (entNfe.ListaDuplicatas.Count > 0)
            {
                TNFeInfNFeCobrDup dup;
                DateTime dataVencimento;
                foreach (NFeDuplicata duplicata in entNfe.ListaDuplicatas)
                {
                    dup = new TNFeInfNFeCobrDup();
                    // An unparseable due date falls back to the current date and time.
                    // DateTime.TryParse reads the text with the current culture.
                    dataVencimento = DateTime.TryParse(duplicata.Dup_DataVencimento, out dataVencimento) ? dataVencimento : DateTime.Now;
                    // Formatted with _dataFormat as yyyy-MM-dd.
                    dup.dVenc = dataVencimento.ToString(_dataFormat);
                    dup.nDup = duplicata.Dup_NumeroDuplicata;
                    // The duplicate value uses two decimal places.
                    dup.vDup = ValidarCampo.ValidarCampoDecimal(duplicata.Dup_ValorDuplicata, _decimal2casas, '.');
                    listaDup.Add(dup);
                }
            }

            // dup stays null unless at least one duplicate was built.
            if (listaDup.Count > 0) cobranca.dup = listaDup.ToArray<TNFeInfNFeCobrDup>();
            return cobranca;
        }

        /// <summary>
        /// Dados Adicionais da NFe
        /// </summary>
        /// <param name="entNfe"></param>
        /// <returns></returns>
        private TNFeInfNFeInfAdic CriarTag_TNFeInfNFeInfAdic(NFe entNfe)
        {
            // An infAdic object is always returned. Each text is set only when it is neither empty
            // nor null.
            TNFeInfNFeInfAdic infAdic = new TNFeInfNFeInfAdic();
            if ((entNfe.Info_Fisco != string.Empty) && (entNfe.Info_Fisco != null)) infAdic.infAdFisco = entNfe.Info_Fisco;
            if ((entNfe.Info_Complementares != string.Empty) && (entNfe.Info_Complementares != null)) infAdic.infCpl = entNfe.Info_Complementares;
            return infAdic;
        }

        /// <summary>
        /// Dados de exportação da NFe
        /// </summary>
        /// <param name="entNfe"></param>
        /// <returns></returns>
        private TNFeInfNFeExporta CriarTag_TNFeInfNFeExporta(NFe entNfe)
        {
            // Builds the export group, returning null when no export data is given.
            TNFeInfNFeExporta expCtrl = new TNFeInfNFeExporta();
            // Null is returned only when both the departure UF and the location are empty.
            if (string.IsNullOrEmpty(entNfe.Exp_UFSaidaPais) && string.IsNullOrEmpty(entNfe.Exp_LocalExporta)) return null;

            // Once past that check, the UF must name a TUfEmi member, and an empty or unknown
            // value makes Enum.Parse throw.
            expCtrl.UFSaidaPais = (TUfEmi)Enum.Parse(typeof(TUfEmi), entNfe.Exp_UFSaidaPais);
            expCtrl.xLocExporta = entNfe.Exp_LocalExporta;
            // The shipping location is copied even when empty.
            expCtrl.xLocDespacho = entNfe.Exp_LocalDespacho;

            // Returned to GerarNFE, which stores it as infNFe.exporta.
            return expCtrl;
        }


    }
}
