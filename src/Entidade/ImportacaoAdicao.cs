/*
 * Holds one addition of an import declaration as four independent values behind plain properties,
 * with no checks and no derived values. NFeItemImportacao keeps these entries in its ListaAdicao.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Adição da declaração de importação.
    /// </summary>
    public class ImportacaoAdicao
    {
        #region Variáveis Locais

        /// <summary>
        /// Reads 0 until set, and because it is an int, a number written with leading zeros is kept
        /// without them.
        /// </summary>
        private int _numeroAdicao;
        private string _codFabricanteEstrangeiro;
        private decimal _valorDesconto;
        private string _numeroDrawn;

        #endregion

        #region Elementos da adição

        public int NumeroAdicao
        {
            get { return _numeroAdicao; }
            set { _numeroAdicao = value; }
        }

        public string CodFabricanteEstrangeiro
        {
            get { return _codFabricanteEstrangeiro; }
            set { _codFabricanteEstrangeiro = value; }
        }

        public decimal ValorDesconto
        {
            get { return _valorDesconto; }
            set { _valorDesconto = value; }
        }

        public string NumeroDrawn
        {
            get { return _numeroDrawn; }
            set { _numeroDrawn = value; }
        }

        #endregion
    }
}
