/*
 * Holds one export detail for an item as four plain stored values. NFeItem keeps these in its
 * ListaDadosExportacao, and no property checks the access key or the quantity.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Detalhamento da exportação do item.
    /// </summary>
    public class NFeItemExportacao
    {
        #region Variáveis Locais

        private string _numeroDrawn;
        private string _numeroRegistroExp;
        /// <summary>
        /// The access key is text, so leading zeros survive, and no length or digit check is made
        /// on it.
        /// </summary>
        private string _chaveAcesso;
        private decimal _quantidadeExp;

        #endregion

        #region Elementos da exportação

        public string NumeroDrawn
        {
            get { return _numeroDrawn; }
            set { _numeroDrawn = value; }
        }

        public string NumeroRegistroExp
        {
            get { return _numeroRegistroExp; }
            set { _numeroRegistroExp = value; }
        }

        public string ChaveAcesso
        {
            get { return _chaveAcesso; }
            set { _chaveAcesso = value; }
        }

        public decimal QuantidadeExp
        {
            get { return _quantidadeExp; }
            set { _quantidadeExp = value; }
        }

        #endregion
    }
}
