/*
 * Static and instance helpers for NFC-e data: the access key's check digit, payment code
 * descriptions and the per-state consultation address printed on the receipt. GerarChaveCompleta
 * appends a modulo-11 check digit to a 43-character key, RetornaDescricaoFormaPagamento maps
 * payment codes to text, and RetornarSiteConsultaNFCe picks an address by issuer state and
 * environment.
 */
using System;

using EvraLix.NF_e.Entidade;

namespace EvraLix.NF_e.Util
{
    public class NotaFiscalHelper
    {
        /// <summary>
        /// Método que retorna a chave de acesso válida (somando com o dígito verificador)
        /// </summary>
        /// <param name="chaveSemDV">Chave de 43 dígitos</param>
        /// <param name="digitoVerificador">Dígito verificador</param>
        /// <returns></returns>
        public static string GerarChaveCompleta(string chaveSemDV, out int digitoVerificador)
        {
            // Sets the out value first so the early return still yields 0.
            digitoVerificador = 0;

            // Only a 43-character key is accepted; otherwise the result is empty and the digit 0.
            if (chaveSemDV.Length != 43)
                return string.Empty;

            //Código baseado no manual técnico da SEFAZ
            int constant = 0;
            int[] multiplicadores = new int[] { 2, 3, 4, 5, 6, 7, 8, 9 };
            int numPos = 0;

            // Weights 2 to 9 cycle from the rightmost digit leftward: the last digit times 2, the
            // eighth from the end times 9, the ninth times 2 again.
            for (int i = chaveSemDV.Length - 1; i >= 0; i--)
            {


                // A non-digit character makes Convert.ToInt16 throw a FormatException.
                int number = Convert.ToInt16(chaveSemDV[i].ToString());
                int multiplier = multiplicadores[constant];
                int product = number * multiplier;
                constant++;
                if (constant == multiplicadores.Length) constant = 0;
                numPos = numPos + product;

            }

            int dv = 0;
            int resto = numPos % 11;
            // Remainders 0 and 1 give digit 0; otherwise 11 minus the remainder: sum 105 leaves 6,
            // giving 5.
            if (resto == 0 || resto == 1)
                dv = 0;
            else
                dv = 11 - resto;

            digitoVerificador = dv;

            // Appends the single digit, giving a 44-character key.
            return string.Format("{0}{1}", chaveSemDV, dv);
        }

        public static string RetornaDescricaoFormaPagamento(int forma)
        {
            string formaPagamento = string.Empty;

            // Codes not listed, such as 6 to 9, return an empty string.
            switch (forma)
            {
                case 1:
                    formaPagamento = "Dinheiro"; break;
                case 2:
                    formaPagamento = "Cheque"; break;
                case 3:
                    formaPagamento = "Cartão"; break;
                case 4:
                    formaPagamento = "Cartão de Débito"; break;
                case 5:
                    formaPagamento = "Crédito Loja"; break;
                case 10:
                    formaPagamento = "Vale Alimentação"; break;
                case 11:
                    formaPagamento = "Vale Refeição"; break;
                case 12:
                    formaPagamento = "Vale Presente"; break;
                case 13:
                    formaPagamento = "Vale Combustível"; break;
                case 99:
                    formaPagamento = "Outros"; break;
            }

            return formaPagamento;
        }

        public string RetornarSiteConsultaNFCe(NFe nfe)
        {
            string urlConsulta = "";

            // RS has one address for both environments; MT picks by Ide_Ambiente 2 or 1 and any
            // other value stays empty; AM and all other states return an empty string.
            switch (nfe.Emit_SiglaUF)
            {
                case "RS":
                    urlConsulta = "https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx";
                    break;
                case "AM":
                    if (nfe.Ide_Ambiente == 2)
                        urlConsulta = "";
                    break;
                case "MT":
                    if (nfe.Ide_Ambiente == 2)
                        urlConsulta = "http://homologacao.sefaz.mt.gov.br/nfce/consultanfce";
                    if (nfe.Ide_Ambiente == 1)
                        urlConsulta = "http://www.sefaz.mt.gov.br/nfce/consultanfce";
                    break;
            }

            return urlConsulta;
        }


    }
}
