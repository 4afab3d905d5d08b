using System.Web;
using System;
namespace EvraLix.NF_e
{
    /// <summary>
    /// Localização das pastas para salvar os xml's de envio e retorno.
    /// </summary>
    public class Patch_Arquivos
    {
        string path = string.Empty;
        string pathNFCe = string.Empty;
        string anoMes = string.Empty;

        /// <summary>
        /// Base de pastas, altere se necessário.
        /// </summary>
        public Patch_Arquivos()
        {
            // Needs a live HttpContext: outside a request HttpContext.Current is null and this
            // throws. The relative path is resolved from the current request location.
            path = HttpContext.Current.Server.MapPath(@"..\NFe");
            pathNFCe = HttpContext.Current.Server.MapPath(@"..\NFCe");
            // The month is fixed when the instance is created, e.g. "yyyyMM" gives six digits. All
            // paths from one instance share that month.
            anoMes = DateTime.Now.ToString(@"yyyyMM");
        }

        /// <summary>
        /// Local para salvar os arquivos da inutililzacao de numeracaoo
        /// </summary>
        public string Inutilizacao_Numeracao_Envio
        {
            // In verbatim strings "\\" stays as two backslashes. Every folder path here ends with
            // a separator.
            get { return path + string.Format(@"\\Inutilizadas\\{0}\\", anoMes); }
        }

        /// <summary>
        /// Local para salvar os arquivos de retorno da inutililzacao de numeracaoo
        /// </summary>
        public string Inutilizacao_Numeracao_Retorno
        {
            // Returns are grouped month first under Distribuicao; sends are grouped by category,
            // then month.
            get { return path + string.Format(@"\\Distribuicao\\{0}\\Inutilizadas\\", anoMes); }
        }


        public string CartaCorrecao_Envio
        {
            get { return path + string.Format(@"\\CartaoCorrecao\\{0}\\", anoMes); }
        }

        public string CartaCorreca_Retorno
        {
            get { return path + string.Format(@"\\Distribuicao\\{0}\\CartaCorrecao\\", anoMes); }
        }


        public string Cancelamento_Envio
        {
            get { return path + string.Format(@"\\Cancelamentos\\{0}\\", anoMes); }
        }

        public string Cancelamento_Retorno
        {
            // Here Retorno comes before the month, unlike the other reply folders.
            get { return path + string.Format(@"\\Cancelamentos\\Retorno\\{0}\\", anoMes); }
        }


        /// <summary>
        /// Local para salvar os arquivos de envio da NFe para Sefaz
        /// </summary>
        public string NFe_Envio
        {
            get { return path + string.Format(@"\\Assinadas\\Lotes\\{0}\\", anoMes); }
        }

        /// <summary>
        /// Local para salvar os arquivos de retorno da NFe para Sefaz
        /// </summary>
        public string NFe_Distribuicao
        {
            get { return path + string.Format(@"\\Distribuicao\\{0}\\", anoMes); }
        }


        public string NFCe_Envio
        {
            // NFC-e files use the separate NFCe base folder.
            get { return pathNFCe + string.Format(@"\\Assinadas\\Lotes\\{0}\\", anoMes); }
        }

        public string NFCe_Distribuicao
        {
            get { return pathNFCe + string.Format(@"\\Distribuicao\\{0}\\", anoMes); }
        }

        public string NFeConsultaRecebimento_Envio
        {
            // All four query properties give the same folder, so sent and returned query files
            // differ only by file name.
            get { return path + string.Format(@"\\Consulta\\{0}\\", anoMes); }
        }

        public string NFeConsultaRecebimento_Retorno
        {
            get { return path + string.Format(@"\\Consulta\\{0}\\", anoMes); }
        }

        public string NFeConsulta_Envio
        {
            get { return path + string.Format(@"\\Consulta\\{0}\\", anoMes); }
        }

        public string NFeConsulta_Retorno
        {
            get { return path + string.Format(@"\\Consulta\\{0}\\", anoMes); }
        }

        public string NFeDownload_Retorno
        {
            // No month folder: every download lands in the single Entrada folder.
            get { return path + string.Format(@"\\Entrada\\"); }
        }
    }
}
