// Stand-in: substitui o iTextSharp (o NuGet daqui não o serve). Só os tipos e membros que a biblioteca
// chama: Barcode/Barcode128 (código de barras da chave no DANFE) e o QRCodeWriter do pacote qrcode
// (QR Code da NFC-e). A codificação é feita pelo ZXing.Net.
using System.Collections.Generic;
using System.Drawing;
using ZXing.Common;

namespace iTextSharp.text.pdf
{
    /// <summary>
    /// Base dos códigos de barras.
    /// </summary>
    public abstract class Barcode
    {
        public const int CODE128 = 9;

        /// <summary>
        /// Texto codificado.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Tipo do código.
        /// </summary>
        public int CodeType { get; set; }
    }

    /// <summary>
    /// Código de barras CODE 128.
    /// </summary>
    public class Barcode128 : Barcode
    {
        private const int Altura = 40;

        /// <summary>
        /// Desenha o código: um pixel por módulo, barras na cor fg sobre o fundo bg.
        /// </summary>
        public Image CreateDrawingImage(Color fg, Color bg)
        {
            BitMatrix barras = new ZXing.OneD.Code128Writer().encode(Code, ZXing.BarcodeFormat.CODE_128, 0, Altura);
            Bitmap imagem = new Bitmap(barras.Width, Altura);
            for (int x = 0; x < barras.Width; x++)
                for (int y = 0; y < Altura; y++)
                    imagem.SetPixel(x, y, barras[x, 0] ? fg : bg);
            return imagem;
        }
    }
}

namespace iTextSharp.text.pdf.qrcode
{
    /// <summary>
    /// Chaves das opções de codificação.
    /// </summary>
    public sealed class EncodeHintType
    {
        public static readonly EncodeHintType ERROR_CORRECTION = new EncodeHintType();
    }

    /// <summary>
    /// Nível de correção de erros do QR Code.
    /// </summary>
    public sealed class ErrorCorrectionLevel
    {
        public static readonly ErrorCorrectionLevel M = new ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel.M);

        internal readonly ZXing.QrCode.Internal.ErrorCorrectionLevel Nivel;

        private ErrorCorrectionLevel(ZXing.QrCode.Internal.ErrorCorrectionLevel nivel)
        {
            Nivel = nivel;
        }
    }

    /// <summary>
    /// Matriz do QR Code: [linha][coluna], 0 para módulo escuro e 1 para claro.
    /// </summary>
    public sealed class ByteMatrix
    {
        private readonly sbyte[][] _celulas;

        internal ByteMatrix(sbyte[][] celulas)
        {
            _celulas = celulas;
        }

        public sbyte[][] GetArray()
        {
            return _celulas;
        }

        public int GetWidth()
        {
            return _celulas.Length == 0 ? 0 : _celulas[0].Length;
        }

        public int GetHeight()
        {
            return _celulas.Length;
        }
    }

    /// <summary>
    /// Codifica o texto num QR Code do tamanho pedido.
    /// </summary>
    public sealed class QRCodeWriter
    {
        public ByteMatrix Encode(string contents, int width, int height, IDictionary<EncodeHintType, object> hints)
        {
            Dictionary<ZXing.EncodeHintType, object> opcoes = new Dictionary<ZXing.EncodeHintType, object>();
            object nivel;
            if (hints != null && hints.TryGetValue(EncodeHintType.ERROR_CORRECTION, out nivel))
                opcoes[ZXing.EncodeHintType.ERROR_CORRECTION] = ((ErrorCorrectionLevel)nivel).Nivel;

            BitMatrix matriz = new ZXing.QrCode.QRCodeWriter().encode(contents, ZXing.BarcodeFormat.QR_CODE, width, height, opcoes);
            sbyte[][] celulas = new sbyte[matriz.Height][];
            for (int y = 0; y < matriz.Height; y++)
            {
                celulas[y] = new sbyte[matriz.Width];
                for (int x = 0; x < matriz.Width; x++)
                    celulas[y][x] = (sbyte)(matriz[x, y] ? 0 : 1);
            }
            return new ByteMatrix(celulas);
        }
    }
}
