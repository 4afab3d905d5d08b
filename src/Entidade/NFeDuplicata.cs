/*
 * Holds one duplicate of the billing as a number, a due date and an amount. Each is a plain stored
 * value with no checks.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Duplicata da cobrança da NFe.
    /// </summary>
    public class NFeDuplicata
    {
        #region Variáveis Locais

        private string _dupNumeroDuplicata;
        /// <summary>
        /// The due date is text, not DateTime, so its format is whatever the caller sets, and no
        /// property here parses it.
        /// </summary>
        private string _dupDataVencimento;
        private decimal _dupValorDuplicata;

        #endregion

        #region Elementos da duplicata

        public string Dup_NumeroDuplicata
        {
            get { return _dupNumeroDuplicata; }
            set { _dupNumeroDuplicata = value; }
        }

        public string Dup_DataVencimento
        {
            get { return _dupDataVencimento; }
            set { _dupDataVencimento = value; }
        }

        public decimal Dup_ValorDuplicata
        {
            get { return _dupValorDuplicata; }
            set { _dupValorDuplicata = value; }
        }

        #endregion
    }
}
