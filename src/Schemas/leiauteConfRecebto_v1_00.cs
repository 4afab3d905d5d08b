/*
 * Defines the XmlSerializer classes for an operation-confirmation event batch, shaped like the
 * other event layouts here. It lets the author be identified by CNPJ or CPF, and keeps verEvento
 * as free text. detEvento carries only the description and its version attribute. Single-member
 * enums fix the event type 210200, the description text and the detail version.
 */
using System;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Schemas.leiauteConfRecebto_v1_00
{
    // Classes do leiaute envConfRecebto_v1.00.xsd (evento de confirmação da operação), com os membros que a biblioteca usa,
    // na ordem dos elementos do XSD.

    #region Classes

    /// <summary>
    /// Lote de eventos
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("envEvento", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TEnvEvento
    {
        public string idLote { get; set; }

        /// <summary>
        /// Each event becomes a separate evento element directly under envEvento. A null array
        /// writes none.
        /// </summary>
        [XmlElement("evento")]
        public TEvento[] evento { get; set; }

        [XmlAttribute]
        public string versao { get; set; }

    }

    /// <summary>
    /// Evento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEvento
    {
        public TEventoInfEvento infEvento { get; set; }

        [XmlAttribute]
        public string versao { get; set; }

    }

    /// <summary>
    /// Dados do evento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEventoInfEvento
    {
        /// <summary>
        /// cOrgao and tpAmb are enums, so they are always written and default to 11 and 1 when
        /// unset.
        /// </summary>
        public TCOrgaoIBGE cOrgao { get; set; }

        public TAmb tpAmb { get; set; }

        /// <summary>
        /// With two XmlElement names, the serializer writes Item as a CNPJ or a CPF element
        /// according to ItemElementName. Item holds the number in both cases.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// ItemElementName defaults to CNPJ, the first member. A CPF placed in Item is therefore
        /// written under a CNPJ element unless this is also set to CPF.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        public string chNFe { get; set; }

        public string dhEvento { get; set; }

        public TEventoInfEventoTpEvento tpEvento { get; set; }

        public string nSeqEvento { get; set; }

        /// <summary>
        /// Unlike the other event layouts, verEvento here is a string, so it is written exactly as
        /// set and left out when null.
        /// </summary>
        public string verEvento { get; set; }

        public TEventoInfEventoDetEvento detEvento { get; set; }

        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }

    }

    /// <summary>
    /// Detalhe do evento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEventoInfEventoDetEvento
    {
        /// <summary>
        /// detEvento has no free text. The one descEvento value is written as Confirmacao da
        /// Operacao.
        /// </summary>
        public TEventoInfEventoDetEventoDescEvento descEvento { get; set; }

        [XmlAttribute]
        public TEventoInfEventoDetEventoVersao versao { get; set; }

    }

    #endregion

    #region Enumerados

    /// <summary>
    /// Código do órgão (UF IBGE, 90 SUFRAMA, 91 Ambiente Nacional)
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TCOrgaoIBGE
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
        Item53,
        [XmlEnum("90")]
        Item90,
        [XmlEnum("91")]
        Item91,
        [XmlEnum("92")]
        Item92
    }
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
    /// Documento do autor do evento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemChoiceType
    {
        CNPJ,
        CPF
    }
    /// <summary>
    /// Tipo do evento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEventoInfEventoTpEvento
    {
        /// <summary>
        /// This is the single event type, so every confirmation built here is written with 210200.
        /// </summary>
        [XmlEnum("210200")]
        Item210200
    }
    /// <summary>
    /// Descrição do evento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEventoInfEventoDetEventoDescEvento
    {
        [XmlEnum("Confirmacao da Operacao")]
        ConfirmacaodaOperacao
    }
    /// <summary>
    /// Versão do detalhe do evento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEventoInfEventoDetEventoVersao
    {
        [XmlEnum("1.00")]
        Item100
    }
    #endregion
}
