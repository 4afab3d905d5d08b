using System.IO;
using System.Xml;
using EvraLix.NF_e.Entidade;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Monta o arquivo de distribuição (nfeProc) da nota autorizada: a NFe assinada do XmlEnvio com o seu protNFe do retorno da SEFAZ.
    /// </summary>
    public class DistribuicaoNFe
    {
        private const string NamespaceNFe = "http://www.portalfiscal.inf.br/nfe";

        #region Metodos

        /// <summary>
        /// Monta o nfeProc em nfe.XmlDistribuicao e, quando XmlSalvarAquivo, salva-o na pasta de distribuição do modelo (NF-e ou NFC-e).
        /// </summary>
        /// <param name="nfe">NFe autorizada, com XmlEnvio e o retorno em XmlRetConsulta</param>
        public void ProcessarDocumentoParaDistribuicao(NFe nfe)
        {
            XmlDocument envio = new XmlDocument();
            envio.PreserveWhitespace = true;
            envio.LoadXml(nfe.XmlEnvio);
            XmlDocument retorno = new XmlDocument();
            retorno.LoadXml(nfe.XmlRetConsulta);

            XmlDocument proc = new XmlDocument();
            proc.AppendChild(proc.CreateXmlDeclaration("1.0", "UTF-8", null));
            XmlElement nfeProc = proc.CreateElement("nfeProc", NamespaceNFe);
            nfeProc.SetAttribute("versao", "3.10");
            proc.AppendChild(nfeProc);
            nfeProc.AppendChild(proc.ImportNode(envio.GetElementsByTagName("NFe", NamespaceNFe)[0], true));

            // O lote pode trazer o protocolo de várias notas: vale o da chave desta.
            foreach (XmlElement protNFe in retorno.GetElementsByTagName("protNFe", NamespaceNFe))
            {
                if (protNFe.GetElementsByTagName("chNFe", NamespaceNFe)[0].InnerText == nfe.Ide_ChaveAcessoNFe)
                {
                    nfeProc.AppendChild(proc.ImportNode(protNFe, true));
                    break;
                }
            }

            nfe.XmlDistribuicao = proc.OuterXml;

            if (nfe.XmlSalvarAquivo)
            {
                Patch_Arquivos pastas = new Patch_Arquivos();
                string pasta = nfe.Ide_ModeloDocumento == "65" ? pastas.NFCe_Distribuicao : pastas.NFe_Distribuicao;
                Directory.CreateDirectory(pasta);
                proc.Save(pasta + nfe.Ide_ChaveAcessoNFe + "-procNFe.xml");
            }
        }

        #endregion
    }
}
