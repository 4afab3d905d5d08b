using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace EvraLix.NF_e.Util
{
    /// <summary>
    /// Assinatura digital dos XML enviados à SEFAZ.
    /// </summary>
    public static class AssinarXML
    {
        /// <summary>
        /// Assina o elemento com a tag informada (infNFe, infEvento, infInut) com assinatura envelopada,
        /// referência "#" + Id do elemento, RSA-SHA1, SHA-1, C14N e o certificado no KeyInfo, como pedem os leiautes 3.10.
        /// </summary>
        /// <param name="xml">Documento que contém o elemento</param>
        /// <param name="tag">Nome do elemento assinado</param>
        /// <param name="certificado">Certificado A1 com a chave privada</param>
        /// <returns>Elemento Signature, do próprio documento, pronto para ser anexado</returns>
        public static XmlElement AssinarXmlNfe(XmlDocument xml, string tag, X509Certificate2 certificado)
        {
            XmlElement elemento = (XmlElement)xml.GetElementsByTagName(tag)[0];

            SignedXml signedXml = new SignedXml(xml);
            signedXml.SigningKey = certificado.PrivateKey;
            signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;

            Reference referencia = new Reference("#" + elemento.GetAttribute("Id"));
            referencia.DigestMethod = SignedXml.XmlDsigSHA1Url;
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referencia.AddTransform(new XmlDsigC14NTransform());
            signedXml.AddReference(referencia);

            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificado));
            signedXml.KeyInfo = keyInfo;

            signedXml.ComputeSignature();

            return (XmlElement)xml.ImportNode(signedXml.GetXml(), true);
        }
    }
}
