using System.IO;

namespace EvraLix.NF_e.Danfe
{
    /// <summary>
    /// Recursos do DANFE: as definições RDLC dos relatórios, embutidas no assembly.
    /// </summary>
    public static class Rec_Danfe
    {
        #region Relatórios

        /// <summary>
        /// DANFE da NF-e (dataset dts_danfe; sub-relatórios DanfeFatura e DanfeDadosPoduto).
        /// </summary>
        public static byte[] Danfe
        {
            get { return Ler("Danfe.rdlc"); }
        }

        /// <summary>
        /// Duplicatas do DANFE, três por linha (dataset dts_danfe_fatura).
        /// </summary>
        public static byte[] Danfe_Fatura
        {
            get { return Ler("Danfe_Fatura.rdlc"); }
        }

        /// <summary>
        /// Produtos do DANFE (dataset dts_dados_produto).
        /// </summary>
        public static byte[] Danfe_Dados_Produto
        {
            get { return Ler("Danfe_Dados_Produto.rdlc"); }
        }

        /// <summary>
        /// DANFE da NFC-e (datasets dts_danfe_nfce e dts_forma_pagamento).
        /// </summary>
        public static byte[] DanfeNfce
        {
            get { return Ler("DanfeNfce.rdlc"); }
        }

        #endregion

        private static byte[] Ler(string arquivo)
        {
            using (Stream recurso = typeof(Rec_Danfe).Assembly.GetManifestResourceStream("EvraLix.NF_e.Danfe." + arquivo))
            using (MemoryStream bytes = new MemoryStream())
            {
                recurso.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
