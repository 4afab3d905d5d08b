/*
 * Serves as both the request and the answer of a taxpayer registry query. The example program
 * reads it from XML, passes it to ConsultaCadastro.Consultar and prints the same object, so the
 * query keys and the returned data share one instance. Every member is a plain get/set property
 * over a private field. The three dates are nullable, so a missing date stays null instead of
 * becoming DateTime.MinValue.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Consulta ao cadastro de contribuintes e os dados que a SEFAZ retorna.
    /// </summary>
    public class CadastroContribuinte
    {
        /// <summary>
        /// Documento pelo qual o contribuinte é consultado.
        /// </summary>
        public enum TipoConsulta
        {
            /// <summary>
            /// First member, value 0, so a TpConsulta that is never set reads as IE.
            /// </summary>
            IE,
            CNPJ,
            CPF
        }

        #region Variáveis Locais

        /// <summary>
        /// Picks which of Cnpj, Cpf or Ie is the key. The class itself does not check that the
        /// matching member is filled.
        /// </summary>
        private CadastroContribuinte.TipoConsulta _tpConsulta;
        /// <summary>
        /// The state is held twice, as a numeric code and as a text abbreviation; nothing here
        /// keeps the two in step.
        /// </summary>
        private int _codUF;
        private string _siglaUF;
        private string _cnpj;
        private string _cpf;
        private string _ie;
        /// <summary>
        /// Status code and message of the answer; cStatus is 0 until set.
        /// </summary>
        private int _cStatus;
        private string _xMotivo;
        private int _codSituacao;
        /// <summary>
        /// The indicator values are ints with default 0, and the class gives them no meaning.
        /// </summary>
        private int _indCredNFe;
        private int _indCredCTe;
        private string _razaoSocial;
        private string _nomeFantasia;
        private string _regimeApuracao;
        private string _cnae;
        /// <summary>
        /// Nullable, so null means no date was set.
        /// </summary>
        private DateTime? _dataIniAtividade;
        private DateTime? _dataUltSituacao;
        private DateTime? _dataBaixa;
        private string _ieUnica;
        private string _ieAtual;
        private string _logradouro;
        private string _numero;
        private string _bairro;
        /// <summary>
        /// Municipality code and postal code are strings, so leading zeros are kept, which an int
        /// would drop.
        /// </summary>
        private string _codMunicipio;
        private string _cep;

        #endregion

        #region Elementos do cadastro

        /// <summary>
        /// Reads and writes the enum as stored; any value, even one outside the three members,
        /// passes through.
        /// </summary>
        public CadastroContribuinte.TipoConsulta TpConsulta
        {
            get { return _tpConsulta; }
            set { _tpConsulta = value; }
        }

        public int CodUF
        {
            get { return _codUF; }
            set { _codUF = value; }
        }

        public string SiglaUF
        {
            get { return _siglaUF; }
            set { _siglaUF = value; }
        }

        public string Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

        public string Cpf
        {
            get { return _cpf; }
            set { _cpf = value; }
        }

        public string Ie
        {
            get { return _ie; }
            set { _ie = value; }
        }

        /// <summary>
        /// cStatus and xMotivo keep lowercase names, unlike the other properties.
        /// </summary>
        public int cStatus
        {
            get { return _cStatus; }
            set { _cStatus = value; }
        }

        public string xMotivo
        {
            get { return _xMotivo; }
            set { _xMotivo = value; }
        }

        public int CodSituacao
        {
            get { return _codSituacao; }
            set { _codSituacao = value; }
        }

        public int IndCredNFe
        {
            get { return _indCredNFe; }
            set { _indCredNFe = value; }
        }

        public int IndCredCTe
        {
            get { return _indCredCTe; }
            set { _indCredCTe = value; }
        }

        public string RazaoSocial
        {
            get { return _razaoSocial; }
            set { _razaoSocial = value; }
        }

        public string NomeFantasia
        {
            get { return _nomeFantasia; }
            set { _nomeFantasia = value; }
        }

        public string RegimeApuracao
        {
            get { return _regimeApuracao; }
            set { _regimeApuracao = value; }
        }

        public string Cnae
        {
            get { return _cnae; }
            set { _cnae = value; }
        }

        public DateTime? DataIniAtividade
        {
            get { return _dataIniAtividade; }
            set { _dataIniAtividade = value; }
        }

        public DateTime? DataUltSituacao
        {
            get { return _dataUltSituacao; }
            set { _dataUltSituacao = value; }
        }

        /// <summary>
        /// Null when no date was set.
        /// </summary>
        public DateTime? DataBaixa
        {
            get { return _dataBaixa; }
            set { _dataBaixa = value; }
        }

        public string IeUnica
        {
            get { return _ieUnica; }
            set { _ieUnica = value; }
        }

        public string IeAtual
        {
            get { return _ieAtual; }
            set { _ieAtual = value; }
        }

        public string Logradouro
        {
            get { return _logradouro; }
            set { _logradouro = value; }
        }

        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        public string Bairro
        {
            get { return _bairro; }
            set { _bairro = value; }
        }

        public string CodMunicipio
        {
            get { return _codMunicipio; }
            set { _codMunicipio = value; }
        }

        /// <summary>
        /// Last member; its text is returned as stored.
        /// </summary>
        public string Cep
        {
            get { return _cep; }
            set { _cep = value; }
        }

        #endregion
    }
}
