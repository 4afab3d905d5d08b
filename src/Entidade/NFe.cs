/*
 * Holds the data for one electronic invoice as a plain object: identification and status values,
 * issuer, recipient, pickup and delivery addresses, tax totals, withholdings, transport, volumes,
 * additional notes, billing and export fields, plus lists of items, installments, payment forms
 * and referenced documents. Every scalar property is a direct get/set over a private field, with
 * no validation, conversion or computation. The constructor is the only logic: it creates the four
 * lists and switches XmlSalvarAquivo on, so a fresh instance never has null lists. The XmlArray
 * and XmlArrayItem attributes on the list properties shape how those lists are named when the
 * object goes through XmlSerializer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Implements IEntidade. The public parameterless constructor is also what XmlSerializer needs
    /// to create an instance while reading XML. The class does no checking of its own. A value is
    /// returned exactly as it was assigned, and nothing ties one field to another.
    /// </summary>
    public class NFe:IEntidade
    {
        /// <summary>
        /// Backing field for ListaItens. It is declared apart from the other fields, but it is set
        /// the same way: the constructor fills it through the property setter.
        /// </summary>
        private Collection<NFeItem> _listaItens;

        /// <summary>
        /// The list properties are the only members given a starting value. Strings start as null,
        /// numbers as 0, and DateTime fields as DateTime.MinValue. Code that reads a new instance
        /// can add to the four lists at once without checking them for null.
        /// </summary>
        public NFe()
        {
            // ListaItens is virtual, so this assignment runs any override of the setter in a
            // derived class. That override runs before the derived class's own constructor body,
            // so it cannot rely on fields that body would set.
            this.ListaItens = new Collection<NFeItem>();
            // The lists are only non-null because of these lines. A later assignment of null
            // through a setter is stored as given and is not replaced.
            this.ListaDuplicatas = new List<NFeDuplicata>();
            // Starts empty, like the other lists. Zero payment forms is a valid state for this
            // object, and nothing here requires at least one.
            this.ListaFormasPagamento = new List<NFeFormaPagamento>();
            // Starts empty. A note that references no other document keeps an empty list here, not
            // null.
            this.ListaReferenciada = new List<NFeReferenciada>();

            // This is the only scalar with a non-default start value. Any code that reads
            // XmlSalvarAquivo sees true unless a caller sets it to false.
            this.XmlSalvarAquivo = true;
        }
     

        #region Variáveis Locais

        /// <summary>
        /// Private fields that back the public properties one-to-one. Reference-typed fields stay
        /// null until assigned, and numeric fields stay 0, so 0 cannot be told apart from a value
        /// that was never set.
        /// </summary>
        private string _id;
        private int _codEmpresas;
        private string _protocolo;
        private string _protocoloCancelameto;
        private string _protocoloConfRecebto;
        private string _protocoloCartaCorrecao;
        private string _dataHoraCartaCorrecao;
        private string _dataHoraAutorizacao;
        /// <summary>
        /// Stored as a plain int with no range check. Any integer, including negatives, is accepted
        /// and returned unchanged.
        /// </summary>
        private int _situacao;
        private int _codSolicitacaoServico;
        private string _erroRetornoPDV;
        private string _motivo;
        private string _cStat;
        private string _nRec;
        private string _cMsg;
        private string _xMsg;
        private string _nrLote;
        private string _pdfCaminhoDanfe;
        private string _caminhoLogoEmpresa;
        private string _cscEmpresaContribuinte;
        private string _codIdToken;
        private string _numeroSequenciaEvento;
        private string _fusoHorario;
        /// <summary>
        /// The field's type comes from this namespace. Its default is whatever the language default
        /// is for that type until the setter runs.
        /// </summary>
        private Entidade.ModeloImpressora_NFCE _modeloImpressoraNFCE;
        /// <summary>
        /// The access key is held as text, separate from the numeric parts stored in the fields
        /// below. Nothing in this class builds the key from those parts or checks it against them.
        /// </summary>
        private string _ideChaveAcessoNFe;
        private int _ideNumeroSequencial;
        private int _ideCodUFEmitente;
        /// <summary>
        /// Held as int, so any leading zeros are lost. For example, a code written as 00012345 is
        /// stored as 12345, and padding it back to a fixed width is up to whoever formats it.
        /// </summary>
        private int _ideCodNumericoChaveAcesso;
        private string _ideNaturezaOperacao;
        private int _ideIndicadorFormaPgto;
        private string _ideModeloDocumento;
        private int _ideSerie;
        private int _ideNumeroNF;
        /// <summary>
        /// A DateTime field left unset holds DateTime.MinValue, not null. Callers need to compare
        /// against that value to detect "not filled".
        /// </summary>
        private DateTime _ideDataHoraEmissao;
        private DateTime _ideDataHoraSaidaEntrada;
        private int _ideTipoOperacao;
        private int _ideIdentLocalDestino;
        private int _ideCodMunicipioGerador;
        private int _ideTipoEmissao;
        private int _ideTipoImpressao;
        private int _ideDigitoVerificador;
        private int _ideAmbiente;
        private int _ideFinalidadeNFe;
        private int _ideProcessoNFe;
        private string _ideVersaoProcesso;
        private int _ideFinal;
        private int _idePresencial;
        private DateTime _ideDataHoraEntradaContig;
        private string _ideJustificativaContig;
        private string _emitCNPJ;
        private string _emitCPF;
        private string _emitNomeRazaoSocial;
        private string _emitNomeFantasia;
        private string _emitLogradouro;
        private string _emitNumero;
        private string _emitBairro;
        private string _emitComplemento;
        private string _emitNomeMunicipio;
        private int _emitCodMunicipio;
        private string _emitSiglaUF;
        private string _emitCEP;
        private int _emitCodPais;
        private string _emitDDD;
        private string _emitTelefone;
        private string _emitInscricaoEstadual;
        private string _emitInscricaoEstadualST;
        private string _emitInscricaoMunicipal;
        private string _emitCNAE;
        private int _emitCodigoRegimeTributario;
        private string _destCNPJ;
        private string _destCPF;
        private string _destIdEstrangeiro;
        private string _destNomeRazaoSocial;
        private string _destEmail;
        private string _destLogradouro;
        private string _destNumero;
        private string _destComplemento;
        private string _destBairro;
        private int _destCodMunicipio;
        private string _destNomeMunicipio;
        private string _destSiglaUF;
        private string _destNomePais;
        private string _destCEP;
        private int _destCodPais;
        private string _destDDD;
        private string _destTelefone;
        private int _destIndicadorIE;
        private string _destInscricaoEstadual;
        private string _destInscricaoMunicipal;
        private string _destSuframa;
        private string _retCNPJ;
        private string _retLogradouro;
        private string _retBairro;
        private string _retNumero;
        private string _retComplemento;
        private string _retNomeMunicipio;
        private int _retCodMunicipio;
        private string _retSiglaUF;
        private string _entCNPJ;
        private string _entLogradouro;
        private string _entNumero;
        private string _entBairro;
        private string _entComplemento;
        private int _entCodMunicipio;
        private string _entNomeMunicipio;
        private string _entSiglaUF;
        private decimal _icmsValorTotalBaseCalculo;
        private decimal _icmsValorTotal;
        private decimal _icmsValorTotalDesonerado;
        private decimal _icmsValorBCST;
        private decimal _icmsValorTotalST;
        private decimal _icmsValorTotalProdServicos;
        private decimal _icmsValorTotalFrete;
        private decimal _icmsValorTotalSeguro;
        private decimal _icmsValorTotalDesconto;
        private decimal _icmsValorTotalImpostoImportacao;
        private decimal _icmsValorTotalIPI;
        private decimal _icmsValorTotalPIS;
        private decimal _icmsValorTotalCOFINS;
        private decimal _icmsValorTotalOutro;
        /// <summary>
        /// The note total is kept independently of the other totals. It is not the sum of the
        /// fields above it unless a caller assigns it that way.
        /// </summary>
        private decimal _icmsValorNF;
        private decimal _icmsValorTatalAproxTrib;
        private decimal _issqnValorTotalServico;
        private decimal _issqnValorTotalBaseCalculo;
        private decimal _issqnValorTotal;
        private decimal _issqnValorTotalPIS;
        private decimal _issqnValorTotalCOFINS;
        private DateTime _issqnDataServico;
        private decimal _issqnValorDeducao;
        private decimal _issqnValorRetencaoINSS;
        private decimal _issqnValorRetencaoIR;
        private decimal _issqnValorRetencaoCSLL;
        private decimal _issqnOutro;
        private decimal _issqnValorDescIncond;
        private decimal _issqnValorDescCond;
        private int _issqnIndicadorISSRetido;
        private int _issqnIndicadorExigibilidade;
        private string _issqnCodServicoMunicipio;
        private int _issqnCodMunicipio;
        private int _issqnCodPais;
        private string _issqnNumeroProcesso;
        private int _issqnCodRegimeEspTrib;
        private int _issqnIndicadorIncentivo;
        private decimal _retenValorTotalRetidoPIS;
        private decimal _retenValorTotalRetidoCONFIS;
        private decimal _retenValorTotalRetidoCSLL;
        private decimal _retenValorTotalBaseCalculoIRRF;
        private decimal _retenValorTotalRetidoIRRF;
        private decimal _retenValorTotalBCRetencaoPrevidencia;
        private decimal _retenValorTotalRetencaoPrevidencia;
        private int _transModoFrete;
        private string _transCNPJ;
        private string _transCPF;
        private string _transNomeRazaoSocial;
        private string _transInscricaoEstadual;
        private string _transEnderecoCompleto;
        private string _transNomeMunicipio;
        private string _transSiglaUF;
        private decimal _retTransValorServico;
        private decimal _retTransValorBCICMS;
        private decimal _retTransPercICMSRet;
        private decimal _retTransCFOP;
        private decimal _retTransValorICMS;
        private decimal _retTransCodMunicipioGerador;
        private string _veiTransPlaca;
        private string _veiTransSiglaUF;
        private string _veiTransRNTC;
        private string _rebqPlaca;
        private string _rebqSiglaUF;
        private string _rebqRTNC;
        private string _rebqVagao;
        private string _rebqBalsa;
        private int _volQuantidade;
        private string _volEspecie;
        private string _volMarca;
        private string _volNumeracao;
        private decimal _volPesoLiquido;
        private decimal _volPesoBruto;
        private string _volNLacre;
        private string _infoFisco;
        private string _infoComplementares;
        private string _livreIdentCampo;
        private string _livreTexto;
        private string _fatNumeroFatura;
        private decimal _fatValorOriginal;
        private decimal _fatValorDesconto;
        private decimal _fatValorLiquido;
        private string _expUFSaidaPais;
        private string _expLocalExporta;
        private string _expLocalDespacho;
        /// <summary>
        /// Only the constructor fills this with a new list. The property setter can later replace
        /// it with another instance or with null.
        /// </summary>
        private List<NFeDuplicata>  _listaDuplicatas;
        private List<NFeFormaPagamento> _listaFormasPagamento;
        private List<NFeReferenciada> _listaReferenciada;
        /// <summary>
        /// Plain bool backing field. It is given true in the constructor rather than here.
        /// </summary>
        private bool _xmlSalvarAquivo;
        /// <summary>
        /// The XML fields hold raw text. The class does not parse it or check that it is
        /// well-formed.
        /// </summary>
        private string _xmlEnvio;
        private string _xmlRetEnvio;
        private string _xmlRetConsulta;
        private string _xmlDistribuicao;

        #endregion

        #region Elementos de identificacao informados pelo PDV 
        /// <summary>
        /// Free-form string identifier with no format check. Null until assigned.
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// An int with default 0. A new instance therefore reports company code 0 until a caller
        /// sets it.
        /// </summary>
        public int CodEmpresas
        {
            get { return _codEmpresas; }
            set { _codEmpresas = value; }
        }

        /// <summary>
        /// Stored as given. No relation is enforced between this and the cancellation or
        /// receipt-confirmation protocols below.
        /// </summary>
        public string Protocolo
        {
            get { return _protocolo; }
            set { _protocolo = value; }
        }

        /// <summary>
        /// When serialized, each public property becomes an element named after the property.
        /// Renaming this or any other property therefore changes the XML element name, and with it
        /// the XML that other code expects.
        /// </summary>
        public string ProtocoloCancelameto
        {
            get { return _protocoloCancelameto; }
            set { _protocoloCancelameto = value; }
        }

        public string ProtocoloConfRecebto
        {
            get { return _protocoloConfRecebto; }
            set { _protocoloConfRecebto = value; }
        }

        /// <summary>
        /// Protocolo e data/hora de registro da última carta de correção aceita.
        /// </summary>
        public string ProtocoloCartaCorrecao
        {
            get { return _protocoloCartaCorrecao; }
            set { _protocoloCartaCorrecao = value; }
        }

        public string DataHoraCartaCorrecao
        {
            get { return _dataHoraCartaCorrecao; }
            set { _dataHoraCartaCorrecao = value; }
        }

        public string DataHoraAutorizacao
        {
            get { return _dataHoraAutorizacao; }
            set { _dataHoraAutorizacao = value; }
        }

        /// <summary>
        /// A bare int status with no accepted set of values defined in this class. The default is
        /// 0.
        /// </summary>
        public int Situacao
        {
            get { return _situacao; }
            set { _situacao = value; }
        }

        public int CodSolicitacaoServico
        {
            get { return _codSolicitacaoServico; }
            set { _codSolicitacaoServico = value; }
        }

        public string ErroRetornoPDV
        {
            get { return _erroRetornoPDV; }
            set { _erroRetornoPDV = value; }
        }

        public string Motivo
        {
            get { return _motivo; }
            set { _motivo = value; }
        }

        /// <summary>
        /// Kept as string, not int, so any leading zeros in the value survive. Like its neighbours,
        /// it is stored and returned unchanged.
        /// </summary>
        public string cStat
        {
            get { return _cStat; }
            set { _cStat = value; }
        }

        public string nRec
        {
            get { return _nRec; }
            set { _nRec = value; }
        }

        public string cMsg
        {
            get { return _cMsg; }
            set { _cMsg = value; }
        }

        public string xMsg
        {
            get { return _xMsg; }
            set { _xMsg = value; }
        }

        /// <summary>
        /// A string rather than a number, so the batch number keeps its exact text form, including
        /// leading zeros.
        /// </summary>
        public string nrLote
        {
            get { return _nrLote; }
            set { _nrLote = value; }
        }

        /// <summary>
        /// Holds a path as plain text. The class never checks whether the file exists.
        /// </summary>
        public string PDF_CaminhoDanfe
        {
            get { return _pdfCaminhoDanfe; }
            set { _pdfCaminhoDanfe = value; }
        }

        public string CaminhoLogoEmpresa
        {
            get { return _caminhoLogoEmpresa; }
            set { _caminhoLogoEmpresa = value; }
        }

        /// <summary>
        /// Stored in plain text in this object. If the object is serialized, the value is written
        /// out like any other string property.
        /// </summary>
        public string CSC_EmpresaContribuinte
        {
            get { return _cscEmpresaContribuinte; }
            set { _cscEmpresaContribuinte = value; }
        }

        public string CodIdToken
        {
            get { return _codIdToken; }
            set { _codIdToken = value; }
        }

        /// <summary>
        /// Kept as string even though it is a sequence number. Nothing here increments it or checks
        /// its order.
        /// </summary>
        public string NumeroSequenciaEvento
        {
            get { return _numeroSequenciaEvento; }
            set { _numeroSequenciaEvento = value; }
        }

        /// <summary>
        /// Free text with no format check. Any parsing of it into an offset happens outside this
        /// class.
        /// </summary>
        public string FusoHorario
        {
            get { return _fusoHorario; }
            set { _fusoHorario = value; }
        }
        /// <summary>
        /// The name starts in lower case, unlike the other properties. That exact casing is what
        /// XmlSerializer uses as the element name.
        /// </summary>
        public EvraLix.NF_e.Entidade.ModeloImpressora_NFCE modeloImpressora_NFCE
        {
            get { return _modeloImpressoraNFCE; }
            set { _modeloImpressoraNFCE = value; }
        }

        #endregion

        #region Notas Fiscais

        #region Elemetos de identificacao da NF-e

        /// <summary>
        /// The key is held as text, so its full length and any leading zeros are kept exactly. This
        /// differs from the int parts it relates to.
        /// </summary>
        public string Ide_ChaveAcessoNFe
        {
            get { return _ideChaveAcessoNFe; }
            set { _ideChaveAcessoNFe = value; }
        }

        /// <summary>
        /// An int defaulting to 0. No uniqueness or ordering across instances is enforced here.
        /// </summary>
        public int Ide_NumeroSequencial
        {
            get { return _ideNumeroSequencial; }
            set { _ideNumeroSequencial = value; }
        }

        public int Ide_CodUFEmitente
        {
            get { return _ideCodUFEmitente; }
            set { _ideCodUFEmitente = value; }
        }

        /// <summary>
        /// This part of the key is an int. Formatting it back to a fixed width, if needed, must
        /// happen where the key text is composed.
        /// </summary>
        public int Ide_CodNumericoChaveAcesso
        {
            get { return _ideCodNumericoChaveAcesso; }
            set { _ideCodNumericoChaveAcesso = value; }
        }

        public string Ide_NaturezaOperacao
        {
            get { return _ideNaturezaOperacao; }
            set { _ideNaturezaOperacao = value; }
        }

        public int Ide_IndicadorFormaPgto
        {
            get { return _ideIndicadorFormaPgto; }
            set { _ideIndicadorFormaPgto = value; }
        }

        public string Ide_ModeloDocumento
        {
            get { return _ideModeloDocumento; }
            set { _ideModeloDocumento = value; }
        }

        public int Ide_Serie
        {
            get { return _ideSerie; }
            set { _ideSerie = value; }
        }

        /// <summary>
        /// The note number is an int and may be 0 on a fresh instance. Nothing links it to
        /// Ide_Serie or checks it for duplicates.
        /// </summary>
        public int Ide_NumeroNF
        {
            get { return _ideNumeroNF; }
            set { _ideNumeroNF = value; }
        }

        /// <summary>
        /// DateTime has no time-zone offset attached here. FusoHorario is a separate string, and
        /// nothing in this class combines the two.
        /// </summary>
        public DateTime Ide_DataHoraEmissao
        {
            get { return _ideDataHoraEmissao; }
            set { _ideDataHoraEmissao = value; }
        }

        /// <summary>
        /// An unset value reads as DateTime.MinValue. Serialized output would contain that minimum
        /// date, not an empty element.
        /// </summary>
        public DateTime Ide_DataHoraSaidaEntrada
        {
            get { return _ideDataHoraSaidaEntrada; }
            set { _ideDataHoraSaidaEntrada = value; }
        }

        public int Ide_TipoOperacao
        {
            get { return _ideTipoOperacao; }
            set { _ideTipoOperacao = value; }
        }

        public int Ide_IdentLocalDestino
        {
            get { return _ideIdentLocalDestino; }
            set { _ideIdentLocalDestino = value; }
        }

        public int Ide_CodMunicipioGerador
        {
            get { return _ideCodMunicipioGerador; }
            set { _ideCodMunicipioGerador = value; }
        }

        public int Ide_TipoEmissao
        {
            get { return _ideTipoEmissao; }
            set { _ideTipoEmissao = value; }
        }

        public int Ide_TipoImpressao
        {
            get { return _ideTipoImpressao; }
            set { _ideTipoImpressao = value; }
        }

        /// <summary>
        /// Stored as a separate int. It is not recomputed when the access key or its parts change.
        /// </summary>
        public int Ide_DigitoVerificador
        {
            get { return _ideDigitoVerificador; }
            set { _ideDigitoVerificador = value; }
        }

        public int Ide_Ambiente
        {
            get { return _ideAmbiente; }
            set { _ideAmbiente = value; }
        }

        public int Ide_FinalidadeNFe
        {
            get { return _ideFinalidadeNFe; }
            set { _ideFinalidadeNFe = value; }
        }

        public int Ide_ProcessoNFe
        {
            get { return _ideProcessoNFe; }
            set { _ideProcessoNFe = value; }
        }

        public string Ide_VersaoProcesso
        {
            get { return _ideVersaoProcesso; }
            set { _ideVersaoProcesso = value; }
        }

        public int Ide_Final
        {
            get { return _ideFinal; }
            set { _ideFinal = value; }
        }

        public int Ide_Presencial
        {
            get { return _idePresencial; }
            set { _idePresencial = value; }
        }

        /// <summary>
        /// Contingency date and justification are plain values. The class does not require them
        /// together or depend on Ide_TipoEmissao.
        /// </summary>
        public DateTime Ide_DataHoraEntradaContig
        {
            get { return _ideDataHoraEntradaContig; }
            set { _ideDataHoraEntradaContig = value; }
        }

        /// <summary>
        /// Free text with no length limit applied in this class.
        /// </summary>
        public string Ide_JustificativaContig
        {
            get { return _ideJustificativaContig; }
            set { _ideJustificativaContig = value; }
        }
        #endregion

        #region Elementos do emitente da Nfe

        /// <summary>
        /// CNPJ and CPF sit side by side for the issuer. Nothing prevents both, or neither, being
        /// filled, so any rule choosing one lives outside this class.
        /// </summary>
        public string Emit_CNPJ
        {
            get { return _emitCNPJ; }
            set { _emitCNPJ = value; }
        }

        public string Emit_CPF
        {
            get { return _emitCPF; }
            set { _emitCPF = value; }
        }

        public string Emit_NomeRazaoSocial
        {
            get { return _emitNomeRazaoSocial; }
            set { _emitNomeRazaoSocial = value; }
        }

        public string Emit_NomeFantasia
        {
            get { return _emitNomeFantasia; }
            set { _emitNomeFantasia = value; }
        }

        public string Emit_Logradouro
        {
            get { return _emitLogradouro; }
            set { _emitLogradouro = value; }
        }

        public string Emit_Numero
        {
            get { return _emitNumero; }
            set { _emitNumero = value; }
        }

        public string Emit_Bairro
        {
            get { return _emitBairro; }
            set { _emitBairro = value; }
        }

        public string Emit_Complemento
        {
            get { return _emitComplemento; }
            set { _emitComplemento = value; }
        }

        public string Emit_NomeMunicipio
        {
            get { return _emitNomeMunicipio; }
            set { _emitNomeMunicipio = value; }
        }

        /// <summary>
        /// The municipality code is an int, while the name beside it is a string. The class does
        /// not check that the two agree.
        /// </summary>
        public int Emit_CodMunicipio
        {
            get { return _emitCodMunicipio; }
            set { _emitCodMunicipio = value; }
        }

        public string Emit_SiglaUF
        {
            get { return _emitSiglaUF; }
            set { _emitSiglaUF = value; }
        }

        /// <summary>
        /// The postal code is a string, so leading zeros are kept. An int would drop them, as
        /// happens with the numeric codes in this class.
        /// </summary>
        public string Emit_CEP
        {
            get { return _emitCEP; }
            set { _emitCEP = value; }
        }

        public int Emit_CodPais
        {
            get { return _emitCodPais; }
            set { _emitCodPais = value; }
        }

        /// <summary>
        /// The area code and phone number are separate strings. Nothing joins them or strips
        /// formatting characters.
        /// </summary>
        public string Emit_DDD
        {
            get { return _emitDDD; }
            set { _emitDDD = value; }
        }

        public string Emit_Telefone
        {
            get { return _emitTelefone; }
            set { _emitTelefone = value; }
        }

        public string Emit_InscricaoEstadual
        {
            get { return _emitInscricaoEstadual; }
            set { _emitInscricaoEstadual = value; }
        }

        public string Emit_InscricaoEstadualST
        {
            get { return _emitInscricaoEstadualST; }
            set { _emitInscricaoEstadualST = value; }
        }

        public string Emit_InscricaoMunicipal
        {
            get { return _emitInscricaoMunicipal; }
            set { _emitInscricaoMunicipal = value; }
        }

        public string Emit_CNAE
        {
            get { return _emitCNAE; }
            set { _emitCNAE = value; }
        }

        /// <summary>
        /// An int defaulting to 0. That default is stored the same way as an explicit 0.
        /// </summary>
        public int Emit_CodigoRegimeTributario
        {
            get { return _emitCodigoRegimeTributario; }
            set { _emitCodigoRegimeTributario = value; }
        }

        #endregion

        #region Elementos de identificacao da Nfe do destinatario
        /// <summary>
        /// The recipient has three identity fields: CNPJ, CPF and foreign id. None is required
        /// here, and setting one does not clear the others.
        /// </summary>
        public string Dest_CNPJ
        {
            get { return _destCNPJ; }
            set { _destCNPJ = value; }
        }

        public string Dest_CPF
        {
            get { return _destCPF; }
            set { _destCPF = value; }
        }

        public string Dest_IdEstrangeiro
        {
            get { return _destIdEstrangeiro; }
            set { _destIdEstrangeiro = value; }
        }

        public string Dest_NomeRazaoSocial
        {
            get { return _destNomeRazaoSocial; }
            set { _destNomeRazaoSocial = value; }
        }

        /// <summary>
        /// Plain string with no address validation.
        /// </summary>
        public string Dest_Email
        {
            get { return _destEmail; }
            set { _destEmail = value; }
        }

        public string Dest_Logradouro
        {
            get { return _destLogradouro; }
            set { _destLogradouro = value; }
        }

        public string Dest_Numero
        {
            get { return _destNumero; }
            set { _destNumero = value; }
        }

        public string Dest_Complemento
        {
            get { return _destComplemento; }
            set { _destComplemento = value; }
        }

        public string Dest_Bairro
        {
            get { return _destBairro; }
            set { _destBairro = value; }
        }

        public int Dest_CodMunicipio
        {
            get { return _destCodMunicipio; }
            set { _destCodMunicipio = value; }
        }

        public string Dest_NomeMunicipio
        {
            get { return _destNomeMunicipio; }
            set { _destNomeMunicipio = value; }
        }

        public string Dest_SiglaUF
        {
            get { return _destSiglaUF; }
            set { _destSiglaUF = value; }
        }

        public string Dest_NomePais
        {
            get { return _destNomePais; }
            set { _destNomePais = value; }
        }

        public string Dest_CEP
        {
            get { return _destCEP; }
            set { _destCEP = value; }
        }

        public int Dest_CodPais
        {
            get { return _destCodPais; }
            set { _destCodPais = value; }
        }

        public string Dest_DDD
        {
            get { return _destDDD; }
            set { _destDDD = value; }
        }

        public string Dest_Telefone
        {
            get { return _destTelefone; }
            set { _destTelefone = value; }
        }

        /// <summary>
        /// The indicator is an int, and the registration number below it is a string. The class
        /// does not make one depend on the other.
        /// </summary>
        public int Dest_IndicadorIE
        {
            get { return _destIndicadorIE; }
            set { _destIndicadorIE = value; }
        }

        public string Dest_InscricaoEstadual
        {
            get { return _destInscricaoEstadual; }
            set { _destInscricaoEstadual = value; }
        }

        public string Dest_InscricaoMunicipal
        {
            get { return _destInscricaoMunicipal; }
            set { _destInscricaoMunicipal = value; }
        }

        public string Dest_Suframa
        {
            get { return _destSuframa; }
            set { _destSuframa = value; }
        }
        #endregion

        #region Elementos do local de Retirada

        /// <summary>
        /// Pickup-location fields are all independent. Leaving them null is the natural state when
        /// no separate pickup place is given.
        /// </summary>
        public string Ret_CNPJ
        {
            get { return _retCNPJ; }
            set { _retCNPJ = value; }
        }

        public string Ret_Logradouro
        {
            get { return _retLogradouro; }
            set { _retLogradouro = value; }
        }

        public string Ret_Bairro
        {
            get { return _retBairro; }
            set { _retBairro = value; }
        }

        public string Ret_Numero
        {
            get { return _retNumero; }
            set { _retNumero = value; }
        }

        public string Ret_Complemento
        {
            get { return _retComplemento; }
            set { _retComplemento = value; }
        }

        public string Ret_NomeMunicipio
        {
            get { return _retNomeMunicipio; }
            set { _retNomeMunicipio = value; }
        }

        public int Ret_CodMunicipio
        {
            get { return _retCodMunicipio; }
            set { _retCodMunicipio = value; }
        }

        public string Ret_SiglaUF
        {
            get { return _retSiglaUF; }
            set { _retSiglaUF = value; }
        }

        #endregion

        #region Elementos do Local de entrega
        /// <summary>
        /// Delivery-location fields mirror the pickup group, except that they have no
        /// complement-free variant. They are likewise null until assigned.
        /// </summary>
        public string Ent_CNPJ
        {
            get { return _entCNPJ; }
            set { _entCNPJ = value; }
        }

        public string Ent_Logradouro
        {
            get { return _entLogradouro; }
            set { _entLogradouro = value; }
        }

        public string Ent_Numero
        {
            get { return _entNumero; }
            set { _entNumero = value; }
        }

        public string Ent_Bairro
        {
            get { return _entBairro; }
            set { _entBairro = value; }
        }

        public string Ent_Complemento
        {
            get { return _entComplemento; }
            set { _entComplemento = value; }
        }

        public int Ent_CodMunicipio
        {
            get { return _entCodMunicipio; }
            set { _entCodMunicipio = value; }
        }

        public string Ent_NomeMunicipio
        {
            get { return _entNomeMunicipio; }
            set { _entNomeMunicipio = value; }
        }

        public string Ent_SiglaUF
        {
            get { return _entSiglaUF; }
            set { _entSiglaUF = value; }
        }
        #endregion

        #region Totalizadores ( ICMS )

        /// <summary>
        /// The totals are stored values, not computed ones. Adding or removing entries in
        /// ListaItens does not change any total.
        /// </summary>
        public decimal Icms_ValorTotalBaseCalculo
        {
            get { return _icmsValorTotalBaseCalculo; }
            set { _icmsValorTotalBaseCalculo = value; }
        }

        public decimal Icms_ValorTotal
        {
            get { return _icmsValorTotal; }
            set { _icmsValorTotal = value; }
        }

        public decimal Icms_ValorTotalDesonerado
        {
            get { return _icmsValorTotalDesonerado; }
            set { _icmsValorTotalDesonerado = value; }
        }

        public decimal Icms_ValorBCST
        {
            get { return _icmsValorBCST; }
            set { _icmsValorBCST = value; }
        }

        public decimal Icms_ValorTotalST
        {
            get { return _icmsValorTotalST; }
            set { _icmsValorTotalST = value; }
        }

        /// <summary>
        /// For example, with two items of 10.00 and 5.50 in ListaItens, this still reads 0 until a
        /// caller assigns 15.50.
        /// </summary>
        public decimal Icms_ValorTotalProdServicos
        {
            get { return _icmsValorTotalProdServicos; }
            set { _icmsValorTotalProdServicos = value; }
        }

        public decimal Icms_ValorTotalFrete
        {
            get { return _icmsValorTotalFrete; }
            set { _icmsValorTotalFrete = value; }
        }

        public decimal Icms_ValorTotalSeguro
        {
            get { return _icmsValorTotalSeguro; }
            set { _icmsValorTotalSeguro = value; }
        }

        /// <summary>
        /// The discount total is not subtracted from anything here. Each total is read back exactly
        /// as written.
        /// </summary>
        public decimal Icms_ValorTotalDesconto
        {
            get { return _icmsValorTotalDesconto; }
            set { _icmsValorTotalDesconto = value; }
        }

        public decimal Icms_ValorTotalImpostoImportacao
        {
            get { return _icmsValorTotalImpostoImportacao; }
            set { _icmsValorTotalImpostoImportacao = value; }
        }

        public decimal Icms_ValorTotalIPI
        {
            get { return _icmsValorTotalIPI; }
            set { _icmsValorTotalIPI = value; }
        }

        public decimal Icms_ValorTotalPIS
        {
            get { return _icmsValorTotalPIS; }
            set { _icmsValorTotalPIS = value; }
        }

        public decimal Icms_ValorTotalCOFINS
        {
            get { return _icmsValorTotalCOFINS; }
            set { _icmsValorTotalCOFINS = value; }
        }

        public decimal Icms_ValorTotalOutro
        {
            get { return _icmsValorTotalOutro; }
            set { _icmsValorTotalOutro = value; }
        }

        public decimal Icms_ValorNF
        {
            get { return _icmsValorNF; }
            set { _icmsValorNF = value; }
        }
        /// <summary>
        /// The property name is used as it stands. Renaming it would change its serialized element
        /// name.
        /// </summary>
        public decimal Icms_ValorTatalAproxTrib
        {
            get { return _icmsValorTatalAproxTrib; }
            set { _icmsValorTatalAproxTrib = value; }
        }

        #endregion

        #region TOTALIZADORES (ISSQN)

        /// <summary>
        /// The service totals form a group separate from the goods totals above. The class keeps no
        /// sum across the two groups.
        /// </summary>
        public decimal Issqn_ValorTotalServico
        {
            get { return _issqnValorTotalServico; }
            set { _issqnValorTotalServico = value; }
        }

        public decimal Issqn_ValorTotalBaseCalculo
        {
            get { return _issqnValorTotalBaseCalculo; }
            set { _issqnValorTotalBaseCalculo = value; }
        }

        public decimal Issqn_ValorTotal
        {
            get { return _issqnValorTotal; }
            set { _issqnValorTotal = value; }
        }

        public decimal Issqn_ValorTotalPIS
        {
            get { return _issqnValorTotalPIS; }
            set { _issqnValorTotalPIS = value; }
        }

        public decimal Issqn_ValorTotalCOFINS
        {
            get { return _issqnValorTotalCOFINS; }
            set { _issqnValorTotalCOFINS = value; }
        }

        /// <summary>
        /// An unset service date reads as DateTime.MinValue, the same as the other DateTime fields.
        /// </summary>
        public DateTime Issqn_DataServico
        {
            get { return _issqnDataServico; }
            set { _issqnDataServico = value; }
        }

        public decimal Issqn_ValorDeducao
        {
            get { return _issqnValorDeducao; }
            set { _issqnValorDeducao = value; }
        }

        public decimal Issqn_ValorRetencaoINSS
        {
            get { return _issqnValorRetencaoINSS; }
            set { _issqnValorRetencaoINSS = value; }
        }

        public decimal Issqn_ValorRetencaoIR
        {
            get { return _issqnValorRetencaoIR; }
            set { _issqnValorRetencaoIR = value; }
        }

        public decimal Issqn_ValorRetencaoCSLL
        {
            get { return _issqnValorRetencaoCSLL; }
            set { _issqnValorRetencaoCSLL = value; }
        }

        public decimal Issqn_Outro
        {
            get { return _issqnOutro; }
            set { _issqnOutro = value; }
        }

        public decimal Issqn_ValorDescIncond
        {
            get { return _issqnValorDescIncond; }
            set { _issqnValorDescIncond = value; }
        }

        public decimal Issqn_ValorDescCond
        {
            get { return _issqnValorDescCond; }
            set { _issqnValorDescCond = value; }
        }

        /// <summary>
        /// The indicators in this group are bare ints with no defined range here, and 0 is both the
        /// default and a storable value.
        /// </summary>
        public int Issqn_IndicadorISSRetido
        {
            get { return _issqnIndicadorISSRetido; }
            set { _issqnIndicadorISSRetido = value; }
        }

        public int Issqn_IndicadorExigibilidade
        {
            get { return _issqnIndicadorExigibilidade; }
            set { _issqnIndicadorExigibilidade = value; }
        }

        /// <summary>
        /// The service code is a string, so any dots or leading zeros in it are preserved.
        /// </summary>
        public string Issqn_CodServicoMunicipio
        {
            get { return _issqnCodServicoMunicipio; }
            set { _issqnCodServicoMunicipio = value; }
        }

        public int Issqn_CodMunicipio
        {
            get { return _issqnCodMunicipio; }
            set { _issqnCodMunicipio = value; }
        }

        public int Issqn_CodPais
        {
            get { return _issqnCodPais; }
            set { _issqnCodPais = value; }
        }

        public string Issqn_NumeroProcesso
        {
            get { return _issqnNumeroProcesso; }
            set { _issqnNumeroProcesso = value; }
        }

        public int Issqn_CodRegimeEspTrib
        {
            get { return _issqnCodRegimeEspTrib; }
            set { _issqnCodRegimeEspTrib = value; }
        }

        public int Issqn_IndicadorIncentivo
        {
            get { return _issqnIndicadorIncentivo; }
            set { _issqnIndicadorIncentivo = value; }
        }

        #endregion

        #region Retecoes Tributaios
        /// <summary>
        /// The withheld amounts are independent decimals. The class does not derive any of them
        /// from the base-calculation fields beside them.
        /// </summary>
        public decimal Reten_ValorTotalRetidoPIS
        {
            get { return _retenValorTotalRetidoPIS; }
            set { _retenValorTotalRetidoPIS = value; }
        }

        /// <summary>
        /// The property name is used as it stands. Its serialized element name matches it exactly.
        /// </summary>
        public decimal Reten_ValorTotalRetidoCONFIS
        {
            get { return _retenValorTotalRetidoCONFIS; }
            set { _retenValorTotalRetidoCONFIS = value; }
        }

        public decimal Reten_ValorTotalRetidoCSLL
        {
            get { return _retenValorTotalRetidoCSLL; }
            set { _retenValorTotalRetidoCSLL = value; }
        }

        public decimal Reten_ValorTotalBaseCalculoIRRF
        {
            get { return _retenValorTotalBaseCalculoIRRF; }
            set { _retenValorTotalBaseCalculoIRRF = value; }
        }

        /// <summary>
        /// The withheld amount is not computed from Reten_ValorTotalBaseCalculoIRRF. Both are
        /// stored as assigned.
        /// </summary>
        public decimal Reten_ValorTotalRetidoIRRF
        {
            get { return _retenValorTotalRetidoIRRF; }
            set { _retenValorTotalRetidoIRRF = value; }
        }

        public decimal Reten_ValorTotalBCRetencaoPrevidencia
        {
            get { return _retenValorTotalBCRetencaoPrevidencia; }
            set { _retenValorTotalBCRetencaoPrevidencia = value; }
        }

        public decimal Reten_ValorTotalRetencaoPrevidencia
        {
            get { return _retenValorTotalRetencaoPrevidencia; }
            set { _retenValorTotalRetencaoPrevidencia = value; }
        }

        #endregion

        #region Transporte

        /// <summary>
        /// The freight mode is an int with default 0, so a new instance reports mode 0 until set.
        /// </summary>
        public int Trans_ModoFrete
        {
            get { return _transModoFrete; }
            set { _transModoFrete = value; }
        }

        /// <summary>
        /// The carrier, like the issuer and the recipient, has both CNPJ and CPF with no
        /// exclusivity enforced.
        /// </summary>
        public string Trans_CNPJ
        {
            get { return _transCNPJ; }
            set { _transCNPJ = value; }
        }

        public string Trans_CPF
        {
            get { return _transCPF; }
            set { _transCPF = value; }
        }


        public string Trans_NomeRazaoSocial
        {
            get { return _transNomeRazaoSocial; }
            set { _transNomeRazaoSocial = value; }
        }

        public string Trans_InscricaoEstadual
        {
            get { return _transInscricaoEstadual; }
            set { _transInscricaoEstadual = value; }
        }

        /// <summary>
        /// The carrier address is a single string, unlike the split address fields used for the
        /// issuer and the recipient.
        /// </summary>
        public string Trans_EnderecoCompleto
        {
            get { return _transEnderecoCompleto; }
            set { _transEnderecoCompleto = value; }
        }
        public string Trans_NomeMunicipio
        {
            get { return _transNomeMunicipio; }
            set { _transNomeMunicipio = value; }
        }

        public string Trans_SiglaUF
        {
            get { return _transSiglaUF; }
            set { _transSiglaUF = value; }
        }

        /// <summary>
        /// The transport-withholding values are all decimals and are stored independently, with no
        /// calculation between them.
        /// </summary>
        public decimal RetTrans_ValorServico
        {
            get { return _retTransValorServico; }
            set { _retTransValorServico = value; }
        }

        public decimal RetTrans_ValorBCICMS
        {
            get { return _retTransValorBCICMS; }
            set { _retTransValorBCICMS = value; }
        }

        public decimal RetTrans_PercICMSRet
        {
            get { return _retTransPercICMSRet; }
            set { _retTransPercICMSRet = value; }
        }

        /// <summary>
        /// Declared as decimal. Any value assigned, fractional or not, is kept as is.
        /// </summary>
        public decimal RetTrans_CFOP
        {
            get { return _retTransCFOP; }
            set { _retTransCFOP = value; }
        }

        public decimal RetTrans_ValorICMS
        {
            get { return _retTransValorICMS; }
            set { _retTransValorICMS = value; }
        }

        /// <summary>
        /// Also declared as decimal, unlike the int municipality codes elsewhere in this class.
        /// </summary>
        public decimal RetTrans_CodMunicipioGerador
        {
            get { return _retTransCodMunicipioGerador; }
            set { _retTransCodMunicipioGerador = value; }
        }

        /// <summary>
        /// The vehicle fields are free strings. Plate and state are not validated or normalized.
        /// </summary>
        public string VeiTrans_Placa
        {
            get { return _veiTransPlaca; }
            set { _veiTransPlaca = value; }
        }

        public string VeiTrans_SiglaUF
        {
            get { return _veiTransSiglaUF; }
            set { _veiTransSiglaUF = value; }
        }

        public string VeiTrans_RNTC
        {
            get { return _veiTransRNTC; }
            set { _veiTransRNTC = value; }
        }

        /// <summary>
        /// Trailer fields parallel the vehicle fields, with added wagon and barge strings. All are
        /// independent and null by default.
        /// </summary>
        public string Rebq_Placa
        {
            get { return _rebqPlaca; }
            set { _rebqPlaca = value; }
        }

        public string Rebq_SiglaUF
        {
            get { return _rebqSiglaUF; }
            set { _rebqSiglaUF = value; }
        }

        /// <summary>
        /// The property name is used as it stands. It is spelled differently from VeiTrans_RNTC, so
        /// the two serialize under different element names.
        /// </summary>
        public string Rebq_RTNC
        {
            get { return _rebqRTNC; }
            set { _rebqRTNC = value; }
        }

        public string Rebq_Vagao
        {
            get { return _rebqVagao; }
            set { _rebqVagao = value; }
        }

        public string Rebq_Balsa
        {
            get { return _rebqBalsa; }
            set { _rebqBalsa = value; }
        }
        #endregion

        #region Volume
        /// <summary>
        /// The volume count is an int defaulting to 0. It is not linked to the number of entries in
        /// ListaItens.
        /// </summary>
        public int Vol_Quantidade
        {
            get { return _volQuantidade; }
            set { _volQuantidade = value; }
        }

        public string Vol_Especie
        {
            get { return _volEspecie; }
            set { _volEspecie = value; }
        }

        public string Vol_Marca
        {
            get { return _volMarca; }
            set { _volMarca = value; }
        }

        public string Vol_Numeracao
        {
            get { return _volNumeracao; }
            set { _volNumeracao = value; }
        }

        /// <summary>
        /// The weights are independent decimals. For example, setting PesoLiquido to 12.5 and
        /// leaving PesoBruto unset still reads 0 for the gross weight, with no check between them.
        /// </summary>
        public decimal Vol_PesoLiquido
        {
            get { return _volPesoLiquido; }
            set { _volPesoLiquido = value; }
        }

        public decimal Vol_PesoBruto
        {
            get { return _volPesoBruto; }
            set { _volPesoBruto = value; }
        }

 
            /// <summary>
            /// The seal number is a single string, even though a shipment may carry several seals.
            /// Any splitting of it happens elsewhere.
            /// </summary>
            public string Vol_nLacre
            {
                get { return _volNLacre; }
                set { _volNLacre = value; }
            }
        #endregion

        #region Informacoes Adicionais da NFe

        /// <summary>
        /// Free text for the tax authority. No length or content rules are applied here.
        /// </summary>
        public string Info_Fisco
        {
            get { return _infoFisco; }
            set { _infoFisco = value; }
        }

        /// <summary>
        /// Free text for complementary information. It is stored unchanged, including line breaks.
        /// </summary>
        public string Info_Complementares
        {
            get { return _infoComplementares; }
            set { _infoComplementares = value; }
        }

        /// <summary>
        /// The field identifier and text form an unrelated pair of strings. Setting one does not
        /// require the other.
        /// </summary>
        public string Livre_IdentCampo
        {
            get { return _livreIdentCampo; }
            set { _livreIdentCampo = value; }
        }

        public string Livre_Texto
        {
            get { return _livreTexto; }
            set { _livreTexto = value; }
        }
        #endregion

        #region Fatura

        /// <summary>
        /// The invoice number is a string. It is not derived from Ide_NumeroNF.
        /// </summary>
        public string Fat_NumeroFatura
        {
            get { return _fatNumeroFatura; }
            set { _fatNumeroFatura = value; }
        }

        public decimal Fat_ValorOriginal
        {
            get { return _fatValorOriginal; }
            set { _fatValorOriginal = value; }
        }

        public decimal Fat_ValorDesconto
        {
            get { return _fatValorDesconto; }
            set { _fatValorDesconto = value; }
        }

        /// <summary>
        /// The net value is not computed. For example, with Fat_ValorOriginal set to 100 and
        /// Fat_ValorDesconto to 10, this still reads 0 until 90 is assigned.
        /// </summary>
        public decimal Fat_ValorLiquido
        {
            get { return _fatValorLiquido; }
            set { _fatValorLiquido = value; }
        }
        #endregion


        #region Informação de Comércio Exterior
        /// <summary>
        /// The export fields are plain strings, null unless the note is filled for export.
        /// </summary>
        public string Exp_UFSaidaPais
        {
            get { return _expUFSaidaPais; }
            set { _expUFSaidaPais = value; }
        }

        public string Exp_LocalExporta
        {
            get { return _expLocalExporta; }
            set { _expLocalExporta = value; }
        }

        public string Exp_LocalDespacho
        {
            get { return _expLocalDespacho; }
            set { _expLocalDespacho = value; }
        }
        #endregion

        /// <summary>
        /// The wrapper element is named Produtos instead of ListaItens, and each entry is written
        /// as NFeItem. Changing either string changes the XML element names that serialized data
        /// uses.
        /// </summary>
        [XmlArray("Produtos")]
        [XmlArrayItem("NFeItem", typeof(NFeItem))]
        public virtual Collection<NFeItem> ListaItens
        {
            // Returns the stored reference itself, so callers that add or remove items change this
            // note's list directly.
            get
            {
                return _listaItens;
            }
            // Replaces the whole collection. A derived class can override this setter because the
            // property is virtual.
            set
            {
                _listaItens = value;
            }
        }
        /// <summary>
        /// Only the item name is set, so the wrapper element keeps the property name
        /// ListaDuplicatas, and each entry is written as NFeDuplicata.
        /// </summary>
        [XmlArrayItem("NFeDuplicata", typeof(NFeDuplicata))]
        public List<NFeDuplicata > ListaDuplicatas
        {
            get { return _listaDuplicatas; }
            set { _listaDuplicatas = value; }
        }
        /// <summary>
        /// The wrapper element uses the property name, and each entry is written as
        /// NFeFormaPagamento. The getter returns the live list.
        /// </summary>
        [XmlArrayItem("NFeFormaPagamento", typeof(NFeFormaPagamento))]
        public List<NFeFormaPagamento > ListaFormasPagamento
        {
            get { return _listaFormasPagamento; }
            set { _listaFormasPagamento = value; }
        }
        /// <summary>
        /// The wrapper element uses the property name, and each entry is written as
        /// NFeReferenciada. The list starts empty from the constructor.
        /// </summary>
        [XmlArrayItem("NFeReferenciada", typeof(NFeReferenciada))]
        public List<NFeReferenciada > ListaReferenciada
        {
            get { return _listaReferenciada; }
            set { _listaReferenciada = value; }
        }


        /// <summary>
        /// Defaults to true from the constructor. Unlike the other scalars, a new instance does not
        /// start at the type's default.
        /// </summary>
        public bool XmlSalvarAquivo
        {
            get { return _xmlSalvarAquivo; }
            set { _xmlSalvarAquivo = value; }
        }
     
        /// <summary>
        /// Holds XML as a string. If the object is serialized, the text is escaped inside its
        /// element instead of being nested as child XML.
        /// </summary>
        public string XmlEnvio
        {
            get { return _xmlEnvio; }
            set { _xmlEnvio = value; }
        }

        /// <summary>
        /// Raw return text stored as given, in the same way as XmlEnvio. The class does not parse
        /// it into cStat or Motivo.
        /// </summary>
        public string XmlRetEnvio
        {
            get { return _xmlRetEnvio; }
            set { _xmlRetEnvio = value; }
        }

        /// <summary>
        /// A separate slot from XmlRetEnvio, so a consultation response does not overwrite the send
        /// response held there.
        /// </summary>
        public string XmlRetConsulta
        {
            get { return _xmlRetConsulta; }
            set { _xmlRetConsulta = value; }
        }


        #endregion


        /// <summary>
        /// A raw XML string like the others, null until assigned. It sits outside the regions but
        /// behaves like any other property.
        /// </summary>
        public string XmlDistribuicao
        {
            get { return _xmlDistribuicao; }
            set { _xmlDistribuicao = value; }
        }
    }
}
