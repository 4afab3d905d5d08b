/*
 * Builds the consumer-copy QR code of an NFC-e. CalcularValorQRCode turns the authorised note into
 * a consultation URL. Its query carries the access key, environment, optional recipient,
 * hex-encoded issue date and digest value, totals and token id, plus a lowercase SHA-1 over that
 * query joined with the company's CSC. GerarQRCode encodes the URL as a QR matrix, paints it pixel
 * by pixel into a bitmap and returns it as a JPEG stream, and RetornaCaminhoImagemQRCode writes
 * that image as a BMP beside the executing assembly. The note must already carry a signed
 * XmlEnvio, since the digest value is read from it.
 */
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Util;
using iTextSharp.text.pdf.qrcode;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
namespace EvraLix.NF_e.ImpressaoNFCe
{
    /// <summary>
    /// Classe responsável pela geração do QR Code de uma NFCe
    /// </summary>
    public class QRCodeHelper
    {
        /// <summary>
        /// Retorna caminho da imagem QR Code da NFCe(Via Consumidor).
        /// Obs: Necessariamente a NFe recebida por parametro deve estar autorizada, pois o QR Code é calculado
        /// com dados contidos no XmlEnvio.
         /// </summary>
        /// <param name="nfe">Nfe autorizada.</param>
        /// <returns></returns>
        public string RetornaCaminhoImagemQRCode(NFe nfe)
        {
            // Null when CalcularValorQRCode yields an empty string; otherwise the stream is
            // disposed by the using block below.
            MemoryStream ms = GerarQRCode(nfe);
            string pathExe = Assembly.GetExecutingAssembly().Location;
            pathExe = Path.GetDirectoryName(pathExe);
            // The file sits in the folder of the executing assembly and is named after the access
            // key, so regenerating for the same note targets the same path.
            string pathImg = Path.Combine(pathExe, string.Format("QrCode_{0}.bmp", nfe.Ide_ChaveAcessoNFe));

            // The JPEG stream from GerarQRCode is decoded here and written again in BMP format.
            using (ms)
            using (Image img = Image.FromStream(ms))
                img.Save(pathImg, System.Drawing.Imaging.ImageFormat.Bmp);
            return pathImg;
        }

        /// <summary>
        /// Gera a imagem do QR Code de uma nota Fiscal
        /// </summary>
        /// <param name="nfe">Nfe Desejada</param>
        /// <returns>MemoryStream com a imagem do QR Code</returns>
        public MemoryStream GerarQRCode(NFe nfe)
        {
            string caminhoQRCode = CalcularValorQRCode(nfe);

            if (!string.IsNullOrEmpty(caminhoQRCode))
            {
                QRCodeWriter code = new QRCodeWriter();

                Dictionary<EncodeHintType, object> dictHints = new Dictionary<EncodeHintType, object>();
                // Level M error correction lets a reader recover roughly 15% of damaged codewords.
                dictHints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.M);

                // The requested size is 180 by 180; the returned matrix's own width and height set
                // the bitmap size below.
                var matrix = code.Encode(caminhoQRCode, 180, 180, dictHints);
                var matrixArray = matrix.GetArray();

                Bitmap bmp = new Bitmap(matrix.GetWidth(), matrix.GetHeight());
                var drawing = Graphics.FromImage(bmp);
                drawing.Clear(Color.White);

                // Each matrix cell becomes one pixel, with j used as the x coordinate and i as the
                // y coordinate; cells equal to 0 are painted black and all other values white.
                for (int j = 0; j <= matrixArray.Length - 1; j++)
                {
                    for (int i = 0; i <= matrixArray[j].Length - 1; i++)
                    {
                        if (matrixArray[i][j] == 0)
                        {
                            drawing.FillRectangle(Brushes.Black, j, i, 1, 1);
                        }
                        else
                        {
                            drawing.FillRectangle(Brushes.White, j, i, 1, 1);
                        }
                    }
                }

                drawing.Dispose();
                var ms = new MemoryStream();
                // The caller owns the returned stream and must dispose it.
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                bmp.Dispose();
                return ms;
            }
            // Null signals that no QR value could be computed.
            return null;

        }

        /// <summary>
        /// Calcula o valor do QR Code da Nota.
        /// Obs: Necessariamente a NFe recebida por parametro deve estar autorizada, pois o QR Code é calculado
        /// com dados contidos no XmlEnvio.
        /// </summary>
        /// <param name="nfe">NFe</param>
        /// <returns>string com o valor do QR Code</returns>
        public string CalcularValorQRCode(NFe nfe)
        {
            // The issue date is written as yyyy-MM-ddTHH:mm:ss, then a dash, then FusoHorario with
            // every dash stripped, so an offset given as -03:00 appears once as -03:00.
            string dataEmissao = string.Format("{0}-{1}", nfe.Ide_DataHoraSaidaEntrada.ToString("yyyy-MM-ddTHH:mm:ss"),
                                                          nfe.FusoHorario.Replace("-", string.Empty));
            // The date string is sent as the hex codes of its characters, e.g. '2' becomes 32 and
            // ':' becomes 3a.
            string hexDataEmissao = ConverteParaHex(dataEmissao);

            // pegar digest value do XmlEnvio
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(nfe.XmlEnvio);
            // Only the first DigestValue element is read; if XmlEnvio has none, the indexer
            // returns null and reading InnerText throws.
            string digestValue = doc.GetElementsByTagName("DigestValue")[0].InnerText;
            string digValHex = ConverteParaHex(digestValue);

            // valor notaf
            string vNF = nfe.Icms_ValorNF == 0 ? "0.00" : ValidarCampo.ValidarCampoDecimal(nfe.Icms_ValorNF, 2, '.');
            // Zero totals are written literally as 0.00; other values go through
            // ValidarCampoDecimal with two decimals and a dot separator.
            string vICMS = nfe.Icms_ValorTotal == 0 ? "0.00" : ValidarCampo.ValidarCampoDecimal(nfe.Icms_ValorTotal, 2, '.');
            // CNPJ takes precedence over CPF; when both are empty, cDest is left out of the query
            // below.
            string cdest = string.IsNullOrEmpty(nfe.Dest_CNPJ) ? nfe.Dest_CPF : nfe.Dest_CNPJ;
            // The token id is left-padded to six digits, e.g. 1 becomes 000001.
            string cidToken = nfe.CodIdToken.PadLeft(6, '0');
            string tpAmb = nfe.Ide_Ambiente.ToString();
            string tmpQrCode, cscEmpContribuinte, parametros, hashSHA1, chave, urlConsulta;

            if (!string.IsNullOrEmpty(cdest))
                tmpQrCode = string.Format("chNFe={0}&nVersao=100&tpAmb={1}&cDest={2}&dhEmi={3}&vNF={4}&vICMS={5}&digVal={6}&cIdToken={7}", nfe.Ide_ChaveAcessoNFe, tpAmb, cdest, hexDataEmissao, vNF, vICMS, digValHex, cidToken);
            else
                tmpQrCode = string.Format("chNFe={0}&nVersao=100&tpAmb={1}&dhEmi={2}&vNF={3}&vICMS={4}&digVal={5}&cIdToken={6}", nfe.Ide_ChaveAcessoNFe, tpAmb, hexDataEmissao, vNF, vICMS, digValHex, cidToken);

            cscEmpContribuinte = nfe.CSC_EmpresaContribuinte;
            // The CSC is appended to the query string with no separator; only the hash of that
            // joined text reaches the URL, never the CSC itself.
            parametros = string.Format(tmpQrCode + "{0}", cscEmpContribuinte);
            hashSHA1 = ConverterParaSHA1(parametros, true);
            // BitConverter yields uppercase hex, so the hash is lowercased here, giving 40
            // lowercase hex digits.
            hashSHA1 = hashSHA1.ToLower();

            urlConsulta = new NotaFiscalHelper().RetornarSiteConsultaNFCe(nfe);
            chave = urlConsulta + "?{0}&cHashQRCode={1}";
            // The final value is the consultation site, a '?', the query and then the cHashQRCode
            // parameter.
            chave = string.Format(chave, tmpQrCode, hashSHA1);

            return chave;
        }

        /// <summary>
        /// The UTF-8 bytes of valor are hashed with SHA-1. BitConverter.ToString renders them as
        /// dash-separated pairs such as AB-CD, and removerBarras strips the dashes.
        /// </summary>
        private string ConverterParaSHA1(string valor, bool removerBarras = true)
        {
            UTF8Encoding objUtf8 = new UTF8Encoding();
            byte[] data = objUtf8.GetBytes(valor);

            SHA1CryptoServiceProvider sHA1 = new SHA1CryptoServiceProvider();
            byte[] data1 = sHA1.ComputeHash(data);

            string hash = BitConverter.ToString(data1);
            if (removerBarras)
                hash = hash.Replace("-", "");

            return hash;
        }

        /// <summary>
        /// Each character becomes its code in lowercase hex without padding, so characters below
        /// 0x10 give a single digit; usarCaixaBaixa lowercases the input first.
        /// </summary>
        private string ConverteParaHex(string valor, bool usarCaixaBaixa = false)
        {
            if (usarCaixaBaixa)
                valor = valor.ToLower();

            StringBuilder sb = new StringBuilder();
            int ascii;
            foreach (char chr in valor)
            {
                ascii = Convert.ToInt16(chr);
                sb.Append(ascii.ToString("x"));
            }

            return sb.ToString();
        }
    }
}
