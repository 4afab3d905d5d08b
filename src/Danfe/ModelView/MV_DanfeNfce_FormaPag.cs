using System;

namespace EvraLix.NF_e.Danfe.ModelView
{
    /// <summary>
    /// Forma de pagamento do DANFE da NFC-e (dataset dts_forma_pagamento do relatório DanfeNfce).
    /// </summary>
    public class MV_DanfeNfce_FormaPag
    {
        #region Variáveis Locais

        private string _forma;
        private string _valor;

        #endregion

        #region Campos do relatório

        public string Forma
        {
            get { return _forma; }
            set { _forma = value; }
        }

        public string Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        #endregion
    }
}
