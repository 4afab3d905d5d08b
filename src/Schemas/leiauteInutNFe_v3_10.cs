/*
 * Describes the request that asks for a range of note numbers to be declared unusable, as classes
 * the XmlSerializer writes to and reads from the inutNFe element. TInutNFe is the root and holds
 * one TInutNFeInfInut; its properties become child elements in declaration order, and its Id
 * becomes an attribute. The enums map member names to the schema's numeric text through XmlEnum.
 * They are separate CLR types from the enums of the same name in the other schema namespaces, so
 * values do not pass between them without conversion.
 */
using System;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Schemas.leiauteInutNFe_v3_10
{
    // Classes do leiaute inutNFe_v3.10.xsd (inutilização de numeração), com os membros que a biblioteca usa,
    // na ordem dos elementos do XSD.

    #region Classes

    /// <summary>
    /// Pedido de inutilização de numeração
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("inutNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TInutNFe
    {
        /// <summary>
        /// A null infInut makes the serializer write an empty inutNFe root.
        /// </summary>
        public TInutNFeInfInut infInut { get; set; }

    }

    /// <summary>
    /// Dados do pedido de inutilização
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TInutNFeInfInut
    {
        /// <summary>
        /// An enum with no Specified flag is always written; left unset it holds Item1 and writes
        /// "1".
        /// </summary>
        public TAmb tpAmb { get; set; }

        /// <summary>
        /// The enum has one member, so xServ always writes INUTILIZAR, even when never assigned.
        /// </summary>
        public TInutNFeInfInutXServ xServ { get; set; }

        public TCodUfIBGE cUF { get; set; }

        public string ano { get; set; }

        public string CNPJ { get; set; }

        public TMod mod { get; set; }

        public string serie { get; set; }

        public string nNFIni { get; set; }

        public string nNFFin { get; set; }

        public string xJust { get; set; }

        /// <summary>
        /// Typed as xs:ID, so the value must be an XML name that does not begin with a digit and is
        /// unique in the document; it goes on the infInut start tag, not as a child element.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }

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
    /// Modelo do documento fiscal
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TMod
    {
        [XmlEnum("55")]
        Item55,
        [XmlEnum("65")]
        Item65
    }
    /// <summary>
    /// Serviço solicitado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TInutNFeInfInutXServ
    {
        INUTILIZAR
    }
    #endregion
}
