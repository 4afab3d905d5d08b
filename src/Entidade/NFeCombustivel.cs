/*
 * Holds one fuel detail for an item as five independent values behind plain properties. NFeItem
 * keeps these in its Combustiveis list, and no property checks or derives a value.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Detalhamento de combustível do item.
    /// </summary>
    public class NFeCombustivel
    {
        #region Variáveis Locais

        /// <summary>
        /// Because this is an int, a code given with leading zeros loses them, and an unset code
        /// reads as 0.
        /// </summary>
        private int _combCodigoANP;
        private decimal _combPercentualGasGLP;
        private string _combCodigoRegistroCODIF;
        private decimal _combQuantidadeFaturada;
        /// <summary>
        /// Stored as given, with no length or case check, and null until set.
        /// </summary>
        private string _combSigraUFConsumo;

        #endregion

        #region Elementos do combustível

        public int Comb_CodigoANP
        {
            get { return _combCodigoANP; }
            set { _combCodigoANP = value; }
        }

        public decimal Comb_PercentualGasGLP
        {
            get { return _combPercentualGasGLP; }
            set { _combPercentualGasGLP = value; }
        }

        public string Comb_CodigoRegistroCODIF
        {
            get { return _combCodigoRegistroCODIF; }
            set { _combCodigoRegistroCODIF = value; }
        }

        public decimal Comb_QuantidadeFaturada
        {
            get { return _combQuantidadeFaturada; }
            set { _combQuantidadeFaturada = value; }
        }

        public string Comb_SigraUFConsumo
        {
            get { return _combSigraUFConsumo; }
            set { _combSigraUFConsumo = value; }
        }

        #endregion
    }
}
