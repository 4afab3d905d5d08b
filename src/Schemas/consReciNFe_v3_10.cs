using System;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Schemas.consReciNFe_v3_10
{
    // Classes do leiaute consReciNFe_v3.10.xsd (consulta do recibo do lote), com os membros que a biblioteca usa,
    // na ordem dos elementos do XSD.

    #region Classes

    /// <summary>
    /// Pedido de consulta do recibo do lote de NF-e
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("consReciNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TConsReciNFe
    {
        public TAmb tpAmb { get; set; }

        public string nRec { get; set; }

        [XmlAttribute]
        public string versao { get; set; }

    }

    #endregion

    #region Enumerados

    /// <summary>
    /// Tipo do ambiente: 1 produção, 2 homologação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TAmb
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2
    }
    #endregion
}
