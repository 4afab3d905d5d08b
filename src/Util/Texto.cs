/*
 * Text helpers clean and mask fiscal data. One strips every non-digit. Another transliterates
 * accented Latin letters to ASCII and then deletes the remaining characters from 0x7B to 0xFF,
 * plus quotes and the euro sign. Three more apply the CNPJ, CEP and CPF masks when the input has
 * exactly the expected length. All methods are static and keep no state, so they can be called in
 * any order.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace EvraLix.NF_e.Util
{
    /// <summary>
    /// Classe com métodos utilitários para tratamento e formatação de texto
    /// </summary>
    public class Texto
    {
        /// <summary>
        /// Remove caracteres não numéricos da string repassada
        /// </summary>
        /// <param name="texto">String que será formatada</param>
        /// <returns></returns>
        public static string RemoverCaracteresNaoNumericos(string texto)
        {
            StringBuilder builder = new StringBuilder(texto);
            Regex regex;
            // Only ASCII digits survive, e.g. 12.345-678 becomes 12345678; a null input yields an
            // empty string, since StringBuilder treats null as empty.
            regex = new Regex("[^0-9]");
            builder = new StringBuilder(regex.Replace(builder.ToString(), ""));

            return builder.ToString();
        }

        /// <summary>
        /// Remove caracteres especiais da string repassada.        
        /// </summary>
        /// <param name="texto">String que será formatada.</param>
        /// <returns></returns>
        public static string RemoverCaracteresEspeciais(string texto)
        {
            // A null input also yields an empty string here.
            StringBuilder builder = new StringBuilder(texto);
            Regex regex;
            Regex regex2;
            Regex regex3;
            Regex regex4;
            Regex regex5;
            Regex regex6;
            Regex regex7;
            Regex regex8;
            Regex regex9;
            Regex regex10;
            Regex regex11;
            Regex regex12;
            Regex regex13;
            Regex regex14;
            Regex regex15;
            Regex regex16;
            Regex regex17;
            Regex regex18;
            Regex regex19;
            Regex regex20;
            Regex regex21;
            Regex regex22;
            Regex regex23;
            Regex regex24;
            // Each pattern maps a set of accented variants to one plain letter; µ is mapped to u,
            // and the ligatures æ, Æ, œ and Œ expand to two letters.
            regex = new Regex("[ãàâäáå]");
            regex2 = new Regex("[ÃÀÂÄÁÅ]");
            regex3 = new Regex("[éèêë]");
            regex4 = new Regex("[ÉÈÊË]");
            regex5 = new Regex("[íìîï]");
            regex6 = new Regex("[ÍÌÎÏ]");
            regex7 = new Regex("[õòóôö]");
            regex8 = new Regex("[ÕÓÒÔÖ]");
            regex9 = new Regex("[ùúûüµ]");
            regex10 = new Regex("[ÜÚÙÛ]");
            regex11 = new Regex("[ýÿ]");
            regex12 = new Regex("[Ý]");
            regex13 = new Regex("[æ]");
            regex14 = new Regex("[Æ]");
            regex15 = new Regex("[œ]");
            regex16 = new Regex("[Œ]");
            regex17 = new Regex("[ç]");
            regex18 = new Regex("[Ç]");
            regex19 = new Regex("[Ð]");
            regex20 = new Regex("[ñ]");
            regex21 = new Regex("[Ñ]");
            regex22 = new Regex("[š]");
            regex23 = new Regex("[Š]");
            StringBuilder builder2 = new StringBuilder();
            // Lists every character from 0x7B ({) to 0xFF (ÿ), separated by |; inside a character
            // class the | is just another literal, so it is removed as well.
            for (int i = 0x7b; i <= 0xff; i++)
            {
                builder2.AppendFormat("{0}{1}", builder2.Length > 0 ? "|" : "", (char)i);
            }

            // The class of characters to delete is the range built above, the pipe, double and
            // single quotes, and the euro sign.
            regex24 = new Regex(string.Format("[{0}|\"|'|€]", builder2.ToString()));
            // The order matters: the Latin-1 accented letters lie in the 0x7B–0xFF band, so
            // running regex24 first would delete letters such as ã or Ç instead of turning them
            // into a and C.
            builder = new StringBuilder(regex.Replace(builder.ToString(), "a"));
            builder = new StringBuilder(regex2.Replace(builder.ToString(), "A"));
            builder = new StringBuilder(regex3.Replace(builder.ToString(), "e"));
            builder = new StringBuilder(regex4.Replace(builder.ToString(), "E"));
            builder = new StringBuilder(regex5.Replace(builder.ToString(), "i"));
            builder = new StringBuilder(regex6.Replace(builder.ToString(), "I"));
            builder = new StringBuilder(regex7.Replace(builder.ToString(), "o"));
            builder = new StringBuilder(regex8.Replace(builder.ToString(), "O"));
            builder = new StringBuilder(regex9.Replace(builder.ToString(), "u"));
            builder = new StringBuilder(regex10.Replace(builder.ToString(), "U"));
            builder = new StringBuilder(regex11.Replace(builder.ToString(), "y"));
            builder = new StringBuilder(regex12.Replace(builder.ToString(), "Y"));
            builder = new StringBuilder(regex13.Replace(builder.ToString(), "ae"));
            builder = new StringBuilder(regex14.Replace(builder.ToString(), "AE"));
            builder = new StringBuilder(regex15.Replace(builder.ToString(), "oe"));
            builder = new StringBuilder(regex16.Replace(builder.ToString(), "OE"));
            builder = new StringBuilder(regex17.Replace(builder.ToString(), "c"));
            builder = new StringBuilder(regex18.Replace(builder.ToString(), "C"));
            builder = new StringBuilder(regex19.Replace(builder.ToString(), "D"));
            builder = new StringBuilder(regex20.Replace(builder.ToString(), "n"));
            builder = new StringBuilder(regex21.Replace(builder.ToString(), "N"));
            builder = new StringBuilder(regex22.Replace(builder.ToString(), "s"));
            builder = new StringBuilder(regex23.Replace(builder.ToString(), "S"));
            // The last step removes whatever the maps above left in that band, such as ø, ß, ð, «,
            // » or ~, so Ação «ok» becomes Acao ok. Characters above 0xFF other than œ, Œ, š, Š
            // and € pass through unchanged.
            builder = new StringBuilder(regex24.Replace(builder.ToString(), ""));
            return builder.ToString();
        }

        /// <summary>
        /// Formata uma string para o formato de CNPJ, máscara 00.000.000/0000-00
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        public static string FormatarCNPJ(string valor)
        {
            // The mask is applied only for exactly 14 characters, e.g. 12345678000195 becomes
            // 12.345.678/0001-95. Any other length is returned unchanged, digits are not checked,
            // and a null value throws on Length.
            if (valor.Length == 14)
            {
                StringBuilder newValor = new StringBuilder();
                newValor.Append(valor.Substring(0, 2));
                newValor.Append(".");
                newValor.Append(valor.Substring(2, 3));
                newValor.Append(".");
                newValor.Append(valor.Substring(5, 3));
                newValor.Append("/");
                newValor.Append(valor.Substring(8, 4));
                newValor.Append("-");
                newValor.Append(valor.Substring(12, 2));
                return newValor.ToString();
            }
            else
                return valor;
        }

        /// <summary>
        /// Formata uma string para o formato de CEP, máscara 00.000-000
        /// </summary>
        /// <param name="valorCEP">Valor do CEP a ser formatado</param>
        /// <returns></returns>
        public static string FormatarCEP(string valorCEP)
        {

            // Exactly 8 characters are masked, e.g. 12345678 becomes 12.345-678; other lengths
            // come back as given.
            if (valorCEP.Length == 8)
            {
                StringBuilder newValor = new StringBuilder();
                newValor.Append(valorCEP.Substring(0, 2));
                newValor.Append(".");
                newValor.Append(valorCEP.Substring(2, 3));
                newValor.Append("-");
                newValor.Append(valorCEP.Substring(5, 3));
                return newValor.ToString();
            }
            else
                return valorCEP;
        }

        /// <summary>
        /// Formata uma string para o formato de CPF, máscara 000.000.000-00
        /// </summary>
        /// <param name="valorCPF">Valor do CPF a ser formatado</param>
        /// <returns></returns>
        public static string FormatarCPF(string valorCPF)
        {

            // Exactly 11 characters are masked, e.g. 12345678901 becomes 123.456.789-01; check
            // digits are not validated, and other lengths come back unchanged.
            if (valorCPF.Length == 11)
            {
                StringBuilder newValor = new StringBuilder();
                newValor.Append(valorCPF.Substring(0, 3));
                newValor.Append(".");
                newValor.Append(valorCPF.Substring(3, 3));
                newValor.Append(".");
                newValor.Append(valorCPF.Substring(6, 3));
                newValor.Append("-");
                newValor.Append(valorCPF.Substring(9, 2));
                return newValor.ToString();
            }
            else
                return valorCPF;
        }
    }
}
