using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace EvraLix.NF_e.Util
{
    /// <summary>
    /// Classe responsável pelo envio, retorno e cancelamento da NFe na SEFAZ
    /// </summary>
    public class Transmissao
    {
        /// <summary>
        /// Converte uma string que dever estar no formato XML para um XMLDOCUMENT
        /// Em um segundo parametro repassa o caminho do servidor(SVC, SEFAZ) que será submetido a string
        /// em seguida repassa o objeto certificado que será utilizado
        /// Por ultimo repassamos o objeto proxy, que caso a conexão utilize de proxy.
        /// </summary>
        /// <param name="xmlSOAPEnvelope">String XML que será repassada</param>
        /// <param name="certificado">Certificado que será utilizado</param>
        /// <param name="url">Caminho que será enviado o XML</param>
        /// <param name="proxy">Caminho do proxy caso a empresa utilize</param>
        /// <returns></returns>
        public XmlDocument TransmitirNFE(XmlDocument xmlSOAPEnvelope, X509Certificate2 certificado, string url, WebProxy proxy = null)
        {
            //validação do certificado do webserver
            ServicePointManager.ServerCertificateValidationCallback += CustomValidation;

            //preparando conexão
            HttpWebRequest webRequest = null;
            // The handler is added on each call. It accepts the server certificate only when there
            // are no SSL policy errors.
            webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.Method = "POST";
            // -1 means the request waits with no time limit.
            webRequest.Timeout = -1;
            // This is the SOAP 1.2 content type. The envelope must use the matching namespace.
            webRequest.ContentType = "application/soap+xml; charset=utf-8";

            //preparando dados SOAP (stream)
            byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(xmlSOAPEnvelope.InnerXml);
            // ContentLength is the encoded byte count and must be set before GetRequestStream.
            webRequest.ContentLength = byteArray.Length;
            // The certificate is presented to the server as the client identity during the TLS
            // handshake.
            webRequest.ClientCertificates.Add(certificado);
            if (proxy != null)
            {
                webRequest.Proxy = proxy;
            }

            Stream dataStream = webRequest.GetRequestStream();
            dataStream.Write(byteArray, 0, byteArray.Length);
            dataStream.Flush();
            dataStream.Close();

            //web response
            string xmlSOAPResponse;
            // Disposing the response frees the connection; an open one holds a slot of the host's connection limit.
            using (WebResponse webResponse = webRequest.GetResponse())
            using (StreamReader sr = new StreamReader(webResponse.GetResponseStream()))
            {
                //captura response
                xmlSOAPResponse = sr.ReadToEnd();
            }

            //carregando retorno
            XmlDocument xmlDocSOAPResponse = new XmlDocument();
            // No resolver, so external DTDs and entities in the response are not fetched.
            xmlDocSOAPResponse.XmlResolver = null;
            xmlDocSOAPResponse.LoadXml(xmlSOAPResponse);

            return xmlDocSOAPResponse;
        }

        private static bool CustomValidation(object sender, X509Certificate cert, X509Chain chain, System.Net.Security.SslPolicyErrors error)
        {
            return error == System.Net.Security.SslPolicyErrors.None;
        }
    }
}
