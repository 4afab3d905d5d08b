/*
 * Holds one row of the duplicatas grid with three slots per row. Fields without a suffix are the
 * first slot, and those ending in 1 and 2 are the second and third. All nine values are strings
 * with no logic, so four duplicatas need two objects, and any slot the filler leaves unset reads
 * as null.
 */
using System;

namespace EvraLix.NF_e.Danfe.ModelView
{
    /// <summary>
    /// Linha de duplicatas do DANFE, três por linha (dataset dts_danfe_fatura do relatório Danfe_Fatura).
    /// </summary>
    public class MV_Danfe_Fatura
    {
        #region Variáveis Locais

        private string _numero;
        private string _vencimento;
        private string _valor;
        /// <summary>
        /// Second slot of the row.
        /// </summary>
        private string _numero1;
        private string _vencimento1;
        private string _valor1;
        /// <summary>
        /// Third slot; null unless the filler sets it.
        /// </summary>
        private string _numero2;
        private string _vencimento2;
        private string _valor2;

        #endregion

        #region Campos do relatório

        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        public string Vencimento
        {
            get { return _vencimento; }
            set { _vencimento = value; }
        }

        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        /// <summary>
        /// The slot properties mirror the fields one to one, with no logic between them.
        /// </summary>
        public string Numero1
        {
            get { return _numero1; }
            set { _numero1 = value; }
        }

        public string Vencimento1
        {
            get { return _vencimento1; }
            set { _vencimento1 = value; }
        }

        public string Valor1
        {
            get { return _valor1; }
            set { _valor1 = value; }
        }

        public string Numero2
        {
            get { return _numero2; }
            set { _numero2 = value; }
        }

        public string Vencimento2
        {
            get { return _vencimento2; }
            set { _vencimento2 = value; }
        }

        public string Valor2
        {
            get { return _valor2; }
            set { _valor2 = value; }
        }

        #endregion
    }
}
