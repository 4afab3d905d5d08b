using System;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Schemas.leiauteConsultaCadastro_v2_00
{
    // Classes do leiaute consCad_v2.00.xsd (consulta cadastro de contribuintes), com os membros que a biblioteca usa,
    // na ordem dos elementos do XSD.

    #region Classes

    /// <summary>
    /// Pedido de consulta do cadastro de contribuintes
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("ConsCad", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TConsCad
    {
        public TConsCadInfCons infCons { get; set; }

        [XmlAttribute]
        public string versao { get; set; }

    }

    /// <summary>
    /// Dados da consulta
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TConsCadInfCons
    {
        public string xServ { get; set; }

        public TUfCons UF { get; set; }

        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlElement("IE", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

    }

    #endregion

    #region Enumerados

    /// <summary>
    /// Sigla da UF consultada
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TUfCons
    {
        AC,
        AL,
        AM,
        AP,
        BA,
        CE,
        DF,
        ES,
        GO,
        MA,
        MG,
        MS,
        MT,
        PA,
        PB,
        PE,
        PI,
        PR,
        RJ,
        RN,
        RO,
        RR,
        RS,
        SC,
        SE,
        SP,
        TO,
        SU
    }
    /// <summary>
    /// Documento consultado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemChoiceType
    {
        CNPJ,
        CPF,
        IE
    }
    #endregion
}
