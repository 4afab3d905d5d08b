using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Util
{
    /// <summary>
    /// Esta classe irá conter métodos que irão serializar e desserializar objetos em XML
    /// </summary>
    public class Serializacao
    {
        /// <summary>
        /// Serializa um objeto em um XmlDocument.
        /// </summary>
        /// <param name="envNFe">Objeto a ser serializado.</param>
        /// <param name="uri">Uri que representa o elemento namespace do xml, Opcional.</param>
        /// <typeparam name="T">Classe a ser serializada.</typeparam>
        /// <returns>XmlDocument após ser serializado.</returns>
        public static XmlDocument Serializar<T>(T envNFe, string uri = "http://www.portalfiscal.inf.br/nfe")
        {

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            Stream stream = new MemoryStream();
            StreamWriter arquivo = new StreamWriter(stream, Encoding.UTF8);

            var ns = new XmlSerializerNamespaces();
            // An empty prefix makes uri the default namespace, so elements are written without a
            // prefix.
            ns.Add("", uri);

            serializer.Serialize(stream, envNFe, ns);

            // The stream must be rewound, because after Serialize the position is at its end.
            stream.Position = 0;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(stream);

            stream.Close();


            return xmlDoc;
        }

        /// <summary>
        /// Tranforma uma determinada classe em XML com base nos dados repassados
        /// </summary>
        /// <typeparam name="T">Tipo da classe que queremos utilizar</typeparam>
        /// <param name="dados">Dados preenchidos na classe</param>
        /// <returns>Retorna a conversão de um OBJ para o XML</returns>
        public static string ClasseParaXML<T>(T dados)
        {
            try
            {
                XmlSerializer serial = new XmlSerializer(typeof(T));
                StringWriter strWrite = new StringWriter();
                serial.Serialize(strWrite, dados);

                //Atriuibuimos a String o valo já serializado
                string strSerializa = strWrite.ToString();
                strWrite.Close();

                return strSerializa;

            }
            catch (Exception ex)
            {
                // On failure an error text starting with "Erro:" is returned instead of throwing.
                // Callers cannot tell it apart from XML without checking.
                return "Erro: ao converter de classe para XML" + ex.Message.ToString();
            }

        }

        /// <summary>
        /// Converte a string XML para uma determinada classe
        /// </summary>
        /// <typeparam name="T">Tipo da classe que vamos retornar</typeparam>
        /// <param name="xml">string no formato XML</param>
        /// <returns>SE obtiver sucesso retornará o objeto desserializado no formato especifico</returns>
        public static T XMLParaClasse<T>(string xml)
        {
            try
            {
                TextReader textReader = new StringReader(xml);
                XmlSerializer xmlStream = new XmlSerializer(typeof(T));
                T resultado = (T)xmlStream.Deserialize(textReader);
                textReader.Close();
                return resultado;
            }
            catch (Exception)
            {
                // Any failure, such as malformed XML or a different root element, yields
                // default(T), which is null for classes.
                return default(T);
            }
        }
    }
}
