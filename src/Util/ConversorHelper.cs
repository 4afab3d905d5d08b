using System;
using System.Globalization;

namespace EvraLix.NF_e.Util
{
    /// <summary>
    /// Conversões de valores para exibição.
    /// </summary>
    public static class ConversorHelper
    {
        private const string FormatoExibicao = "dd/MM/yyyy HH:mm:ss";

        private static readonly string[] FormatosLeiaute = { "yyyy-MM-ddTHH:mm:sszzz", "yyyy-MM-ddTHH:mm:ss" };

        /// <summary>
        /// Formata a data e hora para exibição (dd/MM/yyyy HH:mm:ss), qualquer que seja a cultura da máquina.
        /// Aceita a forma do leiaute ("2016-05-10T14:30:00-03:00", mantendo a hora como escrita),
        /// a própria forma de exibição e, por último, a forma da cultura atual.
        /// </summary>
        /// <param name="dataHora">Data e hora</param>
        /// <returns>Data e hora formatada, ou vazio quando não é uma data</returns>
        public static string FormataDataHora(string dataHora)
        {
            DateTime data;
            DateTimeOffset dataLeiaute;

            if (DateTime.TryParseExact(dataHora, FormatoExibicao, CultureInfo.InvariantCulture, DateTimeStyles.None, out data))
                return data.ToString(FormatoExibicao, CultureInfo.InvariantCulture);

            if (DateTimeOffset.TryParseExact(dataHora, FormatosLeiaute, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out dataLeiaute))
                return dataLeiaute.DateTime.ToString(FormatoExibicao, CultureInfo.InvariantCulture);

            if (DateTime.TryParse(dataHora, CultureInfo.CurrentCulture, DateTimeStyles.None, out data))
                return data.ToString(FormatoExibicao, CultureInfo.InvariantCulture);

            return string.Empty;
        }
    }
}
