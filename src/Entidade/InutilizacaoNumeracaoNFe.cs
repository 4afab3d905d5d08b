/*
 * Holds fourteen independent values behind plain properties: ints for CodUf, Ambiente, Ano,
 * Modelo, Serie and the two ends of the number range, and strings for the rest. No property checks
 * ranges, builds TagId or parses cStat, nProt or dhRecbto. Any such work lies with the code that
 * fills or reads the object.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Pedido de inutilização de uma faixa de numeração e o retorno da SEFAZ.
    /// </summary>
    public class InutilizacaoNumeracaoNFe
    {
        #region Variáveis Locais

        /// <summary>
        /// Ints default to zero, so an unset CodUf, Ambiente, Ano, Modelo or Serie reads as 0
        /// rather than as missing.
        /// </summary>
        private int _codUf;
        private int _ambiente;
        private int _ano;
        private int _modelo;
        private int _serie;
        /// <summary>
        /// Nothing ties _numInicial to _numFinal: no check keeps the first at or below the second,
        /// so the caller must keep that order.
        /// </summary>
        private int _numInicial;
        private int _numFinal;
        private string _cnpj;
        private string _justificativa;
        private string _tagId;
        /// <summary>
        /// These strings stay null until set. dhRecbto is kept as raw text, so any reading of it as
        /// a date is left to the code that uses it.
        /// </summary>
        private string _cStat;
        private string _xMotivo;
        private string _nProt;
        private string _dhRecbto;

        #endregion

        #region Elementos da inutilização

        public int CodUf
        {
            get { return _codUf; }
            set { _codUf = value; }
        }

        public int Ambiente
        {
            get { return _ambiente; }
            set { _ambiente = value; }
        }

        public int Ano
        {
            get { return _ano; }
            set { _ano = value; }
        }

        public int Modelo
        {
            get { return _modelo; }
            set { _modelo = value; }
        }

        public int Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public int NumInicial
        {
            get { return _numInicial; }
            set { _numInicial = value; }
        }

        public int NumFinal
        {
            get { return _numFinal; }
            set { _numFinal = value; }
        }

        public string Cnpj
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

        public string Justificativa
        {
            get { return _justificativa; }
            set { _justificativa = value; }
        }

        public string TagId
        {
            get { return _tagId; }
            set { _tagId = value; }
        }

        public string cStat
        {
            get { return _cStat; }
            set { _cStat = value; }
        }

        public string xMotivo
        {
            get { return _xMotivo; }
            set { _xMotivo = value; }
        }

        public string nProt
        {
            get { return _nProt; }
            set { _nProt = value; }
        }

        public string dhRecbto
        {
            get { return _dhRecbto; }
            set { _dhRecbto = value; }
        }

        #endregion
    }
}
