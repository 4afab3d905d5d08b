/*
 * Stores and adjusts NF-e XML documents. SalvarXML writes a document to a folder under a name
 * built from the access key and the description of a prefix enum. AjustarXML strips motDesICMS
 * from ICMS groups that lack vICMSDeson. DecompressGzip turns a Base64 GZip payload held in a
 * node's text into raw bytes.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml;
using EvraLix.NF_e.Entidade;


namespace EvraLix.NF_e.Util
{
    public class XmlHelper
    {
        /// <summary>
        /// Creates the folder if needed, replaces any existing file of the same name, and returns
        /// the document's InnerXml rather than the path.
        /// </summary>
        public string SalvarXML(XmlDocument xml, string chaveNfe, string pathArquivos, Tipo_Prefixo_Arquivo_NFE tpPrefixo)
        {
            #region Criação de Diretorio caso não exista

            if (!Directory.Exists(pathArquivos))
                Directory.CreateDirectory(pathArquivos);

            if (!Directory.Exists(pathArquivos))
                Directory.CreateDirectory(pathArquivos);

            // File names are joined by plain concatenation, so this backslash is what places the
            // file inside the folder.
            pathArquivos = pathArquivos + "\\";

            #endregion

            // The name is the access key directly followed by the description returned by
            // EnumeradosHelper for tpPrefixo, then .xml.
            string nome = string.Format("{0}{1}.xml",
                                        chaveNfe,
                                        EnumeradosHelper.RetornaDescricaoDoEnumerado(tpPrefixo,
                                                                                     typeof(Tipo_Prefixo_Arquivo_NFE)));

            if (File.Exists(pathArquivos + nome))
                File.Delete(pathArquivos + nome);

            string nomeArquivo = pathArquivos + nome;
            xml.Save(nomeArquivo);

            return xml.InnerXml;
        }

        public void AjustarXML(NFe entNfe, XmlDocument xml)
        {
            RemoverMotDesoneracao(xml);
        }


        /// <summary>
        /// Covers every ICMS20, 30, 40, 41, 50, 70 and 90 element anywhere in the document. Each
        /// one loses its motDesICMS child when it has no vICMSDeson child, so the reason code never
        /// remains without its value. The indexer finds the first child element of that name.
        /// Removing children does not change the ICMS lists being iterated.
        /// </summary>
        public void RemoverMotDesoneracao(XmlDocument xml)
        {
            XmlNode node;
            foreach (var itemIcms20 in xml.GetElementsByTagName("ICMS20"))
            {
                node = (XmlNode)itemIcms20;
                if (node["vICMSDeson"] == null && node["motDesICMS"] != null)
                    node.RemoveChild(node["motDesICMS"]);
            }

            foreach (var itemIcms30 in xml.GetElementsByTagName("ICMS30"))
            {
                node = (XmlNode)itemIcms30;
                if (node["vICMSDeson"] == null && node["motDesICMS"] != null)
                    node.RemoveChild(node["motDesICMS"]);
            }

            foreach (var itemIcms40 in xml.GetElementsByTagName("ICMS40"))
            {
                node = (XmlNode)itemIcms40;
                if (node["vICMSDeson"] == null && node["motDesICMS"] != null)
                    node.RemoveChild(node["motDesICMS"]);
            }

            foreach (var itemIcms41 in xml.GetElementsByTagName("ICMS41"))
            {
                node = (XmlNode)itemIcms41;
                if (node["vICMSDeson"] == null && node["motDesICMS"] != null)
                    node.RemoveChild(node["motDesICMS"]);
            }

            foreach (var itemIcms50 in xml.GetElementsByTagName("ICMS50"))
            {
                node = (XmlNode)itemIcms50;
                if (node["vICMSDeson"] == null && node["motDesICMS"] != null)
                    node.RemoveChild(node["motDesICMS"]);
            }

            foreach (var itemIcms70 in xml.GetElementsByTagName("ICMS70"))
            {
                node = (XmlNode)itemIcms70;
                if (node["vICMSDeson"] == null && node["motDesICMS"] != null)
                    node.RemoveChild(node["motDesICMS"]);
            }

            foreach (var itemIcms90 in xml.GetElementsByTagName("ICMS90"))
            {
                node = (XmlNode)itemIcms90;
                if (node["vICMSDeson"] == null && node["motDesICMS"] != null)
                    node.RemoveChild(node["motDesICMS"]);
            }
        }

        /// <summary>
        /// Descompacta um arquivo do tipo GZIP
        /// </summary>
        /// <param name="node"><see cref="XmlNode"/> contendo o xml do arquivo compactado</param>
        /// <returns>retorna um array de bytes(byte[])</returns>
        public byte[] DecompressGzip(XmlNode node)
        {
            // node.InnerText must be valid Base64; otherwise Convert throws FormatException before
            // any stream is opened.
            byte[] compressedBytes = Convert.FromBase64String(node.InnerText);

            using (var tempStream = new MemoryStream())
            {
                using (var unzippedMs = new MemoryStream(compressedBytes))
                {
                    using (var gzip = new GZipStream(unzippedMs, CompressionMode.Decompress))
                    {
                        var buffer = new byte[1024];
                        int bytesReadCount;

                        // Reads 1 KB blocks until GZipStream returns 0, copying each block into
                        // tempStream.
                        while ((bytesReadCount = gzip.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            tempStream.Write(buffer, 0, bytesReadCount);
                        }

                        // Returning inside the using blocks still disposes all three streams, and
                        // ToArray copies the data first.
                        return tempStream.ToArray(); // returns the uncompressed bytes from the file       
                    }
                }
            }
        }
    }
}
