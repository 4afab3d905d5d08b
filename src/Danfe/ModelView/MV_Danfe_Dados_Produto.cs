/*
 * Holds one product line of the DANFE as seventeen string properties over private fields, with no
 * logic. Quantities, prices, rates and tax amounts are all text, so decimal places and separators
 * come from whoever fills the object.
 */
using System;

namespace EvraLix.NF_e.Danfe.ModelView
{
    /// <summary>
    /// Linha de produto do DANFE (dataset dts_dados_produto do relatório Danfe_Dados_Produto).
    /// </summary>
    public class MV_Danfe_Dados_Produto
    {
        #region Variáveis Locais

        private string _codigo;
        private string _descricaoProduto;
        private string _nCMSH;
        private string _cST;
        private string _cFOP;
        private string _unid;
        private string _qTD;
        /// <summary>
        /// Unit and total value are separate strings. Nothing here checks that the total equals
        /// quantity times unit value, for example 2 × 5,00 = 10,00.
        /// </summary>
        private string _vlrUnit;
        private string _vlrTotal;
        private string _bCICMS;
        private string _vlrICMS;
        private string _vlrIPI;
        /// <summary>
        /// Percentages are text as well, so no range is enforced.
        /// </summary>
        private string _percICM;
        private string _percIPI;
        /// <summary>
        /// The three taxable unit, quantity and value members sit beside the commercial ones and
        /// are just as unchecked.
        /// </summary>
        private string _uniTrib;
        private string _qtdTrib;
        private string _valorTrib;

        #endregion

        #region Campos do relatório

        /// <summary>
        /// Every accessor just returns or stores its own field, so unset members read as null.
        /// </summary>
        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string DescricaoProduto
        {
            get { return _descricaoProduto; }
            set { _descricaoProduto = value; }
        }

        public string NCMSH
        {
            get { return _nCMSH; }
            set { _nCMSH = value; }
        }

        public string CST
        {
            get { return _cST; }
            set { _cST = value; }
        }

        public string CFOP
        {
            get { return _cFOP; }
            set { _cFOP = value; }
        }

        public string Unid
        {
            get { return _unid; }
            set { _unid = value; }
        }

        public string QTD
        {
            get { return _qTD; }
            set { _qTD = value; }
        }

        public string VlrUnit
        {
            get { return _vlrUnit; }
            set { _vlrUnit = value; }
        }

        public string VlrTotal
        {
            get { return _vlrTotal; }
            set { _vlrTotal = value; }
        }

        public string BCICMS
        {
            get { return _bCICMS; }
            set { _bCICMS = value; }
        }

        public string VlrICMS
        {
            get { return _vlrICMS; }
            set { _vlrICMS = value; }
        }

        public string VlrIPI
        {
            get { return _vlrIPI; }
            set { _vlrIPI = value; }
        }

        public string PercICM
        {
            get { return _percICM; }
            set { _percICM = value; }
        }

        public string PercIPI
        {
            get { return _percIPI; }
            set { _percIPI = value; }
        }

        public string UniTrib
        {
            get { return _uniTrib; }
            set { _uniTrib = value; }
        }

        public string QtdTrib
        {
            get { return _qtdTrib; }
            set { _qtdTrib = value; }
        }

        /// <summary>
        /// Last member; a string like all the others.
        /// </summary>
        public string ValorTrib
        {
            get { return _valorTrib; }
            set { _valorTrib = value; }
        }

        #endregion
    }
}
