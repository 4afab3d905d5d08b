/*
 * Carries one DANFE header row, each value in a private field behind a plain get/set property,
 * with no checks, conversions or sums. Money and tax totals are decimal, images are byte arrays,
 * and the issue date is a DateTime. Two codes are int, and the rest is text kept exactly as the
 * filler wrote it. Unset members keep the language defaults: null for strings and arrays, 0 for
 * numbers and DateTime.MinValue for the date.
 */
using System;

namespace EvraLix.NF_e.Danfe.ModelView
{
    /// <summary>
    /// Dados do DANFE da NF-e (dataset dts_danfe do relatório Danfe).
    /// </summary>
    public class MV_Danfe
    {
        #region Variáveis Locais

        /// <summary>
        /// Logo image bytes. The property hands back the same array reference it was given, and
        /// nothing checks its content.
        /// </summary>
        private byte[] _logoDanfe;
        /// <summary>
        /// Bar code image bytes, held the same way as the logo; nothing here ties them to the
        /// access key text.
        /// </summary>
        private byte[] _codBarras;
        /// <summary>
        /// The access key is plain text; no length or digit check is made here.
        /// </summary>
        private string _chaveDeAcesso;
        private string _tituloCanhotoSuperiro;
        private string _razaoSocEmi;
        private string _enderecoNumeroBairroCidadeEstadoCepEmi;
        private string _telefoneFaxEmi;
        private string _serie;
        private string _numNFe;
        /// <summary>
        /// Kept as an int, so a value never set reads as 0.
        /// </summary>
        private int _entradaSaida;
        private string _nOP;
        private string _protocoloAutorizaUso;
        private string _iEEmi;
        private string _iESubstTri;
        private string _cNPJEmi;
        private string _razaoSocDest;
        private string _cNPJCPFDest;
        /// <summary>
        /// This is the only DateTime member. The exit date and time below are held as preformatted
        /// strings instead.
        /// </summary>
        private DateTime _dataEmissao;
        private string _dataEntSai;
        private string _horaEntSai;
        private string _enderecoDest;
        private string _bairroDest;
        private string _cepDest;
        private string _munDest;
        private string _foneFaxDest;
        private string _uFDest;
        private string _iEDest;
        /// <summary>
        /// From here through _valorTotNota every amount is decimal and starts at 0, so an unset
        /// total shows as zero rather than blank.
        /// </summary>
        private decimal _bsCalICMS;
        private decimal _valorICMS;
        private decimal _bsCalICMSst;
        private decimal _valorICMSst;
        private decimal _valorTotProd;
        private decimal _valorFrete;
        private decimal _valorSeguro;
        private decimal _desconto;
        private decimal _outrasDespAces;
        private decimal _valorIPI;
        private decimal _valorTotNota;
        private string _razaoSocTrans;
        private string _codigoANTT;
        /// <summary>
        /// An int code with default 0, like _entradaSaida.
        /// </summary>
        private int _tipoFrete;
        private string _placaVeic;
        private string _uFPlaca;
        private string _cNPJCPFTrans;
        private string _enderecoTrans;
        private string _munTrans;
        private string _uFTrans;
        private string _iETrans;
        private string _iMunISSQN;
        private decimal _valorTotSevicoISSQN;
        /// <summary>
        /// Unlike the ISSQN amounts around it, this base is a string, so it carries whatever
        /// formatting the filler chose.
        /// </summary>
        private string _bsCalISSQN;
        private decimal _valorISSQN;
        /// <summary>
        /// Free text for the additional information block; no length limit is applied here.
        /// </summary>
        private string _infCompl;
        private string _reserFisco;

        #endregion

        #region Campos do relatório

        /// <summary>
        /// Each property only reads or writes its own field; none touches another member.
        /// </summary>
        public byte[] LogoDanfe
        {
            get { return _logoDanfe; }
            set { _logoDanfe = value; }
        }

        public byte[] CodBarras
        {
            get { return _codBarras; }
            set { _codBarras = value; }
        }

        public string ChaveDeAcesso
        {
            get { return _chaveDeAcesso; }
            set { _chaveDeAcesso = value; }
        }

        public string TituloCanhotoSuperiro
        {
            get { return _tituloCanhotoSuperiro; }
            set { _tituloCanhotoSuperiro = value; }
        }

        public string RazaoSocEmi
        {
            get { return _razaoSocEmi; }
            set { _razaoSocEmi = value; }
        }

        /// <summary>
        /// One string holds address, number, district, city, state and postal code together, so
        /// joining them and choosing separators is the filler's job.
        /// </summary>
        public string Endereco_Numero_Bairro_Cidade_Estado_CepEmi
        {
            get { return _enderecoNumeroBairroCidadeEstadoCepEmi; }
            set { _enderecoNumeroBairroCidadeEstadoCepEmi = value; }
        }

        public string Telefone_FaxEmi
        {
            get { return _telefoneFaxEmi; }
            set { _telefoneFaxEmi = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public string NumNFe
        {
            get { return _numNFe; }
            set { _numNFe = value; }
        }

        public int EntradaSaida
        {
            get { return _entradaSaida; }
            set { _entradaSaida = value; }
        }

        public string NOP
        {
            get { return _nOP; }
            set { _nOP = value; }
        }

        public string ProtocoloAutorizaUso
        {
            get { return _protocoloAutorizaUso; }
            set { _protocoloAutorizaUso = value; }
        }

        public string IEEmi
        {
            get { return _iEEmi; }
            set { _iEEmi = value; }
        }

        public string IESubstTri
        {
            get { return _iESubstTri; }
            set { _iESubstTri = value; }
        }

        public string CNPJEmi
        {
            get { return _cNPJEmi; }
            set { _cNPJEmi = value; }
        }

        public string RazaoSocDest
        {
            get { return _razaoSocDest; }
            set { _razaoSocDest = value; }
        }

        public string CNPJCPFDest
        {
            get { return _cNPJCPFDest; }
            set { _cNPJCPFDest = value; }
        }

        /// <summary>
        /// Returns DateTime.MinValue when never assigned, since DateTime is a value type.
        /// </summary>
        public DateTime DataEmissao
        {
            get { return _dataEmissao; }
            set { _dataEmissao = value; }
        }

        /// <summary>
        /// Text, not a date, so an empty or null value is passed through as it is.
        /// </summary>
        public string DataEntSai
        {
            get { return _dataEntSai; }
            set { _dataEntSai = value; }
        }

        public string HoraEntSai
        {
            get { return _horaEntSai; }
            set { _horaEntSai = value; }
        }

        public string EnderecoDest
        {
            get { return _enderecoDest; }
            set { _enderecoDest = value; }
        }

        public string BairroDest
        {
            get { return _bairroDest; }
            set { _bairroDest = value; }
        }

        public string CepDest
        {
            get { return _cepDest; }
            set { _cepDest = value; }
        }

        public string MunDest
        {
            get { return _munDest; }
            set { _munDest = value; }
        }

        public string FoneFaxDest
        {
            get { return _foneFaxDest; }
            set { _foneFaxDest = value; }
        }

        public string UFDest
        {
            get { return _uFDest; }
            set { _uFDest = value; }
        }

        public string IEDest
        {
            get { return _iEDest; }
            set { _iEDest = value; }
        }

        /// <summary>
        /// Decimal amounts are returned exactly as stored, with no rounding here.
        /// </summary>
        public decimal BsCalICMS
        {
            get { return _bsCalICMS; }
            set { _bsCalICMS = value; }
        }

        public decimal ValorICMS
        {
            get { return _valorICMS; }
            set { _valorICMS = value; }
        }

        public decimal BsCalICMSst
        {
            get { return _bsCalICMSst; }
            set { _bsCalICMSst = value; }
        }

        public decimal ValorICMSst
        {
            get { return _valorICMSst; }
            set { _valorICMSst = value; }
        }

        public decimal ValorTotProd
        {
            get { return _valorTotProd; }
            set { _valorTotProd = value; }
        }

        public decimal ValorFrete
        {
            get { return _valorFrete; }
            set { _valorFrete = value; }
        }

        public decimal ValorSeguro
        {
            get { return _valorSeguro; }
            set { _valorSeguro = value; }
        }

        public decimal Desconto
        {
            get { return _desconto; }
            set { _desconto = value; }
        }

        public decimal OutrasDespAces
        {
            get { return _outrasDespAces; }
            set { _outrasDespAces = value; }
        }

        public decimal ValorIPI
        {
            get { return _valorIPI; }
            set { _valorIPI = value; }
        }

        /// <summary>
        /// This total is not computed from the other amounts; it holds whatever was assigned, even
        /// if the parts do not add up to it.
        /// </summary>
        public decimal ValorTotNota
        {
            get { return _valorTotNota; }
            set { _valorTotNota = value; }
        }

        public string RazaoSocTrans
        {
            get { return _razaoSocTrans; }
            set { _razaoSocTrans = value; }
        }

        public string CodigoANTT
        {
            get { return _codigoANTT; }
            set { _codigoANTT = value; }
        }

        /// <summary>
        /// Returns the stored int; the class gives no meaning to its values.
        /// </summary>
        public int TipoFrete
        {
            get { return _tipoFrete; }
            set { _tipoFrete = value; }
        }

        public string PlacaVeic
        {
            get { return _placaVeic; }
            set { _placaVeic = value; }
        }

        public string UFPlaca
        {
            get { return _uFPlaca; }
            set { _uFPlaca = value; }
        }

        public string CNPJCPFTrans
        {
            get { return _cNPJCPFTrans; }
            set { _cNPJCPFTrans = value; }
        }

        public string EnderecoTrans
        {
            get { return _enderecoTrans; }
            set { _enderecoTrans = value; }
        }

        public string MunTrans
        {
            get { return _munTrans; }
            set { _munTrans = value; }
        }

        public string UFTrans
        {
            get { return _uFTrans; }
            set { _uFTrans = value; }
        }

        public string IETrans
        {
            get { return _iETrans; }
            set { _iETrans = value; }
        }

        public string IMunISSQN
        {
            get { return _iMunISSQN; }
            set { _iMunISSQN = value; }
        }

        /// <summary>
        /// Decimal, while the ISSQN base just below is text.
        /// </summary>
        public decimal ValorTotSevicoISSQN
        {
            get { return _valorTotSevicoISSQN; }
            set { _valorTotSevicoISSQN = value; }
        }

        public string BsCalISSQN
        {
            get { return _bsCalISSQN; }
            set { _bsCalISSQN = value; }
        }

        public decimal ValorISSQN
        {
            get { return _valorISSQN; }
            set { _valorISSQN = value; }
        }

        public string InfCompl
        {
            get { return _infCompl; }
            set { _infCompl = value; }
        }

        /// <summary>
        /// Last member; its text is returned as stored and is null when unset.
        /// </summary>
        public string ReserFisco
        {
            get { return _reserFisco; }
            set { _reserFisco = value; }
        }

        #endregion
    }
}
