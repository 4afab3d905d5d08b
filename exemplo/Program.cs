/*
 * Command-line driver that turns an action name and an XML file into one library call. It sets up
 * the ASP.NET request from HostAspNet, loads the certificate and reads the input. A first switch
 * runs three queries that print their own result. A second switch runs an NFe service on the
 * deserialized note, which is printed afterwards. It exits with 0 when the action ran and 2 on bad
 * usage or an unknown action; exceptions are not caught.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Util;

namespace EvraLix.NF_e.Exemplo
{
    /// <summary>
    /// Exemplo de uso da biblioteca: Exemplo.exe &lt;acao&gt; &lt;entrada.xml&gt; [texto].
    /// Lê a entidade do arquivo, executa o serviço pedido e imprime a entidade depois dele.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Both the action and the input path are required; the third argument is read only
            // when it is present.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Uso: Exemplo.exe <acao> <entrada.xml> [texto]");
                return 2;
            }

            // This must run before any service call. It sets the application path to the working
            // directory and HttpContext.Current to a request one level below it, which is what
            // Server.MapPath paths resolve against.
            HostAspNet.Iniciar(Directory.GetCurrentDirectory());
            // The certificate is loaded before the action is known, so every action, danfe and
            // qrcode included, needs the CertificadoA1 and SenhaCertificado settings.
            X509Certificate2 certificado = new X509Certificate2(ConfigurationManager.AppSettings["CertificadoA1"], ConfigurationManager.AppSettings["SenhaCertificado"], X509KeyStorageFlags.Exportable);
            string entrada = File.ReadAllText(args[1]);
            // Free text for cancelar, cce and imprimir; with only two arguments it is an empty
            // string, never null.
            string texto = args.Length > 2 ? args[2] : "";

            // These three actions print their own result and return at once; any other name falls
            // through to the NFe path below.
            switch (args[0])
            {
                case "status":
                    {
                        int codStatus;
                        string motivo;
                        new ConsultaStatusServico().Consultar(Serializacao.XMLParaClasse<NFe>(entrada), certificado, out codStatus, out motivo);
                        Console.WriteLine("{0} - {1}", codStatus, motivo);
                        return 0;
                    }
                case "cadastro":
                    {
                        // The same object goes to the query and is then printed, so the answer
                        // only shows through values the call writes into its properties.
                        CadastroContribuinte cadastro = Serializacao.XMLParaClasse<CadastroContribuinte>(entrada);
                        new ConsultaCadastro().Consultar(cadastro, certificado);
                        Console.WriteLine(Serializacao.ClasseParaXML(cadastro));
                        return 0;
                    }
                case "inutilizar":
                    Console.WriteLine(Serializacao.ClasseParaXML(new InutilizaNumeracao().SolicitarInutilizacao(Serializacao.XMLParaClasse<InutilizacaoNumeracaoNFe>(entrada), certificado)));
                    return 0;
            }

            // The note is parsed for every remaining action, even an unknown one, so a bad file
            // fails before the unknown-action message.
            NFe nfe = Serializacao.XMLParaClasse<NFe>(entrada);
            // Como o host (Server.MapPath), passa a pasta dos PDF como caminho absoluto do site.
            if (!string.IsNullOrEmpty(nfe.PDF_CaminhoDanfe))
                nfe.PDF_CaminhoDanfe = Path.GetFullPath(nfe.PDF_CaminhoDanfe);
            // Actions that end with break change the note in place and have it printed at the end.
            // The printer and QR code actions print their own return value and skip that.
            switch (args[0])
            {
                case "enviar": new EnvioNFe().TransmitirNFe(nfe, certificado); break;
                case "recibo": new ConsultaReciboNFe().ConsultaReciboNFE(nfe, certificado); break;
                case "consultar": new ConsultaNFe().ConsultaSituacaoNFE(nfe, certificado); break;
                case "cancelar": new CancelamentoNFE().SolicitarCancelamento(nfe, texto, certificado); break;
                case "cce": new CartaCorrecaoNFe().EnviarCartaCorrecao(nfe, certificado, texto); break;
                case "confirmar": new ConfirmacaoRecebimento().Confirmar(nfe, certificado); break;
                case "nfce": new EnvioNFCe().TransmitirNFCe(nfe, certificado, nfe.XmlSalvarAquivo); break;
                case "nfce-contingencia": new EnvioNFCe().TransmitirNFCeContigencia(nfe, certificado); break;
                case "danfe": new DanfeNFe(nfe).GerarDanfe(); break;
                case "danfce": new DanfeNFCe(nfe).GerarDanfe(); break;
                // The text sets two flags: contingencia sets the first to true, and anything but
                // sem-detalhe sets the second. With no text given the flags are (false, true).
                case "imprimir": new ImpressaoNFCe.Impressao().ImprimirNFCE(nfe, texto == "contingencia", texto != "sem-detalhe"); break;
                case "gaveta": Console.WriteLine(new ImpressaoNFCe.Impressao().AbreGaveta(nfe.modeloImpressora_NFCE)); return 0;
                case "centraliza": Console.WriteLine(new ImpressaoNFCe.Impressao().Centraliza(nfe.modeloImpressora_NFCE)); return 0;
                case "descentraliza": Console.WriteLine(new ImpressaoNFCe.Impressao().Descentraliza(nfe.modeloImpressora_NFCE)); return 0;
                case "status-impressora": Console.WriteLine(new ImpressaoNFCe.Impressao().StatusPapel(nfe.modeloImpressora_NFCE)); return 0;
                case "qrcode":
                    Console.WriteLine(new ImpressaoNFCe.QRCodeHelper().CalcularValorQRCode(nfe));
                    Console.WriteLine(new ImpressaoNFCe.QRCodeHelper().RetornaCaminhoImagemQRCode(nfe));
                    return 0;
                default:
                    Console.Error.WriteLine("Ação desconhecida: " + args[0]);
                    return 2;
            }
            Console.WriteLine(Serializacao.ClasseParaXML(nfe));
            return 0;
        }
    }
}
