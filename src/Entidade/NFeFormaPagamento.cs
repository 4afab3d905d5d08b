/*
 * Holds one payment entry: the method code and the amount, plus Card_ fields that keep their
 * defaults when no card data is given. No property links or checks them.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Forma de pagamento da NFC-e; os campos Card_ são do grupo do cartão.
    /// </summary>
    public class NFeFormaPagamento
    {
        #region Variáveis Locais

        private int _formaPagamento;
        private decimal _valor;
        /// <summary>
        /// The Card_ fields are independent of _formaPagamento, so setting them does not change the
        /// method. Unset, they read as null, 0 and null.
        /// </summary>
        private string _cardCnpj;
        private int _cardBand;
        private string _cardNumAutorizacao;

        #endregion

        #region Elementos do pagamento

        public int FormaPagamento
        {
            get { return _formaPagamento; }
            set { _formaPagamento = value; }
        }

        public decimal Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        public string Card_Cnpj
        {
            get { return _cardCnpj; }
            set { _cardCnpj = value; }
        }

        public int Card_Band
        {
            get { return _cardBand; }
            set { _cardBand = value; }
        }

        public string Card_NumAutorizacao
        {
            get { return _cardNumAutorizacao; }
            set { _cardNumAutorizacao = value; }
        }

        #endregion
    }
}
