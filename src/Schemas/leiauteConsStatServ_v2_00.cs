using System;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Schemas.leiauteConsStatServ_v2_00
{
    // Classes do leiaute consStatServ_v3.10.xsd (consulta do status do serviço), com os membros que a biblioteca usa,
    // na ordem dos elementos do XSD.

    #region Classes

    /// <summary>
    /// Pedido de consulta do status do serviço
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("consStatServ", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TConsStatServ
    {
        public TAmb tpAmb { get; set; }

        public TCodUfIBGE cUF { get; set; }

        public TConsStatServXServ xServ { get; set; }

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
    /// <summary>
    /// Código da UF (IBGE)
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TCodUfIBGE
    {
        [XmlEnum("11")]
        Item11,
        [XmlEnum("12")]
        Item12,
        [XmlEnum("13")]
        Item13,
        [XmlEnum("14")]
        Item14,
        [XmlEnum("15")]
        Item15,
        [XmlEnum("16")]
        Item16,
        [XmlEnum("17")]
        Item17,
        [XmlEnum("21")]
        Item21,
        [XmlEnum("22")]
        Item22,
        [XmlEnum("23")]
        Item23,
        [XmlEnum("24")]
        Item24,
        [XmlEnum("25")]
        Item25,
        [XmlEnum("26")]
        Item26,
        [XmlEnum("27")]
        Item27,
        [XmlEnum("28")]
        Item28,
        [XmlEnum("29")]
        Item29,
        [XmlEnum("31")]
        Item31,
        [XmlEnum("32")]
        Item32,
        [XmlEnum("33")]
        Item33,
        [XmlEnum("35")]
        Item35,
        [XmlEnum("41")]
        Item41,
        [XmlEnum("42")]
        Item42,
        [XmlEnum("43")]
        Item43,
        [XmlEnum("50")]
        Item50,
        [XmlEnum("51")]
        Item51,
        [XmlEnum("52")]
        Item52,
        [XmlEnum("53")]
        Item53
    }
    /// <summary>
    /// Serviço solicitado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TConsStatServXServ
    {
        STATUS
    }
    #endregion
}
