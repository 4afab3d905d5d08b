using System;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Schemas.leiauteConsSitNFe_v3_10
{
    // Classes do leiaute consSitNFe_v3.10.xsd (consulta da situação da NF-e), com os membros que a biblioteca usa,
    // na ordem dos elementos do XSD.

    #region Classes

    /// <summary>
    /// Pedido de consulta da situação da NF-e
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("consSitNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TConsSitNFe
    {
        public TAmb tpAmb { get; set; }

        public TConsSitNFeXServ xServ { get; set; }

        public string chNFe { get; set; }

        [XmlAttribute]
        public TVerConsSitNFe versao { get; set; }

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
    /// Serviço solicitado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TConsSitNFeXServ
    {
        CONSULTAR
    }
    /// <summary>
    /// Versão do leiaute
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TVerConsSitNFe
    {
        [XmlEnum("3.10")]
        Item310
    }
    #endregion
}
