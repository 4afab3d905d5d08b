using System.Globalization;

namespace EvraLix.NF_e.Util
{
    /// <summary>
    /// Formata os valores dos campos no padrão do leiaute.
    /// </summary>
    public static class ValidarCampo
    {
        /// <summary>
        /// Escreve o valor com o número de casas decimais e o separador pedidos, qualquer que seja a cultura da máquina.
        /// </summary>
        /// <param name="valor">Valor a formatar</param>
        /// <param name="casas">Número de casas decimais</param>
        /// <param name="separador">Separador decimal</param>
        /// <returns>Valor formatado, por exemplo 1.5 com 4 casas e '.' dá "1.5000"</returns>
        public static string ValidarCampoDecimal(decimal valor, int casas, char separador)
        {
            return valor.ToString("F" + casas, CultureInfo.InvariantCulture).Replace('.', separador);
        }
    }
}
