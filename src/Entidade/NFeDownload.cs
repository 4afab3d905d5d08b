using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Dados da UF e do ambiente para o download de NF-e.
    /// </summary>
    public class NFeDownload
    {
        #region Variáveis Locais

        private int _codUF;
        private int _ambiente;

        #endregion

        #region Elementos do download

        public int CodUF
        {
            get { return _codUF; }
            set { _codUF = value; }
        }

        public int Ambiente
        {
            get { return _ambiente; }
            set { _ambiente = value; }
        }

        #endregion
    }
}
