/*
 * Holds the medicine details of an item: batch number, batch quantity, manufacture and expiry
 * dates, and maximum consumer price. Each value sits in a private field behind a plain get/set
 * property, with no checks or conversion.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Detalhamento de medicamento do item.
    /// </summary>
    public class NFeMedicamento
    {
        #region Variáveis Locais

        private string _medNumLote;
        private decimal _medQtdLote;
        /// <summary>
        /// Both dates are DateTime values, so an unset date reads DateTime.MinValue rather than
        /// null, and a reader cannot tell an unset date from that value.
        /// </summary>
        private DateTime _medDataFabricacao;
        private DateTime _medDataValidade;
        private decimal _medPrecoMaxConsumidor;

        #endregion

        #region Elementos do medicamento

        public string Med_NumLote
        {
            get { return _medNumLote; }
            set { _medNumLote = value; }
        }

        public decimal Med_QtdLote
        {
            get { return _medQtdLote; }
            set { _medQtdLote = value; }
        }

        public DateTime Med_DataFabricacao
        {
            get { return _medDataFabricacao; }
            set { _medDataFabricacao = value; }
        }

        public DateTime Med_DataValidade
        {
            get { return _medDataValidade; }
            set { _medDataValidade = value; }
        }

        public decimal Med_PrecoMaxConsumidor
        {
            get { return _medPrecoMaxConsumidor; }
            set { _medPrecoMaxConsumidor = value; }
        }

        #endregion
    }
}
