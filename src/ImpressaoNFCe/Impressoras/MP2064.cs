using System.Runtime.InteropServices;
using System.Text;

namespace EvraLix.NF_e.ImpressaoNFCe.Impressoras
{
    /// <summary>
    /// Funções da DLL do fabricante (mp2064.dll) para as impressoras Bematech de 64 colunas.
    /// </summary>
    public static class MP2064
    {
        private const string Dll = "mp2064.dll";

        #region Funções da DLL

        [DllImport(Dll)]
        public static extern int ConfiguraModeloImpressora(int modelo);

        [DllImport(Dll)]
        public static extern int IniciaPorta(string porta);

        [DllImport(Dll)]
        public static extern int FechaPorta();

        [DllImport(Dll)]
        public static extern int ImprimeBmpEspecial(string arquivo, int xScale, int yScale, int angulo);

        [DllImport(Dll)]
        public static extern int ImprimeCodigoQRCODE(int coluna, int tipoCodigo, int largura, int modulo, int nivelCorrecao, string codigo);

        [DllImport(Dll)]
        public static extern int FormataTX(string texto, int tipoLetra, int italico, int sublinhado, int expandido, int enfatizado);

        [DllImport(Dll)]
        public static extern int AcionaGuilhotina(int modo);

        [DllImport(Dll)]
        public static extern int Le_Status();

        [DllImport(Dll, EntryPoint = "ComandoTX")]
        private static extern int ComandoTXBytes(byte[] comando, int tamanho);

        #endregion

        /// <summary>
        /// Envia o comando como bytes: cada caractere é um byte (ISO-8859-1), como os códigos ESC/POS pedem.
        /// </summary>
        public static int ComandoTX(string comando, int tamanho)
        {
            return ComandoTXBytes(Encoding.GetEncoding("ISO-8859-1").GetBytes(comando), tamanho);
        }
    }
}
