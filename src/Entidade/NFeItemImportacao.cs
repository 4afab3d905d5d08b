/*
 * Holds one import declaration for an item: document data, clearance place and date, transport and
 * intermediary codes, and a list of ImportacaoAdicao entries. The constructor creates that list
 * empty so additions can be appended at once. Every other member is a plain stored value with no
 * checks.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Declaração de importação (DI) do item.
    /// </summary>
    public class NFeItemImportacao
    {
        /// <summary>
        /// As listas começam vazias, como as da NFe.
        /// </summary>
        public NFeItemImportacao()
        {
            // Without this line, the list would be null and the first Add would throw a
            // NullReferenceException.
            this.ListaAdicao = new List<ImportacaoAdicao>();
        }

        #region Variáveis Locais

        private string _numeroDocumento;
        /// <summary>
        /// DateTime fields are value types, so unset they hold DateTime.MinValue rather than null,
        /// and a missing date cannot be told apart from that value.
        /// </summary>
        private DateTime _dataRegistro;
        private string _localDesembaraco;
        private string _ufDesembaraco;
        private DateTime _dataDesembaraco;
        /// <summary>
        /// Codes held as ints read as 0 when unset and lose any leading zeros.
        /// </summary>
        private int _tipoViaTransporte;
        private decimal _valorAFRMM;
        private int _tipoIntermedio;
        private string _cNPJ;
        private string _uFTerceiro;
        private string _codExportador;
        private List<ImportacaoAdicao> _listaAdicao;

        #endregion

        #region Elementos da importação

        public string NumeroDocumento
        {
            get { return _numeroDocumento; }
            set { _numeroDocumento = value; }
        }

        public DateTime DataRegistro
        {
            get { return _dataRegistro; }
            set { _dataRegistro = value; }
        }

        public string LocalDesembaraco
        {
            get { return _localDesembaraco; }
            set { _localDesembaraco = value; }
        }

        public string UfDesembaraco
        {
            get { return _ufDesembaraco; }
            set { _ufDesembaraco = value; }
        }

        public DateTime DataDesembaraco
        {
            get { return _dataDesembaraco; }
            set { _dataDesembaraco = value; }
        }

        public int TipoViaTransporte
        {
            get { return _tipoViaTransporte; }
            set { _tipoViaTransporte = value; }
        }

        public decimal ValorAFRMM
        {
            get { return _valorAFRMM; }
            set { _valorAFRMM = value; }
        }

        public int TipoIntermedio
        {
            get { return _tipoIntermedio; }
            set { _tipoIntermedio = value; }
        }

        public string CNPJ
        {
            get { return _cNPJ; }
            set { _cNPJ = value; }
        }

        public string UFTerceiro
        {
            get { return _uFTerceiro; }
            set { _uFTerceiro = value; }
        }

        public string CodExportador
        {
            get { return _codExportador; }
            set { _codExportador = value; }
        }

        /// <summary>
        /// The setter keeps the given list itself, so the caller and this object share it. Setting
        /// null makes later Add calls through this property fail.
        /// </summary>
        public List<ImportacaoAdicao> ListaAdicao
        {
            get { return _listaAdicao; }
            set { _listaAdicao = value; }
        }

        #endregion
    }
}
