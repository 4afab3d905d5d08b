/*
 * Models the authorization batch and each note inside it as classes that the XmlSerializer writes
 * to and reads from the enviNFe element. TEnviNFe holds TNFe entries, each wrapping one TNFeInfNFe
 * whose child objects nest down to product, tax, total, transport, billing and payment groups; the
 * serializer emits properties as child elements in declaration order. Where the schema offers a
 * choice, either the runtime type of an object property or a companion
 * ItemElementName/ItemsElementName enum names the element, and that enum is never written as data.
 * Optional value-type elements depend on xxxSpecified flags, and the enums map member names to
 * schema text through XmlEnum.
 */
using System;
using System.Xml.Serialization;

namespace EvraLix.NF_e.Schemas.leiauteNFe_v3_10
{
    // Classes do leiaute enviNFe_v3.10.xsd (NF-e e NFC-e, envio do lote), com os membros que a biblioteca usa,
    // na ordem dos elementos do XSD.

    #region Classes

    /// <summary>
    /// Lote de NF-e enviado para autorização
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    [XmlRoot("enviNFe", Namespace = "http://www.portalfiscal.inf.br/nfe", IsNullable = false)]
    public class TEnviNFe
    {
        /// <summary>
        /// Sent as plain text and not checked in this class. A null value makes the serializer
        /// leave the idLote element out, and nothing here generates or validates the batch number,
        /// so its format is set entirely by the code that fills the object.
        /// </summary>
        public string idLote { get; set; }

        /// <summary>
        /// Being a value-type enum with no Specified flag, indSinc is always written. Left unset it
        /// holds its first member, Item0, and serializes as "0", so choosing the other mode needs
        /// an explicit Item1.
        /// </summary>
        public TEnviNFeIndSinc indSinc { get; set; }

        /// <summary>
        /// XmlElement on an array writes each TNFe as a sibling &lt;NFe&gt; element directly under
        /// enviNFe, with no wrapping list element. Array order is the order of the notes in the
        /// batch, and a null or empty array writes no note at all. On reading, every &lt;NFe&gt;
        /// found is collected into this array.
        /// </summary>
        [XmlElement("NFe")]
        public TNFe[] NFe { get; set; }

        /// <summary>
        /// Goes out as an attribute on the enviNFe start tag, not as a child, whatever its position
        /// among the properties; a null string omits the attribute entirely.
        /// </summary>
        [XmlAttribute]
        public string versao { get; set; }
    }

    /// <summary>
    /// Nota fiscal eletrônica; a assinatura é anexada depois da serialização
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFe
    {
        /// <summary>
        /// TNFe declares no member for a signature, so the serializer never writes one and skips a
        /// Signature element when reading a signed note. Any signing has to work on the serialized
        /// text, as the class summary says, and a round trip through these classes drops it.
        /// </summary>
        public TNFeInfNFe infNFe { get; set; }
    }

    /// <summary>
    /// Informações da NF-e
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFe
    {
        /// <summary>
        /// From ide down to exporta, the property order is the order in which the serializer writes
        /// the groups. Moving a property here moves its element in the output and can break the
        /// sequence the schema expects, so new members must be placed where the schema puts them.
        /// </summary>
        public TNFeInfNFeIde ide { get; set; }

        /// <summary>
        /// A null emit leaves out the issuer group; when present, its choice member already
        /// defaults to the only element it can write, CNPJ.
        /// </summary>
        public TNFeInfNFeEmit emit { get; set; }

        /// <summary>
        /// A null dest omits the whole recipient group. When set, ItemElementName must match the
        /// kind of identifier in Item, because its default names the CNPJ element for any string.
        /// </summary>
        public TNFeInfNFeDest dest { get; set; }

        /// <summary>
        /// retirada and entrega share the TLocal type, so any change to TLocal reshapes both the
        /// pickup and the delivery groups; each is written only when it is not null.
        /// </summary>
        public TLocal retirada { get; set; }

        public TLocal entrega { get; set; }

        /// <summary>
        /// Each item becomes its own &lt;det&gt; element under infNFe, in array order. The nItem
        /// attribute is set separately on each TNFeInfNFeDet and is not derived from the array
        /// index, so reordering the array does not renumber the items.
        /// </summary>
        [XmlElement("det")]
        public TNFeInfNFeDet[] det { get; set; }

        /// <summary>
        /// Totals are set by the caller as text; nothing in these classes sums the det items into
        /// total, so changing an item does not change the totals.
        /// </summary>
        public TNFeInfNFeTotal total { get; set; }

        /// <summary>
        /// A null transp omits the transport group; when present, its modFrete enum is always
        /// written.
        /// </summary>
        public TNFeInfNFeTransp transp { get; set; }

        /// <summary>
        /// A null cobr omits the billing group; when present, fat and each dup under it are
        /// optional as well.
        /// </summary>
        public TNFeInfNFeCobr cobr { get; set; }

        /// <summary>
        /// Payment entries repeat as sibling &lt;pag&gt; elements in array order, the same flat
        /// layout used for det; a null array writes none.
        /// </summary>
        [XmlElement("pag")]
        public TNFeInfNFePag[] pag { get; set; }

        /// <summary>
        /// infAdic and exporta are plain optional groups: a null value leaves each out of the XML.
        /// </summary>
        public TNFeInfNFeInfAdic infAdic { get; set; }

        public TNFeInfNFeExporta exporta { get; set; }

        /// <summary>
        /// versao and Id are both attributes of infNFe, so they are written on its start tag rather
        /// than as children.
        /// </summary>
        [XmlAttribute]
        public string versao { get; set; }

        /// <summary>
        /// Typed as xs:ID, so the value must be an XML name, which may not begin with a digit, and
        /// it must be unique within the document. A value that breaks these rules is still just a
        /// string to the class, so the checking falls to whoever builds it.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string Id { get; set; }
    }

    /// <summary>
    /// Identificação da NF-e
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIde
    {
        /// <summary>
        /// An enum property without a Specified flag is always written. Unset, cUF holds Item11 and
        /// serializes as "11", so a forgotten assignment still yields a code that looks valid
        /// rather than an error.
        /// </summary>
        public TCodUfIBGE cUF { get; set; }

        /// <summary>
        /// cNF and the other identifier strings in ide are written verbatim; padding to a fixed
        /// width and checking the digits are left to the code that fills them.
        /// </summary>
        public string cNF { get; set; }

        /// <summary>
        /// Free text; a null natOp omits the element.
        /// </summary>
        public string natOp { get; set; }

        /// <summary>
        /// Unset indPag holds Item0 and writes "0"; the enum also offers Item1 and Item2.
        /// </summary>
        public TNFeInfNFeIdeIndPag indPag { get; set; }

        /// <summary>
        /// TMod is shared by the groups of this namespace. Unset it is Item55 and writes "55", so a
        /// note of the other model must set Item65 explicitly, or it is silently sent as the first.
        /// </summary>
        public TMod mod { get; set; }

        /// <summary>
        /// serie and nNF are strings, so leading zeros and digit count are kept exactly as given;
        /// no arithmetic is done on them here.
        /// </summary>
        public string serie { get; set; }

        public string nNF { get; set; }

        /// <summary>
        /// Date-time kept as a string: the serializer writes exactly what was set, with no
        /// formatting or time-zone conversion, so the text must already be in the layout's format.
        /// </summary>
        public string dhEmi { get; set; }

        /// <summary>
        /// Optional: a null dhSaiEnt leaves the element out.
        /// </summary>
        public string dhSaiEnt { get; set; }

        /// <summary>
        /// Unset tpNF holds Item0 and writes "0"; the other value needs Item1.
        /// </summary>
        public TNFeInfNFeIdeTpNF tpNF { get; set; }

        /// <summary>
        /// Unset idDest holds Item1 and writes "1"; members cover 1, 2 and 3.
        /// </summary>
        public TNFeInfNFeIdeIdDest idDest { get; set; }

        /// <summary>
        /// Municipality code as text; no lookup or check is done here.
        /// </summary>
        public string cMunFG { get; set; }

        /// <summary>
        /// Unset tpImp holds Item0 and writes "0"; members run from 0 to 5.
        /// </summary>
        public TNFeInfNFeIdeTpImp tpImp { get; set; }

        /// <summary>
        /// Unset tpEmis holds Item1 and writes "1". The enum has members for 1 to 7 and 9 only, so
        /// reading a note carrying "8" fails to deserialize.
        /// </summary>
        public TNFeInfNFeIdeTpEmis tpEmis { get; set; }

        /// <summary>
        /// cDV is carried as given; nothing in this class computes the check digit or compares it
        /// with the other identification fields.
        /// </summary>
        public string cDV { get; set; }

        /// <summary>
        /// Unset tpAmb holds Item1 and writes "1", which the TAmb summary reads as production. A
        /// note built without setting this field is therefore marked for production, so the
        /// environment must be chosen explicitly.
        /// </summary>
        public TAmb tpAmb { get; set; }

        /// <summary>
        /// Unset finNFe holds Item1 and writes "1"; members run 1 to 4.
        /// </summary>
        public TFinNFe finNFe { get; set; }

        /// <summary>
        /// Unset indFinal holds Item0 and writes "0".
        /// </summary>
        public TNFeInfNFeIdeIndFinal indFinal { get; set; }

        /// <summary>
        /// Unset indPres holds Item0 and writes "0"; members are 0 to 4 and 9.
        /// </summary>
        public TNFeInfNFeIdeIndPres indPres { get; set; }

        /// <summary>
        /// Unset procEmi holds Item0 and writes "0".
        /// </summary>
        public TProcEmi procEmi { get; set; }

        /// <summary>
        /// Free text; a null verProc omits it.
        /// </summary>
        public string verProc { get; set; }

        /// <summary>
        /// dhCont and xJust are optional strings written only when not null; the date, like dhEmi,
        /// is not formatted here.
        /// </summary>
        public string dhCont { get; set; }

        public string xJust { get; set; }

        /// <summary>
        /// Each referenced document is its own &lt;NFref&gt; sibling in array order; null writes
        /// none.
        /// </summary>
        [XmlElement("NFref")]
        public TNFeInfNFeIdeNFref[] NFref { get; set; }
    }

    /// <summary>
    /// Documento fiscal referenciado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFref
    {
        /// <summary>
        /// Two of the five choices, refCTe and refNFe, are both strings, so the runtime type cannot
        /// tell them apart. The serializer therefore takes the element name from ItemElementName,
        /// which must also agree with the object's type for the other three; for example, a
        /// TNFeInfNFeIdeNFrefRefNF goes with refNF.
        /// </summary>
        [XmlElement("refCTe", typeof(string))]
        [XmlElement("refECF", typeof(TNFeInfNFeIdeNFrefRefECF))]
        [XmlElement("refNF", typeof(TNFeInfNFeIdeNFrefRefNF))]
        [XmlElement("refNFP", typeof(TNFeInfNFeIdeNFrefRefNFP))]
        [XmlElement("refNFe", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item { get; set; }

        /// <summary>
        /// Not written as data; it only names Item's element, and on reading the serializer fills
        /// it from the element found. The default is refCTe, so writing
        /// &lt;refNFe&gt;key&lt;/refNFe&gt; needs Item set to the key string and this set to
        /// ItemChoiceType1.refNFe; leaving it unset writes &lt;refCTe&gt; instead.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType1 ItemElementName { get; set; }
    }

    /// <summary>
    /// Nota fiscal modelo 1/1A referenciada
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefNF
    {
        /// <summary>
        /// Unset cUF writes "11", as in ide.
        /// </summary>
        public TCodUfIBGE cUF { get; set; }

        /// <summary>
        /// AAMM is kept as text; its digits are not checked.
        /// </summary>
        public string AAMM { get; set; }

        /// <summary>
        /// CNPJ text, written as given.
        /// </summary>
        public string CNPJ { get; set; }

        /// <summary>
        /// The enum has a single member, so mod always writes "01", set or not.
        /// </summary>
        public TNFeInfNFeIdeNFrefRefNFMod mod { get; set; }

        /// <summary>
        /// serie and nNF are strings, written as given.
        /// </summary>
        public string serie { get; set; }

        public string nNF { get; set; }
    }

    /// <summary>
    /// Nota fiscal de produtor rural referenciada
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefNFP
    {
        /// <summary>
        /// Unset cUF writes "11".
        /// </summary>
        public TCodUfIBGE cUF { get; set; }

        /// <summary>
        /// AAMM text, not checked.
        /// </summary>
        public string AAMM { get; set; }

        /// <summary>
        /// CNPJ and CPF are both strings, so ItemElementName alone decides which element carries
        /// Item.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// Defaults to CNPJ, the first member of ItemChoiceType; a CPF value needs
        /// ItemChoiceType.CPF or it is written under &lt;CNPJ&gt;.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType ItemElementName { get; set; }

        /// <summary>
        /// Because of property order, IE is written after the CNPJ/CPF element.
        /// </summary>
        public string IE { get; set; }

        /// <summary>
        /// Unset mod holds Item01 and writes "01"; Item04 writes "04".
        /// </summary>
        public TNFeInfNFeIdeNFrefRefNFPMod mod { get; set; }

        /// <summary>
        /// serie and nNF are strings, written as given.
        /// </summary>
        public string serie { get; set; }

        public string nNF { get; set; }
    }

    /// <summary>
    /// Cupom fiscal referenciado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeIdeNFrefRefECF
    {
        /// <summary>
        /// Member names keep the letters of the model codes; unset mod holds Item2B and writes
        /// "2B".
        /// </summary>
        public TNFeInfNFeIdeNFrefRefECFMod mod { get; set; }

        /// <summary>
        /// nECF and nCOO are strings, written as given.
        /// </summary>
        public string nECF { get; set; }

        public string nCOO { get; set; }
    }

    /// <summary>
    /// Emitente
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeEmit
    {
        /// <summary>
        /// Only a CNPJ element is declared here, and ItemChoiceType2 has only that member, so the
        /// default already names it; Item only needs the number.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// A single-member choice enum; XmlChoiceIdentifier needs a member to name, even when there
        /// is nothing to choose.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType2 ItemElementName { get; set; }

        /// <summary>
        /// xNome and xFant are free text; a null xFant omits it.
        /// </summary>
        public string xNome { get; set; }

        public string xFant { get; set; }

        /// <summary>
        /// enderEmit uses TEnderEmi, which carries enum-typed country fields behind Specified
        /// flags, unlike TEndereco used by dest.
        /// </summary>
        public TEnderEmi enderEmit { get; set; }

        /// <summary>
        /// IE, IM and CNAE are strings; a null IM or CNAE leaves the element out.
        /// </summary>
        public string IE { get; set; }

        public string IM { get; set; }

        public string CNAE { get; set; }

        /// <summary>
        /// Unset CRT holds Item1 and writes "1"; members are 1, 2 and 3.
        /// </summary>
        public TNFeInfNFeEmitCRT CRT { get; set; }
    }

    /// <summary>
    /// Endereço do emitente
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEnderEmi
    {
        /// <summary>
        /// The TEnderEmi properties are written in this declaration order.
        /// </summary>
        public string xLgr { get; set; }

        public string nro { get; set; }

        /// <summary>
        /// Optional complement: null omits it.
        /// </summary>
        public string xCpl { get; set; }

        public string xBairro { get; set; }

        /// <summary>
        /// cMun and xMun are free strings; nothing ties the code to the name.
        /// </summary>
        public string cMun { get; set; }

        public string xMun { get; set; }

        /// <summary>
        /// TUfEmi has no XmlEnum attributes, so each member name, such as SP, is the text written.
        /// It has no EX member, and being an enum with no Specified flag, UF is always written,
        /// defaulting to AC.
        /// </summary>
        public TUfEmi UF { get; set; }

        /// <summary>
        /// CEP as text, so leading zeros survive.
        /// </summary>
        public string CEP { get; set; }

        /// <summary>
        /// The enum has one member, written "1058". The element appears only when cPaisSpecified is
        /// true, and reading sets the flag when the element is present.
        /// </summary>
        public TEnderEmiCPais cPais { get; set; }

        /// <summary>
        /// The serializer recognizes a bool named after the member plus "Specified": false leaves
        /// cPais out entirely, which is the only way to omit an enum value because it cannot be
        /// null.
        /// </summary>
        [XmlIgnore]
        public bool cPaisSpecified { get; set; }

        /// <summary>
        /// No XmlEnum here, so the member name itself is written: Brasil writes "Brasil" and BRASIL
        /// writes "BRASIL". It is written only when xPaisSpecified is true.
        /// </summary>
        public TEnderEmiXPais xPais { get; set; }

        /// <summary>
        /// Same Specified pattern as cPaisSpecified; it defaults to false, so xPais is omitted
        /// unless the flag is set.
        /// </summary>
        [XmlIgnore]
        public bool xPaisSpecified { get; set; }

        /// <summary>
        /// Optional phone string; null omits it.
        /// </summary>
        public string fone { get; set; }
    }

    /// <summary>
    /// Destinatário
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDest
    {
        /// <summary>
        /// All three choices are strings, so the element name comes entirely from ItemElementName.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlElement("idEstrangeiro", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// Defaults to CNPJ. For a CPF or a foreign identifier, set CPF or idEstrangeiro here;
        /// otherwise the value is written under &lt;CNPJ&gt;.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType3 ItemElementName { get; set; }

        /// <summary>
        /// Free text; null omits it.
        /// </summary>
        public string xNome { get; set; }

        /// <summary>
        /// The recipient address uses TEndereco, whose UF enum includes EX and whose cPais takes
        /// the Tpais list.
        /// </summary>
        public TEndereco enderDest { get; set; }

        /// <summary>
        /// Members are 1, 2 and 9 only; unset writes "1".
        /// </summary>
        public TNFeInfNFeDestIndIEDest indIEDest { get; set; }

        /// <summary>
        /// IE and IM are optional strings written only when not null.
        /// </summary>
        public string IE { get; set; }

        public string IM { get; set; }
    }

    /// <summary>
    /// Endereço
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TEndereco
    {
        /// <summary>
        /// TEndereco's properties are written in this declaration order.
        /// </summary>
        public string xLgr { get; set; }

        public string nro { get; set; }

        public string xBairro { get; set; }

        public string cMun { get; set; }

        public string xMun { get; set; }

        /// <summary>
        /// TUf has no XmlEnum, so member names are written as text, EX included; as an enum without
        /// a Specified flag, UF is always written.
        /// </summary>
        public TUf UF { get; set; }

        /// <summary>
        /// CEP as text; null omits it.
        /// </summary>
        public string CEP { get; set; }

        /// <summary>
        /// Tpais values are written without leading zeros. The element appears only when
        /// cPaisSpecified is true; an unset value then holds Item639 and writes "639".
        /// </summary>
        public Tpais cPais { get; set; }

        /// <summary>
        /// False by default, which keeps cPais out of the XML until it is set.
        /// </summary>
        [XmlIgnore]
        public bool cPaisSpecified { get; set; }

        /// <summary>
        /// A plain string here, unlike the enum used in TEnderEmi, so any spelling passes through.
        /// </summary>
        public string xPais { get; set; }

        /// <summary>
        /// Optional phone; null omits it.
        /// </summary>
        public string fone { get; set; }
    }

    /// <summary>
    /// Local de retirada ou de entrega
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TLocal
    {
        /// <summary>
        /// Only a CNPJ element is declared; ItemChoiceType4's single member is already the default.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// Required by XmlChoiceIdentifier even with a single choice.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType4 ItemElementName { get; set; }

        /// <summary>
        /// Address lines are plain strings; a null xCpl omits it.
        /// </summary>
        public string xLgr { get; set; }

        public string nro { get; set; }

        public string xCpl { get; set; }

        public string xBairro { get; set; }

        public string cMun { get; set; }

        public string xMun { get; set; }

        /// <summary>
        /// UF is an enum with no Specified flag, so it is always written; unset it is AC.
        /// </summary>
        public TUf UF { get; set; }
    }

    /// <summary>
    /// Item da NF-e
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDet
    {
        /// <summary>
        /// prod and imposto are written in that order inside each det.
        /// </summary>
        public TNFeInfNFeDetProd prod { get; set; }

        /// <summary>
        /// A null imposto omits the tax group of the item.
        /// </summary>
        public TNFeInfNFeDetImposto imposto { get; set; }

        /// <summary>
        /// Optional text; null omits it.
        /// </summary>
        public string infAdProd { get; set; }

        /// <summary>
        /// nItem is an attribute of &lt;det&gt;. It is a string and is not derived from the item's
        /// position in the det array.
        /// </summary>
        [XmlAttribute]
        public string nItem { get; set; }
    }

    /// <summary>
    /// Produto
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProd
    {
        /// <summary>
        /// cProd and cEAN are strings, written as given.
        /// </summary>
        public string cProd { get; set; }

        public string cEAN { get; set; }

        /// <summary>
        /// Free text describing the product.
        /// </summary>
        public string xProd { get; set; }

        /// <summary>
        /// NCM as a string, so leading zeros survive.
        /// </summary>
        public string NCM { get; set; }

        /// <summary>
        /// Ignored by the serializer: the XML comes from CFOPLeiaute below, which converts this
        /// enum to and from the four-digit text. Unset, it holds Item1000, whose underlying value
        /// is 0.
        /// </summary>
        [XmlIgnore]
        public TCfop CFOP { get; set; }

        /// <summary>
        /// CFOP como escrito no XML: o leiaute dá um padrão ([1,2,3,5,6,7]{1}[0-9]{3}), não uma lista de nomes.
        /// </summary>
        [XmlElement("CFOP")]
        public string CFOPLeiaute
        {
            // Strips the four-character "Item" prefix from the member name: Item5102 becomes
            // "5102". This depends on every TCfop member being named "Item" plus four digits; an
            // unset CFOP writes "1000".
            get { return CFOP.ToString().Substring(4); }
            // Rebuilds the member name and parses it: "5102" becomes "Item5102" and so
            // TCfop.Item5102. Text with no matching member, such as "4102", or a null that yields
            // just "Item", makes Enum.Parse throw ArgumentException, and reading the note fails.
            set { CFOP = (TCfop)Enum.Parse(typeof(TCfop), "Item" + value); }
        }

        /// <summary>
        /// Unit text.
        /// </summary>
        public string uCom { get; set; }

        /// <summary>
        /// Quantities and money values are strings throughout this file, so the decimal separator
        /// and the number of places are exactly what the caller formats; the serializer does no
        /// numeric conversion.
        /// </summary>
        public string qCom { get; set; }

        /// <summary>
        /// vUnCom and vProd are passed through as given; nothing checks vProd against qCom times
        /// vUnCom.
        /// </summary>
        public string vUnCom { get; set; }

        public string vProd { get; set; }

        /// <summary>
        /// The tax-unit fields are set independently of the commercial ones above; nothing copies
        /// one set into the other.
        /// </summary>
        public string cEANTrib { get; set; }

        public string uTrib { get; set; }

        public string qTrib { get; set; }

        public string vUnTrib { get; set; }

        /// <summary>
        /// vFrete, vDesc and vOutro are optional; null omits them.
        /// </summary>
        public string vFrete { get; set; }

        public string vDesc { get; set; }

        public string vOutro { get; set; }

        /// <summary>
        /// Unset indTot holds Item0 and writes "0"; any other intent needs Item1 set explicitly.
        /// </summary>
        public TNFeInfNFeDetProdIndTot indTot { get; set; }

        /// <summary>
        /// Each import declaration repeats as a sibling &lt;DI&gt;; null writes none.
        /// </summary>
        [XmlElement("DI")]
        public TNFeInfNFeDetProdDI[] DI { get; set; }

        /// <summary>
        /// Each export detail repeats as a sibling &lt;detExport&gt;.
        /// </summary>
        [XmlElement("detExport")]
        public TNFeInfNFeDetProdDetExport[] detExport { get; set; }

        /// <summary>
        /// Optional order reference strings.
        /// </summary>
        public string xPed { get; set; }

        public string nItemPed { get; set; }

        /// <summary>
        /// The runtime type of each entry picks its element: a TNFeInfNFeDetProdComb writes
        /// &lt;comb&gt;, a TNFeInfNFeDetProdMed writes &lt;med&gt;, and any other type fails
        /// serialization. Entries keep array order.
        /// </summary>
        [XmlElement("comb", typeof(TNFeInfNFeDetProdComb))]
        [XmlElement("med", typeof(TNFeInfNFeDetProdMed))]
        public object[] Items { get; set; }
    }

    /// <summary>
    /// Declaração de importação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdDI
    {
        /// <summary>
        /// nDI and dDI are strings; the date is written as given.
        /// </summary>
        public string nDI { get; set; }

        public string dDI { get; set; }

        /// <summary>
        /// Free text naming the clearance place.
        /// </summary>
        public string xLocDesemb { get; set; }

        /// <summary>
        /// TUfEmi has no EX member.
        /// </summary>
        public TUfEmi UFDesemb { get; set; }

        /// <summary>
        /// Date as a string.
        /// </summary>
        public string dDesemb { get; set; }

        /// <summary>
        /// Unset tpViaTransp holds Item1 and writes "1"; members run from 1 to 12.
        /// </summary>
        public TNFeInfNFeDetProdDITpViaTransp tpViaTransp { get; set; }

        /// <summary>
        /// Optional; null omits it.
        /// </summary>
        public string vAFRMM { get; set; }

        /// <summary>
        /// Unset tpIntermedio holds Item1 and writes "1".
        /// </summary>
        public TNFeInfNFeDetProdDITpIntermedio tpIntermedio { get; set; }

        /// <summary>
        /// Optional CNPJ string.
        /// </summary>
        public string CNPJ { get; set; }

        /// <summary>
        /// Written only when UFTerceiroSpecified is true.
        /// </summary>
        public TUfEmi UFTerceiro { get; set; }

        /// <summary>
        /// Defaults to false, so UFTerceiro is left out unless this is set.
        /// </summary>
        [XmlIgnore]
        public bool UFTerceiroSpecified { get; set; }

        /// <summary>
        /// Exporter code text.
        /// </summary>
        public string cExportador { get; set; }

        /// <summary>
        /// Each addition repeats as a sibling &lt;adi&gt;.
        /// </summary>
        [XmlElement("adi")]
        public TNFeInfNFeDetProdDIAdi[] adi { get; set; }
    }

    /// <summary>
    /// Adição da declaração de importação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdDIAdi
    {
        /// <summary>
        /// nAdicao and nSeqAdic are strings, kept as given.
        /// </summary>
        public string nAdicao { get; set; }

        public string nSeqAdic { get; set; }

        /// <summary>
        /// Manufacturer code text.
        /// </summary>
        public string cFabricante { get; set; }

        /// <summary>
        /// Optional value string.
        /// </summary>
        public string vDescDI { get; set; }

        /// <summary>
        /// Optional; null omits it.
        /// </summary>
        public string nDraw { get; set; }
    }

    /// <summary>
    /// Detalhe da exportação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdDetExport
    {
        /// <summary>
        /// Optional; null omits it.
        /// </summary>
        public string nDraw { get; set; }

        /// <summary>
        /// A null value omits the indirect export group.
        /// </summary>
        public TNFeInfNFeDetProdDetExportExportInd exportInd { get; set; }
    }

    /// <summary>
    /// Exportação indireta
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdDetExportExportInd
    {
        /// <summary>
        /// nRE, chNFe and qExport are strings written in this order.
        /// </summary>
        public string nRE { get; set; }

        public string chNFe { get; set; }

        public string qExport { get; set; }
    }

    /// <summary>
    /// Medicamento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdMed
    {
        /// <summary>
        /// Batch fields are plain strings; the dates dFab and dVal are written as given.
        /// </summary>
        public string nLote { get; set; }

        public string qLote { get; set; }

        public string dFab { get; set; }

        public string dVal { get; set; }

        /// <summary>
        /// Price string, formatted by the caller.
        /// </summary>
        public string vPMC { get; set; }
    }

    /// <summary>
    /// Combustível
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetProdComb
    {
        /// <summary>
        /// Always written; unset cProdANP holds Item210203001 and writes "210203001".
        /// </summary>
        public TcProdANP cProdANP { get; set; }

        /// <summary>
        /// Optional; null omits it.
        /// </summary>
        public string pMixGN { get; set; }

        /// <summary>
        /// CODIF and qTemp are optional strings.
        /// </summary>
        public string CODIF { get; set; }

        public string qTemp { get; set; }

        /// <summary>
        /// UFCons uses TUf, so EX is allowed; it is always written.
        /// </summary>
        public TUf UFCons { get; set; }
    }

    /// <summary>
    /// Tributos do item
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImposto
    {
        /// <summary>
        /// Optional total string; null omits it.
        /// </summary>
        public string vTotTrib { get; set; }

        /// <summary>
        /// The runtime type of each entry selects its element: TNFeInfNFeDetImpostoICMS writes
        /// &lt;ICMS&gt;, TNFeInfNFeDetImpostoII &lt;II&gt;, TIpi &lt;IPI&gt; and
        /// TNFeInfNFeDetImpostoISSQN &lt;ISSQN&gt;. Entries are written in array order, and a type
        /// not listed fails serialization.
        /// </summary>
        [XmlElement("ICMS", typeof(TNFeInfNFeDetImpostoICMS))]
        [XmlElement("II", typeof(TNFeInfNFeDetImpostoII))]
        [XmlElement("IPI", typeof(TIpi))]
        [XmlElement("ISSQN", typeof(TNFeInfNFeDetImpostoISSQN))]
        public object[] Items { get; set; }

        /// <summary>
        /// PIS and COFINS are separate properties after Items, so they are always written after
        /// every Items entry.
        /// </summary>
        public TNFeInfNFeDetImpostoPIS PIS { get; set; }

        /// <summary>
        /// Null omits the COFINS group.
        /// </summary>
        public TNFeInfNFeDetImpostoCOFINS COFINS { get; set; }
    }

    /// <summary>
    /// ICMS do item
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMS
    {
        /// <summary>
        /// Exactly one of fifteen group types goes here; its runtime type picks the element name,
        /// from ICMS00 to ICMSSN900, so no choice enum is needed. A null Item writes an empty
        /// &lt;ICMS&gt;.
        /// </summary>
        [XmlElement("ICMS00", typeof(TNFeInfNFeDetImpostoICMSICMS00))]
        [XmlElement("ICMS10", typeof(TNFeInfNFeDetImpostoICMSICMS10))]
        [XmlElement("ICMS20", typeof(TNFeInfNFeDetImpostoICMSICMS20))]
        [XmlElement("ICMS30", typeof(TNFeInfNFeDetImpostoICMSICMS30))]
        [XmlElement("ICMS40", typeof(TNFeInfNFeDetImpostoICMSICMS40))]
        [XmlElement("ICMS51", typeof(TNFeInfNFeDetImpostoICMSICMS51))]
        [XmlElement("ICMS60", typeof(TNFeInfNFeDetImpostoICMSICMS60))]
        [XmlElement("ICMS70", typeof(TNFeInfNFeDetImpostoICMSICMS70))]
        [XmlElement("ICMS90", typeof(TNFeInfNFeDetImpostoICMSICMS90))]
        [XmlElement("ICMSSN101", typeof(TNFeInfNFeDetImpostoICMSICMSSN101))]
        [XmlElement("ICMSSN102", typeof(TNFeInfNFeDetImpostoICMSICMSSN102))]
        [XmlElement("ICMSSN201", typeof(TNFeInfNFeDetImpostoICMSICMSSN201))]
        [XmlElement("ICMSSN202", typeof(TNFeInfNFeDetImpostoICMSICMSSN202))]
        [XmlElement("ICMSSN500", typeof(TNFeInfNFeDetImpostoICMSICMSSN500))]
        [XmlElement("ICMSSN900", typeof(TNFeInfNFeDetImpostoICMSICMSSN900))]
        public object Item { get; set; }
    }

    /// <summary>
    /// Grupo ICMS00
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS00
    {
        /// <summary>
        /// Unset orig holds Item0 and writes "0", as in every group that uses Torig.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// A single-member enum: CST in this group always writes "00", set or not.
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS00CST CST { get; set; }

        /// <summary>
        /// Unset modBC writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS00ModBC modBC { get; set; }

        /// <summary>
        /// vBC, pICMS and vICMS are strings; nothing here checks vICMS against vBC times pICMS.
        /// </summary>
        public string vBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }
    }

    /// <summary>
    /// Grupo ICMS10
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS10
    {
        /// <summary>
        /// orig, then CST, then the base fields: the property order fixes the element order.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "10".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS10CST CST { get; set; }

        /// <summary>
        /// Unset modBC writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS10ModBC modBC { get; set; }

        /// <summary>
        /// Own-operation fields come first, then the ST fields from modBCST on.
        /// </summary>
        public string vBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }

        /// <summary>
        /// Unset modBCST writes "0"; members run from 0 to 5.
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS10ModBCST modBCST { get; set; }

        /// <summary>
        /// pMVAST and pRedBCST are optional; null omits them.
        /// </summary>
        public string pMVAST { get; set; }

        public string pRedBCST { get; set; }

        /// <summary>
        /// The ST base, rate and value strings are written as given; nothing checks them.
        /// </summary>
        public string vBCST { get; set; }

        public string pICMSST { get; set; }

        public string vICMSST { get; set; }
    }

    /// <summary>
    /// Grupo ICMS20
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS20
    {
        /// <summary>
        /// orig is followed by CST and modBC.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "20".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS20CST CST { get; set; }

        /// <summary>
        /// Unset modBC writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS20ModBC modBC { get; set; }

        /// <summary>
        /// pRedBC comes before vBC in this group, unlike ICMS90, where vBC comes first.
        /// </summary>
        public string pRedBC { get; set; }

        public string vBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }

        /// <summary>
        /// A null vICMSDeson is omitted, but motDesICMS, an enum with no Specified flag, is always
        /// written once the group exists.
        /// </summary>
        public string vICMSDeson { get; set; }

        /// <summary>
        /// Members are 3, 9 and 12; unset writes "3".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS20MotDesICMS motDesICMS { get; set; }
    }

    /// <summary>
    /// Grupo ICMS30
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS30
    {
        /// <summary>
        /// This group has no own-operation fields: CST is followed directly by the ST block.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "30".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS30CST CST { get; set; }

        /// <summary>
        /// Unset modBCST writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS30ModBCST modBCST { get; set; }

        /// <summary>
        /// Optional; null omits it.
        /// </summary>
        public string pMVAST { get; set; }

        public string pRedBCST { get; set; }

        public string vBCST { get; set; }

        public string pICMSST { get; set; }

        public string vICMSST { get; set; }

        /// <summary>
        /// A null vICMSDeson is omitted, while motDesICMS is still written.
        /// </summary>
        public string vICMSDeson { get; set; }

        /// <summary>
        /// Members are 6, 7 and 9 only; unset writes "6".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS30MotDesICMS motDesICMS { get; set; }
    }

    /// <summary>
    /// Grupo ICMS40
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS40
    {
        /// <summary>
        /// The smallest normal group: origin, CST and the relief pair.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Three members, so this CST needs setting: unset writes "40", while 41 and 50 must be
        /// chosen explicitly.
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS40CST CST { get; set; }

        /// <summary>
        /// Null omits it.
        /// </summary>
        public string vICMSDeson { get; set; }

        /// <summary>
        /// Always written; unset it is Item1 and writes "1".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS40MotDesICMS motDesICMS { get; set; }
    }

    /// <summary>
    /// Grupo ICMS51
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS51
    {
        /// <summary>
        /// orig leads, as in every group.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "51".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS51CST CST { get; set; }

        /// <summary>
        /// Unset writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS51ModBC modBC { get; set; }

        /// <summary>
        /// The fields from pRedBC to vICMS are strings; null ones are omitted.
        /// </summary>
        public string pRedBC { get; set; }

        public string vBC { get; set; }

        public string pICMS { get; set; }

        /// <summary>
        /// vICMSOp, pDif and vICMSDif are carried as given; nothing here derives vICMS from them.
        /// </summary>
        public string vICMSOp { get; set; }

        public string pDif { get; set; }

        public string vICMSDif { get; set; }

        public string vICMS { get; set; }
    }

    /// <summary>
    /// Grupo ICMS60
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS60
    {
        /// <summary>
        /// The retained ST group: only origin, CST and two retained values.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "60".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS60CST CST { get; set; }

        /// <summary>
        /// Null omits the retained base and value.
        /// </summary>
        public string vBCSTRet { get; set; }

        public string vICMSSTRet { get; set; }
    }

    /// <summary>
    /// Grupo ICMS70
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS70
    {
        /// <summary>
        /// The richest CST group: own operation, ST and relief.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "70".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS70CST CST { get; set; }

        /// <summary>
        /// Unset modBC writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS70ModBC modBC { get; set; }

        public string pRedBC { get; set; }

        public string vBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }

        /// <summary>
        /// Unset modBCST writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS70ModBCST modBCST { get; set; }

        public string pMVAST { get; set; }

        public string pRedBCST { get; set; }

        public string vBCST { get; set; }

        public string pICMSST { get; set; }

        public string vICMSST { get; set; }

        /// <summary>
        /// A null vICMSDeson is omitted; motDesICMS is still written.
        /// </summary>
        public string vICMSDeson { get; set; }

        /// <summary>
        /// Members are 3, 9 and 12; unset writes "3".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS70MotDesICMS motDesICMS { get; set; }
    }

    /// <summary>
    /// Grupo ICMS90
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMS90
    {
        /// <summary>
        /// orig leads, as in every group.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "90".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS90CST CST { get; set; }

        /// <summary>
        /// Unset modBC writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS90ModBC modBC { get; set; }

        /// <summary>
        /// vBC precedes pRedBC here, the reverse of ICMS20, ICMS51 and ICMS70; this order is what
        /// the serializer writes, so keep it.
        /// </summary>
        public string vBC { get; set; }

        public string pRedBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }

        /// <summary>
        /// Unset modBCST writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS90ModBCST modBCST { get; set; }

        public string pMVAST { get; set; }

        public string pRedBCST { get; set; }

        public string vBCST { get; set; }

        public string pICMSST { get; set; }

        public string vICMSST { get; set; }

        /// <summary>
        /// A null value is omitted; motDesICMS is still written.
        /// </summary>
        public string vICMSDeson { get; set; }

        /// <summary>
        /// Members are 3, 9 and 12; unset writes "3".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMS90MotDesICMS motDesICMS { get; set; }
    }

    /// <summary>
    /// Grupo ICMSSN101
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN101
    {
        /// <summary>
        /// The Simples Nacional groups use CSOSN instead of CST.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "101".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN101CSOSN CSOSN { get; set; }

        /// <summary>
        /// pCredSN and vCredICMSSN are strings written as given.
        /// </summary>
        public string pCredSN { get; set; }

        public string vCredICMSSN { get; set; }
    }

    /// <summary>
    /// Grupo ICMSSN102
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN102
    {
        /// <summary>
        /// Only origin and CSOSN.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Four members: unset writes "102", while 103, 300 and 400 need explicit values.
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN102CSOSN CSOSN { get; set; }
    }

    /// <summary>
    /// Grupo ICMSSN201
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN201
    {
        /// <summary>
        /// orig comes first.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "201".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN201CSOSN CSOSN { get; set; }

        /// <summary>
        /// Unset writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN201ModBCST modBCST { get; set; }

        public string pMVAST { get; set; }

        public string pRedBCST { get; set; }

        public string vBCST { get; set; }

        public string pICMSST { get; set; }

        public string vICMSST { get; set; }

        /// <summary>
        /// The credit fields come after the ST block.
        /// </summary>
        public string pCredSN { get; set; }

        public string vCredICMSSN { get; set; }
    }

    /// <summary>
    /// Grupo ICMSSN202
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN202
    {
        /// <summary>
        /// orig comes first.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Two members; unset writes "202", and "203" needs Item203.
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN202CSOSN CSOSN { get; set; }

        /// <summary>
        /// Unset writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN202ModBCST modBCST { get; set; }

        public string pMVAST { get; set; }

        public string pRedBCST { get; set; }

        public string vBCST { get; set; }

        public string pICMSST { get; set; }

        public string vICMSST { get; set; }
    }

    /// <summary>
    /// Grupo ICMSSN500
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN500
    {
        /// <summary>
        /// Retained ST under CSOSN.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "500".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN500CSOSN CSOSN { get; set; }

        /// <summary>
        /// Null omits it.
        /// </summary>
        public string vBCSTRet { get; set; }

        public string vICMSSTRet { get; set; }
    }

    /// <summary>
    /// Grupo ICMSSN900
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoICMSICMSSN900
    {
        /// <summary>
        /// The broadest Simples Nacional group: base, ST and credit blocks.
        /// </summary>
        public Torig orig { get; set; }

        /// <summary>
        /// Always writes "900".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN900CSOSN CSOSN { get; set; }

        /// <summary>
        /// Unset writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN900ModBC modBC { get; set; }

        /// <summary>
        /// vBC precedes pRedBC, as in ICMS90.
        /// </summary>
        public string vBC { get; set; }

        public string pRedBC { get; set; }

        public string pICMS { get; set; }

        public string vICMS { get; set; }

        /// <summary>
        /// Unset writes "0".
        /// </summary>
        public TNFeInfNFeDetImpostoICMSICMSSN900ModBCST modBCST { get; set; }

        public string pMVAST { get; set; }

        public string pRedBCST { get; set; }

        public string vBCST { get; set; }

        public string pICMSST { get; set; }

        public string vICMSST { get; set; }

        /// <summary>
        /// The credit fields come last.
        /// </summary>
        public string pCredSN { get; set; }

        public string vCredICMSSN { get; set; }
    }

    /// <summary>
    /// IPI do item
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TIpi
    {
        /// <summary>
        /// Optional strings, written only when not null.
        /// </summary>
        public string clEnq { get; set; }

        public string CNPJProd { get; set; }

        public string cSelo { get; set; }

        public string qSelo { get; set; }

        /// <summary>
        /// cEnq string.
        /// </summary>
        public string cEnq { get; set; }

        /// <summary>
        /// The runtime type picks the element: TIpiIPINT writes &lt;IPINT&gt;, TIpiIPITrib writes
        /// &lt;IPITrib&gt;; any other type fails serialization.
        /// </summary>
        [XmlElement("IPINT", typeof(TIpiIPINT))]
        [XmlElement("IPITrib", typeof(TIpiIPITrib))]
        public object Item { get; set; }
    }

    /// <summary>
    /// IPI tributado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TIpiIPITrib
    {
        /// <summary>
        /// Unset CST holds Item00 and writes "00".
        /// </summary>
        public TIpiIPITribCST CST { get; set; }

        /// <summary>
        /// Both choices are strings, so each entry's element comes from the same index of
        /// ItemsElementName. With Items {"100.00", "10.00"} and names {vBC, pIPI} the output is
        /// &lt;vBC&gt;100.00&lt;/vBC&gt;&lt;pIPI&gt;10.00&lt;/pIPI&gt;, in array order.
        /// </summary>
        [XmlElement("pIPI", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }

        /// <summary>
        /// One name per Items entry, index for index; on reading, the serializer fills both arrays
        /// together.
        /// </summary>
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName { get; set; }

        /// <summary>
        /// vIPI follows the choice entries.
        /// </summary>
        public string vIPI { get; set; }
    }

    /// <summary>
    /// IPI não tributado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TIpiIPINT
    {
        /// <summary>
        /// Unset CST writes "01".
        /// </summary>
        public TIpiIPINTCST CST { get; set; }
    }

    /// <summary>
    /// Imposto de importação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoII
    {
        /// <summary>
        /// The II fields are strings written in this order.
        /// </summary>
        public string vBC { get; set; }

        public string vDespAdu { get; set; }

        public string vII { get; set; }

        public string vIOF { get; set; }
    }

    /// <summary>
    /// ISSQN do item
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoISSQN
    {
        /// <summary>
        /// vBC, vAliq and vISSQN are strings that are not checked against each other.
        /// </summary>
        public string vBC { get; set; }

        public string vAliq { get; set; }

        public string vISSQN { get; set; }

        /// <summary>
        /// Municipality code text.
        /// </summary>
        public string cMunFG { get; set; }

        /// <summary>
        /// XmlEnum adds a dot: Item1401 writes "14.01", and reading "14.01" gives Item1401.
        /// </summary>
        public TCListServ cListServ { get; set; }

        /// <summary>
        /// Unset indISS writes "1"; members run from 1 to 7.
        /// </summary>
        public TNFeInfNFeDetImpostoISSQNIndISS indISS { get; set; }

        /// <summary>
        /// Unset indIncentivo writes "1".
        /// </summary>
        public TNFeInfNFeDetImpostoISSQNIndIncentivo indIncentivo { get; set; }
    }

    /// <summary>
    /// PIS do item
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPIS
    {
        /// <summary>
        /// The runtime type picks one of four elements.
        /// </summary>
        [XmlElement("PISAliq", typeof(TNFeInfNFeDetImpostoPISPISAliq))]
        [XmlElement("PISNT", typeof(TNFeInfNFeDetImpostoPISPISNT))]
        [XmlElement("PISOutr", typeof(TNFeInfNFeDetImpostoPISPISOutr))]
        [XmlElement("PISQtde", typeof(TNFeInfNFeDetImpostoPISPISQtde))]
        public object Item { get; set; }
    }

    /// <summary>
    /// PIS tributado pela alíquota
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISPISAliq
    {
        /// <summary>
        /// Unset CST writes "01".
        /// </summary>
        public TNFeInfNFeDetImpostoPISPISAliqCST CST { get; set; }

        /// <summary>
        /// Strings; nothing computes vPIS.
        /// </summary>
        public string vBC { get; set; }

        public string pPIS { get; set; }

        public string vPIS { get; set; }
    }

    /// <summary>
    /// PIS tributado por quantidade
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISPISQtde
    {
        /// <summary>
        /// Always writes "03".
        /// </summary>
        public TNFeInfNFeDetImpostoPISPISQtdeCST CST { get; set; }

        /// <summary>
        /// Quantity-based base and rate strings.
        /// </summary>
        public string qBCProd { get; set; }

        public string vAliqProd { get; set; }

        public string vPIS { get; set; }
    }

    /// <summary>
    /// PIS não tributado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISPISNT
    {
        /// <summary>
        /// Unset CST writes "04".
        /// </summary>
        public TNFeInfNFeDetImpostoPISPISNTCST CST { get; set; }
    }

    /// <summary>
    /// PIS de outras operações
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISPISOutr
    {
        /// <summary>
        /// Unset CST writes "49".
        /// </summary>
        public TNFeInfNFeDetImpostoPISPISOutrCST CST { get; set; }

        /// <summary>
        /// The same parallel-array choice as IPITrib: with Items {"200.00", "1.65"} and names {vBC,
        /// pPIS}, the base is written first and then the rate.
        /// </summary>
        [XmlElement("pPIS", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }

        /// <summary>
        /// One name per Items entry, at the same index.
        /// </summary>
        [XmlIgnore]
        public ItemsChoiceType1[] ItemsElementName { get; set; }

        /// <summary>
        /// vPIS follows the choice.
        /// </summary>
        public string vPIS { get; set; }
    }

    /// <summary>
    /// PIS por substituição tributária
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoPISST
    {
        /// <summary>
        /// A parallel-array choice between pPIS and vBC, as in PISOutr.
        /// </summary>
        [XmlElement("pPIS", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }

        /// <summary>
        /// The index-for-index partner of Items.
        /// </summary>
        [XmlIgnore]
        public ItemsChoiceType2[] ItemsElementName { get; set; }

        /// <summary>
        /// String value.
        /// </summary>
        public string vPIS { get; set; }
    }

    /// <summary>
    /// COFINS do item
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINS
    {
        /// <summary>
        /// The runtime type picks one of three elements.
        /// </summary>
        [XmlElement("COFINSAliq", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSAliq))]
        [XmlElement("COFINSNT", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSNT))]
        [XmlElement("COFINSOutr", typeof(TNFeInfNFeDetImpostoCOFINSCOFINSOutr))]
        public object Item { get; set; }
    }

    /// <summary>
    /// COFINS tributado pela alíquota
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSAliq
    {
        /// <summary>
        /// Unset writes "01".
        /// </summary>
        public TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST CST { get; set; }

        /// <summary>
        /// Strings; vCOFINS is not derived.
        /// </summary>
        public string vBC { get; set; }

        public string pCOFINS { get; set; }

        public string vCOFINS { get; set; }
    }

    /// <summary>
    /// COFINS não tributado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSNT
    {
        /// <summary>
        /// Unset writes "04".
        /// </summary>
        public TNFeInfNFeDetImpostoCOFINSCOFINSNTCST CST { get; set; }
    }

    /// <summary>
    /// COFINS de outras operações
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSCOFINSOutr
    {
        /// <summary>
        /// Unset writes "03", a value PISOutr's CST does not offer.
        /// </summary>
        public TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST CST { get; set; }

        /// <summary>
        /// Four possible names. A rate-based entry might pair names {vBC, pCOFINS} with values
        /// {"200.00", "7.60"}, and a quantity-based one {qBCProd, vAliqProd} with {"10.0000",
        /// "0.5000"}; each name pairs with the value at the same index.
        /// </summary>
        [XmlElement("pCOFINS", typeof(string))]
        [XmlElement("qBCProd", typeof(string))]
        [XmlElement("vAliqProd", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }

        /// <summary>
        /// The index-for-index partner of Items.
        /// </summary>
        [XmlIgnore]
        public ItemsChoiceType3[] ItemsElementName { get; set; }

        /// <summary>
        /// vCOFINS follows.
        /// </summary>
        public string vCOFINS { get; set; }
    }

    /// <summary>
    /// COFINS por substituição tributária
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeDetImpostoCOFINSST
    {
        /// <summary>
        /// A parallel-array choice between pCOFINS and vBC.
        /// </summary>
        [XmlElement("pCOFINS", typeof(string))]
        [XmlElement("vBC", typeof(string))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public string[] Items { get; set; }

        /// <summary>
        /// The partner of Items.
        /// </summary>
        [XmlIgnore]
        public ItemsChoiceType4[] ItemsElementName { get; set; }

        /// <summary>
        /// String value.
        /// </summary>
        public string vCOFINS { get; set; }
    }

    /// <summary>
    /// Totais da NF-e
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTotal
    {
        /// <summary>
        /// ICMSTot, ISSQNtot and retTrib are written in this order; a null ISSQNtot or retTrib is
        /// omitted.
        /// </summary>
        public TNFeInfNFeTotalICMSTot ICMSTot { get; set; }

        public TNFeInfNFeTotalISSQNtot ISSQNtot { get; set; }

        public TNFeInfNFeTotalRetTrib retTrib { get; set; }
    }

    /// <summary>
    /// Totais do ICMS
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTotalICMSTot
    {
        /// <summary>
        /// Every total is a string set by the caller. Nothing here sums the det items, so keeping
        /// vNF consistent with them is up to the code that fills these objects.
        /// </summary>
        public string vBC { get; set; }

        public string vICMS { get; set; }

        public string vICMSDeson { get; set; }

        public string vBCST { get; set; }

        public string vST { get; set; }

        public string vProd { get; set; }

        public string vFrete { get; set; }

        public string vSeg { get; set; }

        public string vDesc { get; set; }

        public string vII { get; set; }

        public string vIPI { get; set; }

        public string vPIS { get; set; }

        public string vCOFINS { get; set; }

        public string vOutro { get; set; }

        /// <summary>
        /// vNF comes last.
        /// </summary>
        public string vNF { get; set; }
    }

    /// <summary>
    /// Totais do ISSQN
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTotalISSQNtot
    {
        /// <summary>
        /// The ISSQN totals are strings; null ones are omitted.
        /// </summary>
        public string vServ { get; set; }

        public string vBC { get; set; }

        public string vISS { get; set; }

        public string vPIS { get; set; }

        public string vCOFINS { get; set; }

        /// <summary>
        /// Date as text.
        /// </summary>
        public string dCompet { get; set; }
    }

    /// <summary>
    /// Retenções de tributos
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTotalRetTrib
    {
        /// <summary>
        /// The retention values are optional strings.
        /// </summary>
        public string vRetPIS { get; set; }

        public string vRetCOFINS { get; set; }

        public string vRetCSLL { get; set; }

        public string vBCIRRF { get; set; }

        public string vIRRF { get; set; }

        public string vBCRetPrev { get; set; }

        public string vRetPrev { get; set; }
    }

    /// <summary>
    /// Transporte
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTransp
    {
        /// <summary>
        /// Unset writes "0"; members are 0, 1, 2 and 9.
        /// </summary>
        public TNFeInfNFeTranspModFrete modFrete { get; set; }

        /// <summary>
        /// Null omits the carrier group.
        /// </summary>
        public TNFeInfNFeTranspTransporta transporta { get; set; }

        /// <summary>
        /// Each volume repeats as a sibling &lt;vol&gt;.
        /// </summary>
        [XmlElement("vol")]
        public TNFeInfNFeTranspVol[] vol { get; set; }
    }

    /// <summary>
    /// Transportador
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTranspTransporta
    {
        /// <summary>
        /// CNPJ and CPF are both strings; ItemElementName picks the element.
        /// </summary>
        [XmlElement("CNPJ", typeof(string))]
        [XmlElement("CPF", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item { get; set; }

        /// <summary>
        /// Defaults to CNPJ; set CPF for a person, or the value is written under &lt;CNPJ&gt;.
        /// </summary>
        [XmlIgnore]
        public ItemChoiceType6 ItemElementName { get; set; }

        /// <summary>
        /// Optional strings.
        /// </summary>
        public string xNome { get; set; }

        public string IE { get; set; }

        public string xEnder { get; set; }

        public string xMun { get; set; }

        /// <summary>
        /// Written only when UFSpecified is true.
        /// </summary>
        public TUf UF { get; set; }

        /// <summary>
        /// Defaults to false, which omits UF.
        /// </summary>
        [XmlIgnore]
        public bool UFSpecified { get; set; }
    }

    /// <summary>
    /// Volumes
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTranspVol
    {
        /// <summary>
        /// The volume fields are strings; the weights pesoL and pesoB are formatted by the caller.
        /// </summary>
        public string qVol { get; set; }

        public string esp { get; set; }

        public string marca { get; set; }

        public string nVol { get; set; }

        public string pesoL { get; set; }

        public string pesoB { get; set; }

        /// <summary>
        /// Each seal repeats as a sibling &lt;lacres&gt; element, not wrapped in a list element.
        /// </summary>
        [XmlElement("lacres")]
        public TNFeInfNFeTranspVolLacres[] lacres { get; set; }
    }

    /// <summary>
    /// Lacre
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeTranspVolLacres
    {
        /// <summary>
        /// Seal number text.
        /// </summary>
        public string nLacre { get; set; }
    }

    /// <summary>
    /// Cobrança
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobr
    {
        /// <summary>
        /// A null fat omits the invoice.
        /// </summary>
        public TNFeInfNFeCobrFat fat { get; set; }

        /// <summary>
        /// Each duplicate repeats as &lt;dup&gt;.
        /// </summary>
        [XmlElement("dup")]
        public TNFeInfNFeCobrDup[] dup { get; set; }
    }

    /// <summary>
    /// Fatura
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobrFat
    {
        /// <summary>
        /// Invoice strings; vLiq is not derived from vOrig minus vDesc.
        /// </summary>
        public string nFat { get; set; }

        public string vOrig { get; set; }

        public string vDesc { get; set; }

        public string vLiq { get; set; }
    }

    /// <summary>
    /// Duplicata
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeCobrDup
    {
        /// <summary>
        /// The duplicate fields are strings; the date is written as given.
        /// </summary>
        public string nDup { get; set; }

        public string dVenc { get; set; }

        public string vDup { get; set; }
    }

    /// <summary>
    /// Pagamento (NFC-e)
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePag
    {
        /// <summary>
        /// Unset writes "01".
        /// </summary>
        public TNFeInfNFePagTPag tPag { get; set; }

        /// <summary>
        /// Payment value string.
        /// </summary>
        public string vPag { get; set; }

        /// <summary>
        /// Null omits the card group.
        /// </summary>
        public TNFeInfNFePagCard card { get; set; }
    }

    /// <summary>
    /// Cartão
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFePagCard
    {
        /// <summary>
        /// Optional CNPJ.
        /// </summary>
        public string CNPJ { get; set; }

        /// <summary>
        /// Unset writes "01".
        /// </summary>
        public TNFeInfNFePagCardTBand tBand { get; set; }

        /// <summary>
        /// Authorization code text.
        /// </summary>
        public string cAut { get; set; }
    }

    /// <summary>
    /// Informações adicionais
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeInfAdic
    {
        /// <summary>
        /// Both optional free text.
        /// </summary>
        public string infAdFisco { get; set; }

        public string infCpl { get; set; }
    }

    /// <summary>
    /// Exportação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public class TNFeInfNFeExporta
    {
        /// <summary>
        /// TUfEmi, with no EX; always written.
        /// </summary>
        public TUfEmi UFSaidaPais { get; set; }

        /// <summary>
        /// Location strings.
        /// </summary>
        public string xLocExporta { get; set; }

        public string xLocDespacho { get; set; }
    }

    #endregion

    #region Enumerados

    /// <summary>
    /// Tipo do ambiente: 1 produção, 2 homologação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TAmb
    {
        /// <summary>
        /// A distinct CLR type from the same-named enums in the other namespaces, though the XML
        /// text is the same. Because they share one XML type name and namespace, a serializer whose
        /// object graph reached two of them would report a conflict.
        /// </summary>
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
        /// <summary>
        /// XmlEnum maps each member to its two-digit text; member names are "Item" plus the code,
        /// and the first member is the default of every cUF property.
        /// </summary>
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
        /// <summary>
        /// Two members; "55" is the default.
        /// </summary>
        [XmlEnum("55")]
        Item55,
        [XmlEnum("65")]
        Item65
    }

    /// <summary>
    /// Sigla da UF (EX para exterior)
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TUf
    {
        /// <summary>
        /// No XmlEnum: member names are the XML text, and AC is the default.
        /// </summary>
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
        /// <summary>
        /// EX is the one member TUf has beyond TUfEmi.
        /// </summary>
        EX
    }

    /// <summary>
    /// Sigla da UF do emitente
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TUfEmi
    {
        /// <summary>
        /// The same names as TUf without EX.
        /// </summary>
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
        TO
    }

    /// <summary>
    /// Finalidade da NF-e
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TFinNFe
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4
    }

    /// <summary>
    /// Processo de emissão
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TProcEmi
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// Origem da mercadoria
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum Torig
    {
        /// <summary>
        /// Defaults to "0" for every orig.
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("8")]
        Item8
    }

    /// <summary>
    /// Item da lista de serviços (LC 116/2003)
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TCListServ
    {
        /// <summary>
        /// XmlEnum carries the dotted form while member names drop the dot; the first member is the
        /// default.
        /// </summary>
        [XmlEnum("01.01")]
        Item0101,
        [XmlEnum("01.02")]
        Item0102,
        [XmlEnum("01.03")]
        Item0103,
        [XmlEnum("01.04")]
        Item0104,
        [XmlEnum("01.05")]
        Item0105,
        [XmlEnum("01.06")]
        Item0106,
        [XmlEnum("01.07")]
        Item0107,
        [XmlEnum("01.08")]
        Item0108,
        [XmlEnum("02.01")]
        Item0201,
        [XmlEnum("03.02")]
        Item0302,
        [XmlEnum("03.03")]
        Item0303,
        [XmlEnum("03.04")]
        Item0304,
        [XmlEnum("03.05")]
        Item0305,
        [XmlEnum("04.01")]
        Item0401,
        [XmlEnum("04.02")]
        Item0402,
        [XmlEnum("04.03")]
        Item0403,
        [XmlEnum("04.04")]
        Item0404,
        [XmlEnum("04.05")]
        Item0405,
        [XmlEnum("04.06")]
        Item0406,
        [XmlEnum("04.07")]
        Item0407,
        [XmlEnum("04.08")]
        Item0408,
        [XmlEnum("04.09")]
        Item0409,
        [XmlEnum("04.10")]
        Item0410,
        [XmlEnum("04.11")]
        Item0411,
        [XmlEnum("04.12")]
        Item0412,
        [XmlEnum("04.13")]
        Item0413,
        [XmlEnum("04.14")]
        Item0414,
        [XmlEnum("04.15")]
        Item0415,
        [XmlEnum("04.16")]
        Item0416,
        [XmlEnum("04.17")]
        Item0417,
        [XmlEnum("04.18")]
        Item0418,
        [XmlEnum("04.19")]
        Item0419,
        [XmlEnum("04.20")]
        Item0420,
        [XmlEnum("04.21")]
        Item0421,
        [XmlEnum("04.22")]
        Item0422,
        [XmlEnum("04.23")]
        Item0423,
        [XmlEnum("05.01")]
        Item0501,
        [XmlEnum("05.02")]
        Item0502,
        [XmlEnum("05.03")]
        Item0503,
        [XmlEnum("05.04")]
        Item0504,
        [XmlEnum("05.05")]
        Item0505,
        [XmlEnum("05.06")]
        Item0506,
        [XmlEnum("05.07")]
        Item0507,
        [XmlEnum("05.08")]
        Item0508,
        [XmlEnum("05.09")]
        Item0509,
        [XmlEnum("06.01")]
        Item0601,
        [XmlEnum("06.02")]
        Item0602,
        [XmlEnum("06.03")]
        Item0603,
        [XmlEnum("06.04")]
        Item0604,
        [XmlEnum("06.05")]
        Item0605,
        [XmlEnum("07.01")]
        Item0701,
        [XmlEnum("07.02")]
        Item0702,
        [XmlEnum("07.03")]
        Item0703,
        [XmlEnum("07.04")]
        Item0704,
        [XmlEnum("07.05")]
        Item0705,
        [XmlEnum("07.06")]
        Item0706,
        [XmlEnum("07.07")]
        Item0707,
        [XmlEnum("07.08")]
        Item0708,
        [XmlEnum("07.09")]
        Item0709,
        [XmlEnum("07.10")]
        Item0710,
        [XmlEnum("07.11")]
        Item0711,
        [XmlEnum("07.12")]
        Item0712,
        [XmlEnum("07.13")]
        Item0713,
        /// <summary>
        /// The sequence skips 07.14 and 07.15; text that is not listed fails to deserialize.
        /// </summary>
        [XmlEnum("07.16")]
        Item0716,
        [XmlEnum("07.17")]
        Item0717,
        [XmlEnum("07.18")]
        Item0718,
        [XmlEnum("07.19")]
        Item0719,
        [XmlEnum("07.20")]
        Item0720,
        [XmlEnum("07.21")]
        Item0721,
        [XmlEnum("07.22")]
        Item0722,
        [XmlEnum("08.01")]
        Item0801,
        [XmlEnum("08.02")]
        Item0802,
        [XmlEnum("09.01")]
        Item0901,
        [XmlEnum("09.02")]
        Item0902,
        [XmlEnum("09.03")]
        Item0903,
        [XmlEnum("10.01")]
        Item1001,
        [XmlEnum("10.02")]
        Item1002,
        [XmlEnum("10.03")]
        Item1003,
        [XmlEnum("10.04")]
        Item1004,
        [XmlEnum("10.05")]
        Item1005,
        [XmlEnum("10.06")]
        Item1006,
        [XmlEnum("10.07")]
        Item1007,
        [XmlEnum("10.08")]
        Item1008,
        [XmlEnum("10.09")]
        Item1009,
        [XmlEnum("10.10")]
        Item1010,
        [XmlEnum("11.01")]
        Item1101,
        [XmlEnum("11.02")]
        Item1102,
        [XmlEnum("11.03")]
        Item1103,
        [XmlEnum("11.04")]
        Item1104,
        [XmlEnum("12.01")]
        Item1201,
        [XmlEnum("12.02")]
        Item1202,
        [XmlEnum("12.03")]
        Item1203,
        [XmlEnum("12.04")]
        Item1204,
        [XmlEnum("12.05")]
        Item1205,
        [XmlEnum("12.06")]
        Item1206,
        [XmlEnum("12.07")]
        Item1207,
        [XmlEnum("12.08")]
        Item1208,
        [XmlEnum("12.09")]
        Item1209,
        [XmlEnum("12.10")]
        Item1210,
        [XmlEnum("12.11")]
        Item1211,
        [XmlEnum("12.12")]
        Item1212,
        [XmlEnum("12.13")]
        Item1213,
        [XmlEnum("12.14")]
        Item1214,
        [XmlEnum("12.15")]
        Item1215,
        [XmlEnum("12.16")]
        Item1216,
        [XmlEnum("12.17")]
        Item1217,
        [XmlEnum("13.02")]
        Item1302,
        [XmlEnum("13.03")]
        Item1303,
        [XmlEnum("13.04")]
        Item1304,
        [XmlEnum("13.05")]
        Item1305,
        [XmlEnum("14.01")]
        Item1401,
        [XmlEnum("14.02")]
        Item1402,
        [XmlEnum("14.03")]
        Item1403,
        [XmlEnum("14.04")]
        Item1404,
        [XmlEnum("14.05")]
        Item1405,
        [XmlEnum("14.06")]
        Item1406,
        [XmlEnum("14.07")]
        Item1407,
        [XmlEnum("14.08")]
        Item1408,
        [XmlEnum("14.09")]
        Item1409,
        [XmlEnum("14.10")]
        Item1410,
        [XmlEnum("14.11")]
        Item1411,
        [XmlEnum("14.12")]
        Item1412,
        [XmlEnum("14.13")]
        Item1413,
        [XmlEnum("15.01")]
        Item1501,
        [XmlEnum("15.02")]
        Item1502,
        [XmlEnum("15.03")]
        Item1503,
        [XmlEnum("15.04")]
        Item1504,
        [XmlEnum("15.05")]
        Item1505,
        [XmlEnum("15.06")]
        Item1506,
        [XmlEnum("15.07")]
        Item1507,
        [XmlEnum("15.08")]
        Item1508,
        [XmlEnum("15.09")]
        Item1509,
        [XmlEnum("15.10")]
        Item1510,
        [XmlEnum("15.11")]
        Item1511,
        [XmlEnum("15.12")]
        Item1512,
        [XmlEnum("15.13")]
        Item1513,
        [XmlEnum("15.14")]
        Item1514,
        [XmlEnum("15.15")]
        Item1515,
        [XmlEnum("15.16")]
        Item1516,
        [XmlEnum("15.17")]
        Item1517,
        [XmlEnum("15.18")]
        Item1518,
        [XmlEnum("16.01")]
        Item1601,
        [XmlEnum("17.01")]
        Item1701,
        [XmlEnum("17.02")]
        Item1702,
        [XmlEnum("17.03")]
        Item1703,
        [XmlEnum("17.04")]
        Item1704,
        [XmlEnum("17.05")]
        Item1705,
        [XmlEnum("17.06")]
        Item1706,
        [XmlEnum("17.08")]
        Item1708,
        [XmlEnum("17.09")]
        Item1709,
        [XmlEnum("17.10")]
        Item1710,
        [XmlEnum("17.11")]
        Item1711,
        [XmlEnum("17.12")]
        Item1712,
        [XmlEnum("17.13")]
        Item1713,
        [XmlEnum("17.14")]
        Item1714,
        [XmlEnum("17.15")]
        Item1715,
        [XmlEnum("17.16")]
        Item1716,
        [XmlEnum("17.17")]
        Item1717,
        [XmlEnum("17.18")]
        Item1718,
        [XmlEnum("17.19")]
        Item1719,
        [XmlEnum("17.20")]
        Item1720,
        [XmlEnum("17.21")]
        Item1721,
        [XmlEnum("17.22")]
        Item1722,
        [XmlEnum("17.23")]
        Item1723,
        [XmlEnum("17.24")]
        Item1724,
        [XmlEnum("18.01")]
        Item1801,
        [XmlEnum("19.01")]
        Item1901,
        [XmlEnum("20.01")]
        Item2001,
        [XmlEnum("20.02")]
        Item2002,
        [XmlEnum("20.03")]
        Item2003,
        [XmlEnum("21.01")]
        Item2101,
        [XmlEnum("22.01")]
        Item2201,
        [XmlEnum("23.01")]
        Item2301,
        [XmlEnum("24.01")]
        Item2401,
        [XmlEnum("25.01")]
        Item2501,
        [XmlEnum("25.02")]
        Item2502,
        [XmlEnum("25.03")]
        Item2503,
        [XmlEnum("25.04")]
        Item2504,
        [XmlEnum("26.01")]
        Item2601,
        [XmlEnum("27.01")]
        Item2701,
        [XmlEnum("28.01")]
        Item2801,
        [XmlEnum("29.01")]
        Item2901,
        [XmlEnum("30.01")]
        Item3001,
        [XmlEnum("31.01")]
        Item3101,
        [XmlEnum("32.01")]
        Item3201,
        [XmlEnum("33.01")]
        Item3301,
        [XmlEnum("34.01")]
        Item3401,
        [XmlEnum("35.01")]
        Item3501,
        [XmlEnum("36.01")]
        Item3601,
        [XmlEnum("37.01")]
        Item3701,
        [XmlEnum("38.01")]
        Item3801,
        [XmlEnum("39.01")]
        Item3901,
        /// <summary>
        /// The last member of the list.
        /// </summary>
        [XmlEnum("40.01")]
        Item4001
    }

    /// <summary>
    /// Indicador de processamento síncrono
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEnviNFeIndSinc
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1
    }

    /// <summary>
    /// Campo indPag da identificação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeIndPag
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2
    }

    /// <summary>
    /// Campo tpNF da identificação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeTpNF
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1
    }

    /// <summary>
    /// Campo idDest da identificação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeIdDest
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// Campo tpImp da identificação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeTpImp
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5
    }

    /// <summary>
    /// Campo tpEmis da identificação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeTpEmis
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        /// <summary>
        /// 9 follows 7 directly.
        /// </summary>
        [XmlEnum("9")]
        Item9
    }

    /// <summary>
    /// Campo indFinal da identificação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeIndFinal
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1
    }

    /// <summary>
    /// Campo indPres da identificação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeIndPres
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        /// <summary>
        /// 9 follows 4.
        /// </summary>
        [XmlEnum("9")]
        Item9
    }

    /// <summary>
    /// Modelo da nota referenciada
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeNFrefRefNFMod
    {
        /// <summary>
        /// A single member.
        /// </summary>
        [XmlEnum("01")]
        Item01
    }

    /// <summary>
    /// Modelo da nota de produtor referenciada
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeNFrefRefNFPMod
    {
        /// <summary>
        /// Defaults to "01".
        /// </summary>
        [XmlEnum("01")]
        Item01,
        [XmlEnum("04")]
        Item04
    }

    /// <summary>
    /// Modelo do cupom fiscal referenciado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeIdeNFrefRefECFMod
    {
        /// <summary>
        /// Defaults to "2B".
        /// </summary>
        [XmlEnum("2B")]
        Item2B,
        [XmlEnum("2C")]
        Item2C,
        [XmlEnum("2D")]
        Item2D
    }

    /// <summary>
    /// Código de regime tributário
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeEmitCRT
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// Código do país do emitente
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEnderEmiCPais
    {
        /// <summary>
        /// A single member, written "1058".
        /// </summary>
        [XmlEnum("1058")]
        Item1058
    }

    /// <summary>
    /// Nome do país do emitente
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TEnderEmiXPais
    {
        /// <summary>
        /// No XmlEnum; the name is written verbatim.
        /// </summary>
        Brasil,
        /// <summary>
        /// Members differ only by case; reading another spelling, such as "brasil", fails.
        /// </summary>
        BRASIL
    }

    /// <summary>
    /// Indicador da IE do destinatário
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDestIndIEDest
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        /// <summary>
        /// 9 follows 2.
        /// </summary>
        [XmlEnum("9")]
        Item9
    }

    /// <summary>
    /// Indica se o valor do item entra no total
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetProdIndTot
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1
    }

    /// <summary>
    /// Via de transporte da importação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetProdDITpViaTransp
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("8")]
        Item8,
        [XmlEnum("9")]
        Item9,
        /// <summary>
        /// From here on the codes are two-digit.
        /// </summary>
        [XmlEnum("10")]
        Item10,
        [XmlEnum("11")]
        Item11,
        [XmlEnum("12")]
        Item12
    }

    /// <summary>
    /// Forma de importação
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetProdDITpIntermedio
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS00
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS00CST
    {
        /// <summary>
        /// A single member.
        /// </summary>
        [XmlEnum("00")]
        Item00
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS00
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS00ModBC
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS10
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS10CST
    {
        /// <summary>
        /// A single member.
        /// </summary>
        [XmlEnum("10")]
        Item10
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS10
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS10ModBC
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS ST10
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS10ModBCST
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS20
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS20CST
    {
        [XmlEnum("20")]
        Item20
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS20
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS20ModBC
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// Motivo da desoneração do ICMS20
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS20MotDesICMS
    {
        /// <summary>
        /// The members are not contiguous.
        /// </summary>
        [XmlEnum("3")]
        Item3,
        [XmlEnum("9")]
        Item9,
        [XmlEnum("12")]
        Item12
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS30
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS30CST
    {
        [XmlEnum("30")]
        Item30
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS ST30
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS30ModBCST
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5
    }

    /// <summary>
    /// Motivo da desoneração do ICMS30
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS30MotDesICMS
    {
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("9")]
        Item9
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS40
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS40CST
    {
        /// <summary>
        /// Defaults to "40".
        /// </summary>
        [XmlEnum("40")]
        Item40,
        [XmlEnum("41")]
        Item41,
        [XmlEnum("50")]
        Item50
    }

    /// <summary>
    /// Motivo da desoneração do ICMS40
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS40MotDesICMS
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7,
        [XmlEnum("8")]
        Item8,
        [XmlEnum("9")]
        Item9,
        [XmlEnum("10")]
        Item10,
        [XmlEnum("11")]
        Item11,
        [XmlEnum("16")]
        Item16
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS51
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS51CST
    {
        [XmlEnum("51")]
        Item51
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS51
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS51ModBC
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS60
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS60CST
    {
        [XmlEnum("60")]
        Item60
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS70
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS70CST
    {
        [XmlEnum("70")]
        Item70
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS70
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS70ModBC
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS ST70
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS70ModBCST
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5
    }

    /// <summary>
    /// Motivo da desoneração do ICMS70
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS70MotDesICMS
    {
        [XmlEnum("3")]
        Item3,
        [XmlEnum("9")]
        Item9,
        [XmlEnum("12")]
        Item12
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMS90
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS90CST
    {
        [XmlEnum("90")]
        Item90
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS90
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS90ModBC
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS ST90
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS90ModBCST
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5
    }

    /// <summary>
    /// Motivo da desoneração do ICMS90
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMS90MotDesICMS
    {
        [XmlEnum("3")]
        Item3,
        [XmlEnum("9")]
        Item9,
        [XmlEnum("12")]
        Item12
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMSSN101
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN101CSOSN
    {
        [XmlEnum("101")]
        Item101
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMSSN102
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN102CSOSN
    {
        /// <summary>
        /// Defaults to "102".
        /// </summary>
        [XmlEnum("102")]
        Item102,
        [XmlEnum("103")]
        Item103,
        [XmlEnum("300")]
        Item300,
        [XmlEnum("400")]
        Item400
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMSSN201
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN201CSOSN
    {
        [XmlEnum("201")]
        Item201
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS STSN201
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN201ModBCST
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMSSN202
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN202CSOSN
    {
        [XmlEnum("202")]
        Item202,
        [XmlEnum("203")]
        Item203
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS STSN202
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN202ModBCST
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMSSN500
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN500CSOSN
    {
        [XmlEnum("500")]
        Item500
    }

    /// <summary>
    /// CST/CSOSN do grupo ICMSSN900
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN900CSOSN
    {
        [XmlEnum("900")]
        Item900
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMSSN900
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN900ModBC
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3
    }

    /// <summary>
    /// Modalidade da base de cálculo do ICMS STSN900
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoICMSICMSSN900ModBCST
    {
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5
    }

    /// <summary>
    /// CST do IPI tributado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TIpiIPITribCST
    {
        /// <summary>
        /// Defaults to "00".
        /// </summary>
        [XmlEnum("00")]
        Item00,
        [XmlEnum("49")]
        Item49,
        [XmlEnum("50")]
        Item50,
        [XmlEnum("99")]
        Item99
    }

    /// <summary>
    /// CST do IPI não tributado
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TIpiIPINTCST
    {
        /// <summary>
        /// Defaults to "01".
        /// </summary>
        [XmlEnum("01")]
        Item01,
        [XmlEnum("02")]
        Item02,
        [XmlEnum("03")]
        Item03,
        [XmlEnum("04")]
        Item04,
        [XmlEnum("05")]
        Item05,
        [XmlEnum("51")]
        Item51,
        [XmlEnum("52")]
        Item52,
        [XmlEnum("53")]
        Item53,
        [XmlEnum("54")]
        Item54,
        [XmlEnum("55")]
        Item55
    }

    /// <summary>
    /// Exigibilidade do ISS
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoISSQNIndISS
    {
        /// <summary>
        /// Defaults to "1".
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("3")]
        Item3,
        [XmlEnum("4")]
        Item4,
        [XmlEnum("5")]
        Item5,
        [XmlEnum("6")]
        Item6,
        [XmlEnum("7")]
        Item7
    }

    /// <summary>
    /// Incentivo fiscal do ISS
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoISSQNIndIncentivo
    {
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2
    }

    /// <summary>
    /// CST do PISAliq
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoPISPISAliqCST
    {
        /// <summary>
        /// Defaults to "01".
        /// </summary>
        [XmlEnum("01")]
        Item01,
        [XmlEnum("02")]
        Item02
    }

    /// <summary>
    /// CST do PISQtde
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoPISPISQtdeCST
    {
        [XmlEnum("03")]
        Item03
    }

    /// <summary>
    /// CST do PISNT
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoPISPISNTCST
    {
        /// <summary>
        /// Defaults to "04".
        /// </summary>
        [XmlEnum("04")]
        Item04,
        [XmlEnum("05")]
        Item05,
        [XmlEnum("06")]
        Item06,
        [XmlEnum("07")]
        Item07,
        [XmlEnum("08")]
        Item08,
        [XmlEnum("09")]
        Item09
    }

    /// <summary>
    /// CST do PISOutr
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoPISPISOutrCST
    {
        /// <summary>
        /// Defaults to "49".
        /// </summary>
        [XmlEnum("49")]
        Item49,
        [XmlEnum("50")]
        Item50,
        [XmlEnum("51")]
        Item51,
        [XmlEnum("52")]
        Item52,
        [XmlEnum("53")]
        Item53,
        [XmlEnum("54")]
        Item54,
        [XmlEnum("55")]
        Item55,
        [XmlEnum("56")]
        Item56,
        [XmlEnum("60")]
        Item60,
        [XmlEnum("61")]
        Item61,
        [XmlEnum("62")]
        Item62,
        [XmlEnum("63")]
        Item63,
        [XmlEnum("64")]
        Item64,
        [XmlEnum("65")]
        Item65,
        [XmlEnum("66")]
        Item66,
        [XmlEnum("67")]
        Item67,
        [XmlEnum("70")]
        Item70,
        [XmlEnum("71")]
        Item71,
        [XmlEnum("72")]
        Item72,
        [XmlEnum("73")]
        Item73,
        [XmlEnum("74")]
        Item74,
        [XmlEnum("75")]
        Item75,
        [XmlEnum("98")]
        Item98,
        [XmlEnum("99")]
        Item99
    }

    /// <summary>
    /// CST do COFINSAliq
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoCOFINSCOFINSAliqCST
    {
        [XmlEnum("01")]
        Item01,
        [XmlEnum("02")]
        Item02
    }

    /// <summary>
    /// CST do COFINSNT
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoCOFINSCOFINSNTCST
    {
        [XmlEnum("04")]
        Item04,
        [XmlEnum("05")]
        Item05,
        [XmlEnum("06")]
        Item06,
        [XmlEnum("07")]
        Item07,
        [XmlEnum("08")]
        Item08,
        [XmlEnum("09")]
        Item09
    }

    /// <summary>
    /// CST do COFINSOutr
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeDetImpostoCOFINSCOFINSOutrCST
    {
        /// <summary>
        /// Begins with "03", unlike PISOutr.
        /// </summary>
        [XmlEnum("03")]
        Item03,
        [XmlEnum("49")]
        Item49,
        [XmlEnum("50")]
        Item50,
        [XmlEnum("51")]
        Item51,
        [XmlEnum("52")]
        Item52,
        [XmlEnum("53")]
        Item53,
        [XmlEnum("54")]
        Item54,
        [XmlEnum("55")]
        Item55,
        [XmlEnum("56")]
        Item56,
        [XmlEnum("60")]
        Item60,
        [XmlEnum("61")]
        Item61,
        [XmlEnum("62")]
        Item62,
        [XmlEnum("63")]
        Item63,
        [XmlEnum("64")]
        Item64,
        [XmlEnum("65")]
        Item65,
        [XmlEnum("66")]
        Item66,
        [XmlEnum("67")]
        Item67,
        [XmlEnum("70")]
        Item70,
        [XmlEnum("71")]
        Item71,
        [XmlEnum("72")]
        Item72,
        [XmlEnum("73")]
        Item73,
        [XmlEnum("74")]
        Item74,
        [XmlEnum("75")]
        Item75,
        [XmlEnum("98")]
        Item98,
        [XmlEnum("99")]
        Item99
    }

    /// <summary>
    /// Modalidade do frete
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFeTranspModFrete
    {
        /// <summary>
        /// Defaults to "0".
        /// </summary>
        [XmlEnum("0")]
        Item0,
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
        [XmlEnum("9")]
        Item9
    }

    /// <summary>
    /// Forma de pagamento
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFePagTPag
    {
        /// <summary>
        /// Defaults to "01".
        /// </summary>
        [XmlEnum("01")]
        Item01,
        [XmlEnum("02")]
        Item02,
        [XmlEnum("03")]
        Item03,
        [XmlEnum("04")]
        Item04,
        [XmlEnum("05")]
        Item05,
        [XmlEnum("10")]
        Item10,
        [XmlEnum("11")]
        Item11,
        [XmlEnum("12")]
        Item12,
        [XmlEnum("13")]
        Item13,
        [XmlEnum("99")]
        Item99
    }

    /// <summary>
    /// Bandeira do cartão
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TNFeInfNFePagCardTBand
    {
        /// <summary>
        /// Defaults to "01".
        /// </summary>
        [XmlEnum("01")]
        Item01,
        [XmlEnum("02")]
        Item02,
        [XmlEnum("03")]
        Item03,
        [XmlEnum("04")]
        Item04,
        [XmlEnum("99")]
        Item99
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemChoiceType
    {
        /// <summary>
        /// Member names must equal the element names on Item.
        /// </summary>
        CNPJ,
        CPF
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemChoiceType1
    {
        /// <summary>
        /// Member names must equal the element names on Item; refCTe is the default.
        /// </summary>
        refCTe,
        refECF,
        refNF,
        refNFP,
        refNFe
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemChoiceType2
    {
        /// <summary>
        /// A single member.
        /// </summary>
        CNPJ
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemChoiceType3
    {
        /// <summary>
        /// CNPJ is the default.
        /// </summary>
        CNPJ,
        CPF,
        idEstrangeiro
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemChoiceType4
    {
        /// <summary>
        /// A single member.
        /// </summary>
        CNPJ
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemChoiceType6
    {
        /// <summary>
        /// CNPJ is the default.
        /// </summary>
        CNPJ,
        CPF
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemsChoiceType
    {
        /// <summary>
        /// Names pair by index with Items.
        /// </summary>
        pIPI,
        vBC
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemsChoiceType1
    {
        /// <summary>
        /// Names pair by index with Items.
        /// </summary>
        pPIS,
        vBC
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemsChoiceType2
    {
        /// <summary>
        /// Names pair by index with Items.
        /// </summary>
        pPIS,
        vBC
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemsChoiceType3
    {
        /// <summary>
        /// Names pair by index with Items.
        /// </summary>
        pCOFINS,
        qBCProd,
        vAliqProd,
        vBC
    }

    /// <summary>
    /// Elementos da escolha
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum ItemsChoiceType4
    {
        /// <summary>
        /// Names pair by index with Items.
        /// </summary>
        pCOFINS,
        vBC
    }

    /// <summary>
    /// CFOP: todos os valores do padrão [1,2,3,5,6,7]{1}[0-9]{3} do leiaute (o XML é escrito por TNFeInfNFeDetProd.CFOPLeiaute)
    /// </summary>
    public enum TCfop
    {
        /// <summary>
        /// Never serialized directly, so there is no XmlType or XmlEnum here. The underlying values
        /// do not equal the codes: Item1000 is 0 and Item3999 is 2999, so casting an int such as
        /// (TCfop)5102 does not give Item5102.
        /// </summary>
        Item1000, Item1001, Item1002, Item1003, Item1004, Item1005, Item1006, Item1007, Item1008, Item1009,
        Item1010, Item1011, Item1012, Item1013, Item1014, Item1015, Item1016, Item1017, Item1018, Item1019,
        Item1020, Item1021, Item1022, Item1023, Item1024, Item1025, Item1026, Item1027, Item1028, Item1029,
        Item1030, Item1031, Item1032, Item1033, Item1034, Item1035, Item1036, Item1037, Item1038, Item1039,
        Item1040, Item1041, Item1042, Item1043, Item1044, Item1045, Item1046, Item1047, Item1048, Item1049,
        Item1050, Item1051, Item1052, Item1053, Item1054, Item1055, Item1056, Item1057, Item1058, Item1059,
        Item1060, Item1061, Item1062, Item1063, Item1064, Item1065, Item1066, Item1067, Item1068, Item1069,
        Item1070, Item1071, Item1072, Item1073, Item1074, Item1075, Item1076, Item1077, Item1078, Item1079,
        Item1080, Item1081, Item1082, Item1083, Item1084, Item1085, Item1086, Item1087, Item1088, Item1089,
        Item1090, Item1091, Item1092, Item1093, Item1094, Item1095, Item1096, Item1097, Item1098, Item1099,
        Item1100, Item1101, Item1102, Item1103, Item1104, Item1105, Item1106, Item1107, Item1108, Item1109,
        Item1110, Item1111, Item1112, Item1113, Item1114, Item1115, Item1116, Item1117, Item1118, Item1119,
        Item1120, Item1121, Item1122, Item1123, Item1124, Item1125, Item1126, Item1127, Item1128, Item1129,
        Item1130, Item1131, Item1132, Item1133, Item1134, Item1135, Item1136, Item1137, Item1138, Item1139,
        Item1140, Item1141, Item1142, Item1143, Item1144, Item1145, Item1146, Item1147, Item1148, Item1149,
        Item1150, Item1151, Item1152, Item1153, Item1154, Item1155, Item1156, Item1157, Item1158, Item1159,
        Item1160, Item1161, Item1162, Item1163, Item1164, Item1165, Item1166, Item1167, Item1168, Item1169,
        Item1170, Item1171, Item1172, Item1173, Item1174, Item1175, Item1176, Item1177, Item1178, Item1179,
        Item1180, Item1181, Item1182, Item1183, Item1184, Item1185, Item1186, Item1187, Item1188, Item1189,
        Item1190, Item1191, Item1192, Item1193, Item1194, Item1195, Item1196, Item1197, Item1198, Item1199,
        Item1200, Item1201, Item1202, Item1203, Item1204, Item1205, Item1206, Item1207, Item1208, Item1209,
        Item1210, Item1211, Item1212, Item1213, Item1214, Item1215, Item1216, Item1217, Item1218, Item1219,
        Item1220, Item1221, Item1222, Item1223, Item1224, Item1225, Item1226, Item1227, Item1228, Item1229,
        Item1230, Item1231, Item1232, Item1233, Item1234, Item1235, Item1236, Item1237, Item1238, Item1239,
        Item1240, Item1241, Item1242, Item1243, Item1244, Item1245, Item1246, Item1247, Item1248, Item1249,
        Item1250, Item1251, Item1252, Item1253, Item1254, Item1255, Item1256, Item1257, Item1258, Item1259,
        Item1260, Item1261, Item1262, Item1263, Item1264, Item1265, Item1266, Item1267, Item1268, Item1269,
        Item1270, Item1271, Item1272, Item1273, Item1274, Item1275, Item1276, Item1277, Item1278, Item1279,
        Item1280, Item1281, Item1282, Item1283, Item1284, Item1285, Item1286, Item1287, Item1288, Item1289,
        Item1290, Item1291, Item1292, Item1293, Item1294, Item1295, Item1296, Item1297, Item1298, Item1299,
        Item1300, Item1301, Item1302, Item1303, Item1304, Item1305, Item1306, Item1307, Item1308, Item1309,
        Item1310, Item1311, Item1312, Item1313, Item1314, Item1315, Item1316, Item1317, Item1318, Item1319,
        Item1320, Item1321, Item1322, Item1323, Item1324, Item1325, Item1326, Item1327, Item1328, Item1329,
        Item1330, Item1331, Item1332, Item1333, Item1334, Item1335, Item1336, Item1337, Item1338, Item1339,
        Item1340, Item1341, Item1342, Item1343, Item1344, Item1345, Item1346, Item1347, Item1348, Item1349,
        Item1350, Item1351, Item1352, Item1353, Item1354, Item1355, Item1356, Item1357, Item1358, Item1359,
        Item1360, Item1361, Item1362, Item1363, Item1364, Item1365, Item1366, Item1367, Item1368, Item1369,
        Item1370, Item1371, Item1372, Item1373, Item1374, Item1375, Item1376, Item1377, Item1378, Item1379,
        Item1380, Item1381, Item1382, Item1383, Item1384, Item1385, Item1386, Item1387, Item1388, Item1389,
        Item1390, Item1391, Item1392, Item1393, Item1394, Item1395, Item1396, Item1397, Item1398, Item1399,
        Item1400, Item1401, Item1402, Item1403, Item1404, Item1405, Item1406, Item1407, Item1408, Item1409,
        Item1410, Item1411, Item1412, Item1413, Item1414, Item1415, Item1416, Item1417, Item1418, Item1419,
        Item1420, Item1421, Item1422, Item1423, Item1424, Item1425, Item1426, Item1427, Item1428, Item1429,
        Item1430, Item1431, Item1432, Item1433, Item1434, Item1435, Item1436, Item1437, Item1438, Item1439,
        Item1440, Item1441, Item1442, Item1443, Item1444, Item1445, Item1446, Item1447, Item1448, Item1449,
        Item1450, Item1451, Item1452, Item1453, Item1454, Item1455, Item1456, Item1457, Item1458, Item1459,
        Item1460, Item1461, Item1462, Item1463, Item1464, Item1465, Item1466, Item1467, Item1468, Item1469,
        Item1470, Item1471, Item1472, Item1473, Item1474, Item1475, Item1476, Item1477, Item1478, Item1479,
        Item1480, Item1481, Item1482, Item1483, Item1484, Item1485, Item1486, Item1487, Item1488, Item1489,
        Item1490, Item1491, Item1492, Item1493, Item1494, Item1495, Item1496, Item1497, Item1498, Item1499,
        Item1500, Item1501, Item1502, Item1503, Item1504, Item1505, Item1506, Item1507, Item1508, Item1509,
        Item1510, Item1511, Item1512, Item1513, Item1514, Item1515, Item1516, Item1517, Item1518, Item1519,
        Item1520, Item1521, Item1522, Item1523, Item1524, Item1525, Item1526, Item1527, Item1528, Item1529,
        Item1530, Item1531, Item1532, Item1533, Item1534, Item1535, Item1536, Item1537, Item1538, Item1539,
        Item1540, Item1541, Item1542, Item1543, Item1544, Item1545, Item1546, Item1547, Item1548, Item1549,
        Item1550, Item1551, Item1552, Item1553, Item1554, Item1555, Item1556, Item1557, Item1558, Item1559,
        Item1560, Item1561, Item1562, Item1563, Item1564, Item1565, Item1566, Item1567, Item1568, Item1569,
        Item1570, Item1571, Item1572, Item1573, Item1574, Item1575, Item1576, Item1577, Item1578, Item1579,
        Item1580, Item1581, Item1582, Item1583, Item1584, Item1585, Item1586, Item1587, Item1588, Item1589,
        Item1590, Item1591, Item1592, Item1593, Item1594, Item1595, Item1596, Item1597, Item1598, Item1599,
        Item1600, Item1601, Item1602, Item1603, Item1604, Item1605, Item1606, Item1607, Item1608, Item1609,
        Item1610, Item1611, Item1612, Item1613, Item1614, Item1615, Item1616, Item1617, Item1618, Item1619,
        Item1620, Item1621, Item1622, Item1623, Item1624, Item1625, Item1626, Item1627, Item1628, Item1629,
        Item1630, Item1631, Item1632, Item1633, Item1634, Item1635, Item1636, Item1637, Item1638, Item1639,
        Item1640, Item1641, Item1642, Item1643, Item1644, Item1645, Item1646, Item1647, Item1648, Item1649,
        Item1650, Item1651, Item1652, Item1653, Item1654, Item1655, Item1656, Item1657, Item1658, Item1659,
        Item1660, Item1661, Item1662, Item1663, Item1664, Item1665, Item1666, Item1667, Item1668, Item1669,
        Item1670, Item1671, Item1672, Item1673, Item1674, Item1675, Item1676, Item1677, Item1678, Item1679,
        Item1680, Item1681, Item1682, Item1683, Item1684, Item1685, Item1686, Item1687, Item1688, Item1689,
        Item1690, Item1691, Item1692, Item1693, Item1694, Item1695, Item1696, Item1697, Item1698, Item1699,
        Item1700, Item1701, Item1702, Item1703, Item1704, Item1705, Item1706, Item1707, Item1708, Item1709,
        Item1710, Item1711, Item1712, Item1713, Item1714, Item1715, Item1716, Item1717, Item1718, Item1719,
        Item1720, Item1721, Item1722, Item1723, Item1724, Item1725, Item1726, Item1727, Item1728, Item1729,
        Item1730, Item1731, Item1732, Item1733, Item1734, Item1735, Item1736, Item1737, Item1738, Item1739,
        Item1740, Item1741, Item1742, Item1743, Item1744, Item1745, Item1746, Item1747, Item1748, Item1749,
        Item1750, Item1751, Item1752, Item1753, Item1754, Item1755, Item1756, Item1757, Item1758, Item1759,
        Item1760, Item1761, Item1762, Item1763, Item1764, Item1765, Item1766, Item1767, Item1768, Item1769,
        Item1770, Item1771, Item1772, Item1773, Item1774, Item1775, Item1776, Item1777, Item1778, Item1779,
        Item1780, Item1781, Item1782, Item1783, Item1784, Item1785, Item1786, Item1787, Item1788, Item1789,
        Item1790, Item1791, Item1792, Item1793, Item1794, Item1795, Item1796, Item1797, Item1798, Item1799,
        Item1800, Item1801, Item1802, Item1803, Item1804, Item1805, Item1806, Item1807, Item1808, Item1809,
        Item1810, Item1811, Item1812, Item1813, Item1814, Item1815, Item1816, Item1817, Item1818, Item1819,
        Item1820, Item1821, Item1822, Item1823, Item1824, Item1825, Item1826, Item1827, Item1828, Item1829,
        Item1830, Item1831, Item1832, Item1833, Item1834, Item1835, Item1836, Item1837, Item1838, Item1839,
        Item1840, Item1841, Item1842, Item1843, Item1844, Item1845, Item1846, Item1847, Item1848, Item1849,
        Item1850, Item1851, Item1852, Item1853, Item1854, Item1855, Item1856, Item1857, Item1858, Item1859,
        Item1860, Item1861, Item1862, Item1863, Item1864, Item1865, Item1866, Item1867, Item1868, Item1869,
        Item1870, Item1871, Item1872, Item1873, Item1874, Item1875, Item1876, Item1877, Item1878, Item1879,
        Item1880, Item1881, Item1882, Item1883, Item1884, Item1885, Item1886, Item1887, Item1888, Item1889,
        Item1890, Item1891, Item1892, Item1893, Item1894, Item1895, Item1896, Item1897, Item1898, Item1899,
        Item1900, Item1901, Item1902, Item1903, Item1904, Item1905, Item1906, Item1907, Item1908, Item1909,
        Item1910, Item1911, Item1912, Item1913, Item1914, Item1915, Item1916, Item1917, Item1918, Item1919,
        Item1920, Item1921, Item1922, Item1923, Item1924, Item1925, Item1926, Item1927, Item1928, Item1929,
        Item1930, Item1931, Item1932, Item1933, Item1934, Item1935, Item1936, Item1937, Item1938, Item1939,
        Item1940, Item1941, Item1942, Item1943, Item1944, Item1945, Item1946, Item1947, Item1948, Item1949,
        Item1950, Item1951, Item1952, Item1953, Item1954, Item1955, Item1956, Item1957, Item1958, Item1959,
        Item1960, Item1961, Item1962, Item1963, Item1964, Item1965, Item1966, Item1967, Item1968, Item1969,
        Item1970, Item1971, Item1972, Item1973, Item1974, Item1975, Item1976, Item1977, Item1978, Item1979,
        Item1980, Item1981, Item1982, Item1983, Item1984, Item1985, Item1986, Item1987, Item1988, Item1989,
        Item1990, Item1991, Item1992, Item1993, Item1994, Item1995, Item1996, Item1997, Item1998, Item1999,
        Item2000, Item2001, Item2002, Item2003, Item2004, Item2005, Item2006, Item2007, Item2008, Item2009,
        Item2010, Item2011, Item2012, Item2013, Item2014, Item2015, Item2016, Item2017, Item2018, Item2019,
        Item2020, Item2021, Item2022, Item2023, Item2024, Item2025, Item2026, Item2027, Item2028, Item2029,
        Item2030, Item2031, Item2032, Item2033, Item2034, Item2035, Item2036, Item2037, Item2038, Item2039,
        Item2040, Item2041, Item2042, Item2043, Item2044, Item2045, Item2046, Item2047, Item2048, Item2049,
        Item2050, Item2051, Item2052, Item2053, Item2054, Item2055, Item2056, Item2057, Item2058, Item2059,
        Item2060, Item2061, Item2062, Item2063, Item2064, Item2065, Item2066, Item2067, Item2068, Item2069,
        Item2070, Item2071, Item2072, Item2073, Item2074, Item2075, Item2076, Item2077, Item2078, Item2079,
        Item2080, Item2081, Item2082, Item2083, Item2084, Item2085, Item2086, Item2087, Item2088, Item2089,
        Item2090, Item2091, Item2092, Item2093, Item2094, Item2095, Item2096, Item2097, Item2098, Item2099,
        Item2100, Item2101, Item2102, Item2103, Item2104, Item2105, Item2106, Item2107, Item2108, Item2109,
        Item2110, Item2111, Item2112, Item2113, Item2114, Item2115, Item2116, Item2117, Item2118, Item2119,
        Item2120, Item2121, Item2122, Item2123, Item2124, Item2125, Item2126, Item2127, Item2128, Item2129,
        Item2130, Item2131, Item2132, Item2133, Item2134, Item2135, Item2136, Item2137, Item2138, Item2139,
        Item2140, Item2141, Item2142, Item2143, Item2144, Item2145, Item2146, Item2147, Item2148, Item2149,
        Item2150, Item2151, Item2152, Item2153, Item2154, Item2155, Item2156, Item2157, Item2158, Item2159,
        Item2160, Item2161, Item2162, Item2163, Item2164, Item2165, Item2166, Item2167, Item2168, Item2169,
        Item2170, Item2171, Item2172, Item2173, Item2174, Item2175, Item2176, Item2177, Item2178, Item2179,
        Item2180, Item2181, Item2182, Item2183, Item2184, Item2185, Item2186, Item2187, Item2188, Item2189,
        Item2190, Item2191, Item2192, Item2193, Item2194, Item2195, Item2196, Item2197, Item2198, Item2199,
        Item2200, Item2201, Item2202, Item2203, Item2204, Item2205, Item2206, Item2207, Item2208, Item2209,
        Item2210, Item2211, Item2212, Item2213, Item2214, Item2215, Item2216, Item2217, Item2218, Item2219,
        Item2220, Item2221, Item2222, Item2223, Item2224, Item2225, Item2226, Item2227, Item2228, Item2229,
        Item2230, Item2231, Item2232, Item2233, Item2234, Item2235, Item2236, Item2237, Item2238, Item2239,
        Item2240, Item2241, Item2242, Item2243, Item2244, Item2245, Item2246, Item2247, Item2248, Item2249,
        Item2250, Item2251, Item2252, Item2253, Item2254, Item2255, Item2256, Item2257, Item2258, Item2259,
        Item2260, Item2261, Item2262, Item2263, Item2264, Item2265, Item2266, Item2267, Item2268, Item2269,
        Item2270, Item2271, Item2272, Item2273, Item2274, Item2275, Item2276, Item2277, Item2278, Item2279,
        Item2280, Item2281, Item2282, Item2283, Item2284, Item2285, Item2286, Item2287, Item2288, Item2289,
        Item2290, Item2291, Item2292, Item2293, Item2294, Item2295, Item2296, Item2297, Item2298, Item2299,
        Item2300, Item2301, Item2302, Item2303, Item2304, Item2305, Item2306, Item2307, Item2308, Item2309,
        Item2310, Item2311, Item2312, Item2313, Item2314, Item2315, Item2316, Item2317, Item2318, Item2319,
        Item2320, Item2321, Item2322, Item2323, Item2324, Item2325, Item2326, Item2327, Item2328, Item2329,
        Item2330, Item2331, Item2332, Item2333, Item2334, Item2335, Item2336, Item2337, Item2338, Item2339,
        Item2340, Item2341, Item2342, Item2343, Item2344, Item2345, Item2346, Item2347, Item2348, Item2349,
        Item2350, Item2351, Item2352, Item2353, Item2354, Item2355, Item2356, Item2357, Item2358, Item2359,
        Item2360, Item2361, Item2362, Item2363, Item2364, Item2365, Item2366, Item2367, Item2368, Item2369,
        Item2370, Item2371, Item2372, Item2373, Item2374, Item2375, Item2376, Item2377, Item2378, Item2379,
        Item2380, Item2381, Item2382, Item2383, Item2384, Item2385, Item2386, Item2387, Item2388, Item2389,
        Item2390, Item2391, Item2392, Item2393, Item2394, Item2395, Item2396, Item2397, Item2398, Item2399,
        Item2400, Item2401, Item2402, Item2403, Item2404, Item2405, Item2406, Item2407, Item2408, Item2409,
        Item2410, Item2411, Item2412, Item2413, Item2414, Item2415, Item2416, Item2417, Item2418, Item2419,
        Item2420, Item2421, Item2422, Item2423, Item2424, Item2425, Item2426, Item2427, Item2428, Item2429,
        Item2430, Item2431, Item2432, Item2433, Item2434, Item2435, Item2436, Item2437, Item2438, Item2439,
        Item2440, Item2441, Item2442, Item2443, Item2444, Item2445, Item2446, Item2447, Item2448, Item2449,
        Item2450, Item2451, Item2452, Item2453, Item2454, Item2455, Item2456, Item2457, Item2458, Item2459,
        Item2460, Item2461, Item2462, Item2463, Item2464, Item2465, Item2466, Item2467, Item2468, Item2469,
        Item2470, Item2471, Item2472, Item2473, Item2474, Item2475, Item2476, Item2477, Item2478, Item2479,
        Item2480, Item2481, Item2482, Item2483, Item2484, Item2485, Item2486, Item2487, Item2488, Item2489,
        Item2490, Item2491, Item2492, Item2493, Item2494, Item2495, Item2496, Item2497, Item2498, Item2499,
        Item2500, Item2501, Item2502, Item2503, Item2504, Item2505, Item2506, Item2507, Item2508, Item2509,
        Item2510, Item2511, Item2512, Item2513, Item2514, Item2515, Item2516, Item2517, Item2518, Item2519,
        Item2520, Item2521, Item2522, Item2523, Item2524, Item2525, Item2526, Item2527, Item2528, Item2529,
        Item2530, Item2531, Item2532, Item2533, Item2534, Item2535, Item2536, Item2537, Item2538, Item2539,
        Item2540, Item2541, Item2542, Item2543, Item2544, Item2545, Item2546, Item2547, Item2548, Item2549,
        Item2550, Item2551, Item2552, Item2553, Item2554, Item2555, Item2556, Item2557, Item2558, Item2559,
        Item2560, Item2561, Item2562, Item2563, Item2564, Item2565, Item2566, Item2567, Item2568, Item2569,
        Item2570, Item2571, Item2572, Item2573, Item2574, Item2575, Item2576, Item2577, Item2578, Item2579,
        Item2580, Item2581, Item2582, Item2583, Item2584, Item2585, Item2586, Item2587, Item2588, Item2589,
        Item2590, Item2591, Item2592, Item2593, Item2594, Item2595, Item2596, Item2597, Item2598, Item2599,
        Item2600, Item2601, Item2602, Item2603, Item2604, Item2605, Item2606, Item2607, Item2608, Item2609,
        Item2610, Item2611, Item2612, Item2613, Item2614, Item2615, Item2616, Item2617, Item2618, Item2619,
        Item2620, Item2621, Item2622, Item2623, Item2624, Item2625, Item2626, Item2627, Item2628, Item2629,
        Item2630, Item2631, Item2632, Item2633, Item2634, Item2635, Item2636, Item2637, Item2638, Item2639,
        Item2640, Item2641, Item2642, Item2643, Item2644, Item2645, Item2646, Item2647, Item2648, Item2649,
        Item2650, Item2651, Item2652, Item2653, Item2654, Item2655, Item2656, Item2657, Item2658, Item2659,
        Item2660, Item2661, Item2662, Item2663, Item2664, Item2665, Item2666, Item2667, Item2668, Item2669,
        Item2670, Item2671, Item2672, Item2673, Item2674, Item2675, Item2676, Item2677, Item2678, Item2679,
        Item2680, Item2681, Item2682, Item2683, Item2684, Item2685, Item2686, Item2687, Item2688, Item2689,
        Item2690, Item2691, Item2692, Item2693, Item2694, Item2695, Item2696, Item2697, Item2698, Item2699,
        Item2700, Item2701, Item2702, Item2703, Item2704, Item2705, Item2706, Item2707, Item2708, Item2709,
        Item2710, Item2711, Item2712, Item2713, Item2714, Item2715, Item2716, Item2717, Item2718, Item2719,
        Item2720, Item2721, Item2722, Item2723, Item2724, Item2725, Item2726, Item2727, Item2728, Item2729,
        Item2730, Item2731, Item2732, Item2733, Item2734, Item2735, Item2736, Item2737, Item2738, Item2739,
        Item2740, Item2741, Item2742, Item2743, Item2744, Item2745, Item2746, Item2747, Item2748, Item2749,
        Item2750, Item2751, Item2752, Item2753, Item2754, Item2755, Item2756, Item2757, Item2758, Item2759,
        Item2760, Item2761, Item2762, Item2763, Item2764, Item2765, Item2766, Item2767, Item2768, Item2769,
        Item2770, Item2771, Item2772, Item2773, Item2774, Item2775, Item2776, Item2777, Item2778, Item2779,
        Item2780, Item2781, Item2782, Item2783, Item2784, Item2785, Item2786, Item2787, Item2788, Item2789,
        Item2790, Item2791, Item2792, Item2793, Item2794, Item2795, Item2796, Item2797, Item2798, Item2799,
        Item2800, Item2801, Item2802, Item2803, Item2804, Item2805, Item2806, Item2807, Item2808, Item2809,
        Item2810, Item2811, Item2812, Item2813, Item2814, Item2815, Item2816, Item2817, Item2818, Item2819,
        Item2820, Item2821, Item2822, Item2823, Item2824, Item2825, Item2826, Item2827, Item2828, Item2829,
        Item2830, Item2831, Item2832, Item2833, Item2834, Item2835, Item2836, Item2837, Item2838, Item2839,
        Item2840, Item2841, Item2842, Item2843, Item2844, Item2845, Item2846, Item2847, Item2848, Item2849,
        Item2850, Item2851, Item2852, Item2853, Item2854, Item2855, Item2856, Item2857, Item2858, Item2859,
        Item2860, Item2861, Item2862, Item2863, Item2864, Item2865, Item2866, Item2867, Item2868, Item2869,
        Item2870, Item2871, Item2872, Item2873, Item2874, Item2875, Item2876, Item2877, Item2878, Item2879,
        Item2880, Item2881, Item2882, Item2883, Item2884, Item2885, Item2886, Item2887, Item2888, Item2889,
        Item2890, Item2891, Item2892, Item2893, Item2894, Item2895, Item2896, Item2897, Item2898, Item2899,
        Item2900, Item2901, Item2902, Item2903, Item2904, Item2905, Item2906, Item2907, Item2908, Item2909,
        Item2910, Item2911, Item2912, Item2913, Item2914, Item2915, Item2916, Item2917, Item2918, Item2919,
        Item2920, Item2921, Item2922, Item2923, Item2924, Item2925, Item2926, Item2927, Item2928, Item2929,
        Item2930, Item2931, Item2932, Item2933, Item2934, Item2935, Item2936, Item2937, Item2938, Item2939,
        Item2940, Item2941, Item2942, Item2943, Item2944, Item2945, Item2946, Item2947, Item2948, Item2949,
        Item2950, Item2951, Item2952, Item2953, Item2954, Item2955, Item2956, Item2957, Item2958, Item2959,
        Item2960, Item2961, Item2962, Item2963, Item2964, Item2965, Item2966, Item2967, Item2968, Item2969,
        Item2970, Item2971, Item2972, Item2973, Item2974, Item2975, Item2976, Item2977, Item2978, Item2979,
        Item2980, Item2981, Item2982, Item2983, Item2984, Item2985, Item2986, Item2987, Item2988, Item2989,
        Item2990, Item2991, Item2992, Item2993, Item2994, Item2995, Item2996, Item2997, Item2998, Item2999,
        Item3000, Item3001, Item3002, Item3003, Item3004, Item3005, Item3006, Item3007, Item3008, Item3009,
        Item3010, Item3011, Item3012, Item3013, Item3014, Item3015, Item3016, Item3017, Item3018, Item3019,
        Item3020, Item3021, Item3022, Item3023, Item3024, Item3025, Item3026, Item3027, Item3028, Item3029,
        Item3030, Item3031, Item3032, Item3033, Item3034, Item3035, Item3036, Item3037, Item3038, Item3039,
        Item3040, Item3041, Item3042, Item3043, Item3044, Item3045, Item3046, Item3047, Item3048, Item3049,
        Item3050, Item3051, Item3052, Item3053, Item3054, Item3055, Item3056, Item3057, Item3058, Item3059,
        Item3060, Item3061, Item3062, Item3063, Item3064, Item3065, Item3066, Item3067, Item3068, Item3069,
        Item3070, Item3071, Item3072, Item3073, Item3074, Item3075, Item3076, Item3077, Item3078, Item3079,
        Item3080, Item3081, Item3082, Item3083, Item3084, Item3085, Item3086, Item3087, Item3088, Item3089,
        Item3090, Item3091, Item3092, Item3093, Item3094, Item3095, Item3096, Item3097, Item3098, Item3099,
        Item3100, Item3101, Item3102, Item3103, Item3104, Item3105, Item3106, Item3107, Item3108, Item3109,
        Item3110, Item3111, Item3112, Item3113, Item3114, Item3115, Item3116, Item3117, Item3118, Item3119,
        Item3120, Item3121, Item3122, Item3123, Item3124, Item3125, Item3126, Item3127, Item3128, Item3129,
        Item3130, Item3131, Item3132, Item3133, Item3134, Item3135, Item3136, Item3137, Item3138, Item3139,
        Item3140, Item3141, Item3142, Item3143, Item3144, Item3145, Item3146, Item3147, Item3148, Item3149,
        Item3150, Item3151, Item3152, Item3153, Item3154, Item3155, Item3156, Item3157, Item3158, Item3159,
        Item3160, Item3161, Item3162, Item3163, Item3164, Item3165, Item3166, Item3167, Item3168, Item3169,
        Item3170, Item3171, Item3172, Item3173, Item3174, Item3175, Item3176, Item3177, Item3178, Item3179,
        Item3180, Item3181, Item3182, Item3183, Item3184, Item3185, Item3186, Item3187, Item3188, Item3189,
        Item3190, Item3191, Item3192, Item3193, Item3194, Item3195, Item3196, Item3197, Item3198, Item3199,
        Item3200, Item3201, Item3202, Item3203, Item3204, Item3205, Item3206, Item3207, Item3208, Item3209,
        Item3210, Item3211, Item3212, Item3213, Item3214, Item3215, Item3216, Item3217, Item3218, Item3219,
        Item3220, Item3221, Item3222, Item3223, Item3224, Item3225, Item3226, Item3227, Item3228, Item3229,
        Item3230, Item3231, Item3232, Item3233, Item3234, Item3235, Item3236, Item3237, Item3238, Item3239,
        Item3240, Item3241, Item3242, Item3243, Item3244, Item3245, Item3246, Item3247, Item3248, Item3249,
        Item3250, Item3251, Item3252, Item3253, Item3254, Item3255, Item3256, Item3257, Item3258, Item3259,
        Item3260, Item3261, Item3262, Item3263, Item3264, Item3265, Item3266, Item3267, Item3268, Item3269,
        Item3270, Item3271, Item3272, Item3273, Item3274, Item3275, Item3276, Item3277, Item3278, Item3279,
        Item3280, Item3281, Item3282, Item3283, Item3284, Item3285, Item3286, Item3287, Item3288, Item3289,
        Item3290, Item3291, Item3292, Item3293, Item3294, Item3295, Item3296, Item3297, Item3298, Item3299,
        Item3300, Item3301, Item3302, Item3303, Item3304, Item3305, Item3306, Item3307, Item3308, Item3309,
        Item3310, Item3311, Item3312, Item3313, Item3314, Item3315, Item3316, Item3317, Item3318, Item3319,
        Item3320, Item3321, Item3322, Item3323, Item3324, Item3325, Item3326, Item3327, Item3328, Item3329,
        Item3330, Item3331, Item3332, Item3333, Item3334, Item3335, Item3336, Item3337, Item3338, Item3339,
        Item3340, Item3341, Item3342, Item3343, Item3344, Item3345, Item3346, Item3347, Item3348, Item3349,
        Item3350, Item3351, Item3352, Item3353, Item3354, Item3355, Item3356, Item3357, Item3358, Item3359,
        Item3360, Item3361, Item3362, Item3363, Item3364, Item3365, Item3366, Item3367, Item3368, Item3369,
        Item3370, Item3371, Item3372, Item3373, Item3374, Item3375, Item3376, Item3377, Item3378, Item3379,
        Item3380, Item3381, Item3382, Item3383, Item3384, Item3385, Item3386, Item3387, Item3388, Item3389,
        Item3390, Item3391, Item3392, Item3393, Item3394, Item3395, Item3396, Item3397, Item3398, Item3399,
        Item3400, Item3401, Item3402, Item3403, Item3404, Item3405, Item3406, Item3407, Item3408, Item3409,
        Item3410, Item3411, Item3412, Item3413, Item3414, Item3415, Item3416, Item3417, Item3418, Item3419,
        Item3420, Item3421, Item3422, Item3423, Item3424, Item3425, Item3426, Item3427, Item3428, Item3429,
        Item3430, Item3431, Item3432, Item3433, Item3434, Item3435, Item3436, Item3437, Item3438, Item3439,
        Item3440, Item3441, Item3442, Item3443, Item3444, Item3445, Item3446, Item3447, Item3448, Item3449,
        Item3450, Item3451, Item3452, Item3453, Item3454, Item3455, Item3456, Item3457, Item3458, Item3459,
        Item3460, Item3461, Item3462, Item3463, Item3464, Item3465, Item3466, Item3467, Item3468, Item3469,
        Item3470, Item3471, Item3472, Item3473, Item3474, Item3475, Item3476, Item3477, Item3478, Item3479,
        Item3480, Item3481, Item3482, Item3483, Item3484, Item3485, Item3486, Item3487, Item3488, Item3489,
        Item3490, Item3491, Item3492, Item3493, Item3494, Item3495, Item3496, Item3497, Item3498, Item3499,
        Item3500, Item3501, Item3502, Item3503, Item3504, Item3505, Item3506, Item3507, Item3508, Item3509,
        Item3510, Item3511, Item3512, Item3513, Item3514, Item3515, Item3516, Item3517, Item3518, Item3519,
        Item3520, Item3521, Item3522, Item3523, Item3524, Item3525, Item3526, Item3527, Item3528, Item3529,
        Item3530, Item3531, Item3532, Item3533, Item3534, Item3535, Item3536, Item3537, Item3538, Item3539,
        Item3540, Item3541, Item3542, Item3543, Item3544, Item3545, Item3546, Item3547, Item3548, Item3549,
        Item3550, Item3551, Item3552, Item3553, Item3554, Item3555, Item3556, Item3557, Item3558, Item3559,
        Item3560, Item3561, Item3562, Item3563, Item3564, Item3565, Item3566, Item3567, Item3568, Item3569,
        Item3570, Item3571, Item3572, Item3573, Item3574, Item3575, Item3576, Item3577, Item3578, Item3579,
        Item3580, Item3581, Item3582, Item3583, Item3584, Item3585, Item3586, Item3587, Item3588, Item3589,
        Item3590, Item3591, Item3592, Item3593, Item3594, Item3595, Item3596, Item3597, Item3598, Item3599,
        Item3600, Item3601, Item3602, Item3603, Item3604, Item3605, Item3606, Item3607, Item3608, Item3609,
        Item3610, Item3611, Item3612, Item3613, Item3614, Item3615, Item3616, Item3617, Item3618, Item3619,
        Item3620, Item3621, Item3622, Item3623, Item3624, Item3625, Item3626, Item3627, Item3628, Item3629,
        Item3630, Item3631, Item3632, Item3633, Item3634, Item3635, Item3636, Item3637, Item3638, Item3639,
        Item3640, Item3641, Item3642, Item3643, Item3644, Item3645, Item3646, Item3647, Item3648, Item3649,
        Item3650, Item3651, Item3652, Item3653, Item3654, Item3655, Item3656, Item3657, Item3658, Item3659,
        Item3660, Item3661, Item3662, Item3663, Item3664, Item3665, Item3666, Item3667, Item3668, Item3669,
        Item3670, Item3671, Item3672, Item3673, Item3674, Item3675, Item3676, Item3677, Item3678, Item3679,
        Item3680, Item3681, Item3682, Item3683, Item3684, Item3685, Item3686, Item3687, Item3688, Item3689,
        Item3690, Item3691, Item3692, Item3693, Item3694, Item3695, Item3696, Item3697, Item3698, Item3699,
        Item3700, Item3701, Item3702, Item3703, Item3704, Item3705, Item3706, Item3707, Item3708, Item3709,
        Item3710, Item3711, Item3712, Item3713, Item3714, Item3715, Item3716, Item3717, Item3718, Item3719,
        Item3720, Item3721, Item3722, Item3723, Item3724, Item3725, Item3726, Item3727, Item3728, Item3729,
        Item3730, Item3731, Item3732, Item3733, Item3734, Item3735, Item3736, Item3737, Item3738, Item3739,
        Item3740, Item3741, Item3742, Item3743, Item3744, Item3745, Item3746, Item3747, Item3748, Item3749,
        Item3750, Item3751, Item3752, Item3753, Item3754, Item3755, Item3756, Item3757, Item3758, Item3759,
        Item3760, Item3761, Item3762, Item3763, Item3764, Item3765, Item3766, Item3767, Item3768, Item3769,
        Item3770, Item3771, Item3772, Item3773, Item3774, Item3775, Item3776, Item3777, Item3778, Item3779,
        Item3780, Item3781, Item3782, Item3783, Item3784, Item3785, Item3786, Item3787, Item3788, Item3789,
        Item3790, Item3791, Item3792, Item3793, Item3794, Item3795, Item3796, Item3797, Item3798, Item3799,
        Item3800, Item3801, Item3802, Item3803, Item3804, Item3805, Item3806, Item3807, Item3808, Item3809,
        Item3810, Item3811, Item3812, Item3813, Item3814, Item3815, Item3816, Item3817, Item3818, Item3819,
        Item3820, Item3821, Item3822, Item3823, Item3824, Item3825, Item3826, Item3827, Item3828, Item3829,
        Item3830, Item3831, Item3832, Item3833, Item3834, Item3835, Item3836, Item3837, Item3838, Item3839,
        Item3840, Item3841, Item3842, Item3843, Item3844, Item3845, Item3846, Item3847, Item3848, Item3849,
        Item3850, Item3851, Item3852, Item3853, Item3854, Item3855, Item3856, Item3857, Item3858, Item3859,
        Item3860, Item3861, Item3862, Item3863, Item3864, Item3865, Item3866, Item3867, Item3868, Item3869,
        Item3870, Item3871, Item3872, Item3873, Item3874, Item3875, Item3876, Item3877, Item3878, Item3879,
        Item3880, Item3881, Item3882, Item3883, Item3884, Item3885, Item3886, Item3887, Item3888, Item3889,
        Item3890, Item3891, Item3892, Item3893, Item3894, Item3895, Item3896, Item3897, Item3898, Item3899,
        Item3900, Item3901, Item3902, Item3903, Item3904, Item3905, Item3906, Item3907, Item3908, Item3909,
        Item3910, Item3911, Item3912, Item3913, Item3914, Item3915, Item3916, Item3917, Item3918, Item3919,
        Item3920, Item3921, Item3922, Item3923, Item3924, Item3925, Item3926, Item3927, Item3928, Item3929,
        Item3930, Item3931, Item3932, Item3933, Item3934, Item3935, Item3936, Item3937, Item3938, Item3939,
        Item3940, Item3941, Item3942, Item3943, Item3944, Item3945, Item3946, Item3947, Item3948, Item3949,
        Item3950, Item3951, Item3952, Item3953, Item3954, Item3955, Item3956, Item3957, Item3958, Item3959,
        Item3960, Item3961, Item3962, Item3963, Item3964, Item3965, Item3966, Item3967, Item3968, Item3969,
        Item3970, Item3971, Item3972, Item3973, Item3974, Item3975, Item3976, Item3977, Item3978, Item3979,
        Item3980, Item3981, Item3982, Item3983, Item3984, Item3985, Item3986, Item3987, Item3988, Item3989,
        Item3990, Item3991, Item3992, Item3993, Item3994, Item3995, Item3996, Item3997, Item3998, Item3999,
        /// <summary>
        /// The list jumps from 3999 to 5000; Item5000 is 3000, and text beginning with 4 fails to
        /// parse.
        /// </summary>
        Item5000, Item5001, Item5002, Item5003, Item5004, Item5005, Item5006, Item5007, Item5008, Item5009,
        Item5010, Item5011, Item5012, Item5013, Item5014, Item5015, Item5016, Item5017, Item5018, Item5019,
        Item5020, Item5021, Item5022, Item5023, Item5024, Item5025, Item5026, Item5027, Item5028, Item5029,
        Item5030, Item5031, Item5032, Item5033, Item5034, Item5035, Item5036, Item5037, Item5038, Item5039,
        Item5040, Item5041, Item5042, Item5043, Item5044, Item5045, Item5046, Item5047, Item5048, Item5049,
        Item5050, Item5051, Item5052, Item5053, Item5054, Item5055, Item5056, Item5057, Item5058, Item5059,
        Item5060, Item5061, Item5062, Item5063, Item5064, Item5065, Item5066, Item5067, Item5068, Item5069,
        Item5070, Item5071, Item5072, Item5073, Item5074, Item5075, Item5076, Item5077, Item5078, Item5079,
        Item5080, Item5081, Item5082, Item5083, Item5084, Item5085, Item5086, Item5087, Item5088, Item5089,
        Item5090, Item5091, Item5092, Item5093, Item5094, Item5095, Item5096, Item5097, Item5098, Item5099,
        Item5100, Item5101, Item5102, Item5103, Item5104, Item5105, Item5106, Item5107, Item5108, Item5109,
        Item5110, Item5111, Item5112, Item5113, Item5114, Item5115, Item5116, Item5117, Item5118, Item5119,
        Item5120, Item5121, Item5122, Item5123, Item5124, Item5125, Item5126, Item5127, Item5128, Item5129,
        Item5130, Item5131, Item5132, Item5133, Item5134, Item5135, Item5136, Item5137, Item5138, Item5139,
        Item5140, Item5141, Item5142, Item5143, Item5144, Item5145, Item5146, Item5147, Item5148, Item5149,
        Item5150, Item5151, Item5152, Item5153, Item5154, Item5155, Item5156, Item5157, Item5158, Item5159,
        Item5160, Item5161, Item5162, Item5163, Item5164, Item5165, Item5166, Item5167, Item5168, Item5169,
        Item5170, Item5171, Item5172, Item5173, Item5174, Item5175, Item5176, Item5177, Item5178, Item5179,
        Item5180, Item5181, Item5182, Item5183, Item5184, Item5185, Item5186, Item5187, Item5188, Item5189,
        Item5190, Item5191, Item5192, Item5193, Item5194, Item5195, Item5196, Item5197, Item5198, Item5199,
        Item5200, Item5201, Item5202, Item5203, Item5204, Item5205, Item5206, Item5207, Item5208, Item5209,
        Item5210, Item5211, Item5212, Item5213, Item5214, Item5215, Item5216, Item5217, Item5218, Item5219,
        Item5220, Item5221, Item5222, Item5223, Item5224, Item5225, Item5226, Item5227, Item5228, Item5229,
        Item5230, Item5231, Item5232, Item5233, Item5234, Item5235, Item5236, Item5237, Item5238, Item5239,
        Item5240, Item5241, Item5242, Item5243, Item5244, Item5245, Item5246, Item5247, Item5248, Item5249,
        Item5250, Item5251, Item5252, Item5253, Item5254, Item5255, Item5256, Item5257, Item5258, Item5259,
        Item5260, Item5261, Item5262, Item5263, Item5264, Item5265, Item5266, Item5267, Item5268, Item5269,
        Item5270, Item5271, Item5272, Item5273, Item5274, Item5275, Item5276, Item5277, Item5278, Item5279,
        Item5280, Item5281, Item5282, Item5283, Item5284, Item5285, Item5286, Item5287, Item5288, Item5289,
        Item5290, Item5291, Item5292, Item5293, Item5294, Item5295, Item5296, Item5297, Item5298, Item5299,
        Item5300, Item5301, Item5302, Item5303, Item5304, Item5305, Item5306, Item5307, Item5308, Item5309,
        Item5310, Item5311, Item5312, Item5313, Item5314, Item5315, Item5316, Item5317, Item5318, Item5319,
        Item5320, Item5321, Item5322, Item5323, Item5324, Item5325, Item5326, Item5327, Item5328, Item5329,
        Item5330, Item5331, Item5332, Item5333, Item5334, Item5335, Item5336, Item5337, Item5338, Item5339,
        Item5340, Item5341, Item5342, Item5343, Item5344, Item5345, Item5346, Item5347, Item5348, Item5349,
        Item5350, Item5351, Item5352, Item5353, Item5354, Item5355, Item5356, Item5357, Item5358, Item5359,
        Item5360, Item5361, Item5362, Item5363, Item5364, Item5365, Item5366, Item5367, Item5368, Item5369,
        Item5370, Item5371, Item5372, Item5373, Item5374, Item5375, Item5376, Item5377, Item5378, Item5379,
        Item5380, Item5381, Item5382, Item5383, Item5384, Item5385, Item5386, Item5387, Item5388, Item5389,
        Item5390, Item5391, Item5392, Item5393, Item5394, Item5395, Item5396, Item5397, Item5398, Item5399,
        Item5400, Item5401, Item5402, Item5403, Item5404, Item5405, Item5406, Item5407, Item5408, Item5409,
        Item5410, Item5411, Item5412, Item5413, Item5414, Item5415, Item5416, Item5417, Item5418, Item5419,
        Item5420, Item5421, Item5422, Item5423, Item5424, Item5425, Item5426, Item5427, Item5428, Item5429,
        Item5430, Item5431, Item5432, Item5433, Item5434, Item5435, Item5436, Item5437, Item5438, Item5439,
        Item5440, Item5441, Item5442, Item5443, Item5444, Item5445, Item5446, Item5447, Item5448, Item5449,
        Item5450, Item5451, Item5452, Item5453, Item5454, Item5455, Item5456, Item5457, Item5458, Item5459,
        Item5460, Item5461, Item5462, Item5463, Item5464, Item5465, Item5466, Item5467, Item5468, Item5469,
        Item5470, Item5471, Item5472, Item5473, Item5474, Item5475, Item5476, Item5477, Item5478, Item5479,
        Item5480, Item5481, Item5482, Item5483, Item5484, Item5485, Item5486, Item5487, Item5488, Item5489,
        Item5490, Item5491, Item5492, Item5493, Item5494, Item5495, Item5496, Item5497, Item5498, Item5499,
        Item5500, Item5501, Item5502, Item5503, Item5504, Item5505, Item5506, Item5507, Item5508, Item5509,
        Item5510, Item5511, Item5512, Item5513, Item5514, Item5515, Item5516, Item5517, Item5518, Item5519,
        Item5520, Item5521, Item5522, Item5523, Item5524, Item5525, Item5526, Item5527, Item5528, Item5529,
        Item5530, Item5531, Item5532, Item5533, Item5534, Item5535, Item5536, Item5537, Item5538, Item5539,
        Item5540, Item5541, Item5542, Item5543, Item5544, Item5545, Item5546, Item5547, Item5548, Item5549,
        Item5550, Item5551, Item5552, Item5553, Item5554, Item5555, Item5556, Item5557, Item5558, Item5559,
        Item5560, Item5561, Item5562, Item5563, Item5564, Item5565, Item5566, Item5567, Item5568, Item5569,
        Item5570, Item5571, Item5572, Item5573, Item5574, Item5575, Item5576, Item5577, Item5578, Item5579,
        Item5580, Item5581, Item5582, Item5583, Item5584, Item5585, Item5586, Item5587, Item5588, Item5589,
        Item5590, Item5591, Item5592, Item5593, Item5594, Item5595, Item5596, Item5597, Item5598, Item5599,
        Item5600, Item5601, Item5602, Item5603, Item5604, Item5605, Item5606, Item5607, Item5608, Item5609,
        Item5610, Item5611, Item5612, Item5613, Item5614, Item5615, Item5616, Item5617, Item5618, Item5619,
        Item5620, Item5621, Item5622, Item5623, Item5624, Item5625, Item5626, Item5627, Item5628, Item5629,
        Item5630, Item5631, Item5632, Item5633, Item5634, Item5635, Item5636, Item5637, Item5638, Item5639,
        Item5640, Item5641, Item5642, Item5643, Item5644, Item5645, Item5646, Item5647, Item5648, Item5649,
        Item5650, Item5651, Item5652, Item5653, Item5654, Item5655, Item5656, Item5657, Item5658, Item5659,
        Item5660, Item5661, Item5662, Item5663, Item5664, Item5665, Item5666, Item5667, Item5668, Item5669,
        Item5670, Item5671, Item5672, Item5673, Item5674, Item5675, Item5676, Item5677, Item5678, Item5679,
        Item5680, Item5681, Item5682, Item5683, Item5684, Item5685, Item5686, Item5687, Item5688, Item5689,
        Item5690, Item5691, Item5692, Item5693, Item5694, Item5695, Item5696, Item5697, Item5698, Item5699,
        Item5700, Item5701, Item5702, Item5703, Item5704, Item5705, Item5706, Item5707, Item5708, Item5709,
        Item5710, Item5711, Item5712, Item5713, Item5714, Item5715, Item5716, Item5717, Item5718, Item5719,
        Item5720, Item5721, Item5722, Item5723, Item5724, Item5725, Item5726, Item5727, Item5728, Item5729,
        Item5730, Item5731, Item5732, Item5733, Item5734, Item5735, Item5736, Item5737, Item5738, Item5739,
        Item5740, Item5741, Item5742, Item5743, Item5744, Item5745, Item5746, Item5747, Item5748, Item5749,
        Item5750, Item5751, Item5752, Item5753, Item5754, Item5755, Item5756, Item5757, Item5758, Item5759,
        Item5760, Item5761, Item5762, Item5763, Item5764, Item5765, Item5766, Item5767, Item5768, Item5769,
        Item5770, Item5771, Item5772, Item5773, Item5774, Item5775, Item5776, Item5777, Item5778, Item5779,
        Item5780, Item5781, Item5782, Item5783, Item5784, Item5785, Item5786, Item5787, Item5788, Item5789,
        Item5790, Item5791, Item5792, Item5793, Item5794, Item5795, Item5796, Item5797, Item5798, Item5799,
        Item5800, Item5801, Item5802, Item5803, Item5804, Item5805, Item5806, Item5807, Item5808, Item5809,
        Item5810, Item5811, Item5812, Item5813, Item5814, Item5815, Item5816, Item5817, Item5818, Item5819,
        Item5820, Item5821, Item5822, Item5823, Item5824, Item5825, Item5826, Item5827, Item5828, Item5829,
        Item5830, Item5831, Item5832, Item5833, Item5834, Item5835, Item5836, Item5837, Item5838, Item5839,
        Item5840, Item5841, Item5842, Item5843, Item5844, Item5845, Item5846, Item5847, Item5848, Item5849,
        Item5850, Item5851, Item5852, Item5853, Item5854, Item5855, Item5856, Item5857, Item5858, Item5859,
        Item5860, Item5861, Item5862, Item5863, Item5864, Item5865, Item5866, Item5867, Item5868, Item5869,
        Item5870, Item5871, Item5872, Item5873, Item5874, Item5875, Item5876, Item5877, Item5878, Item5879,
        Item5880, Item5881, Item5882, Item5883, Item5884, Item5885, Item5886, Item5887, Item5888, Item5889,
        Item5890, Item5891, Item5892, Item5893, Item5894, Item5895, Item5896, Item5897, Item5898, Item5899,
        Item5900, Item5901, Item5902, Item5903, Item5904, Item5905, Item5906, Item5907, Item5908, Item5909,
        Item5910, Item5911, Item5912, Item5913, Item5914, Item5915, Item5916, Item5917, Item5918, Item5919,
        Item5920, Item5921, Item5922, Item5923, Item5924, Item5925, Item5926, Item5927, Item5928, Item5929,
        Item5930, Item5931, Item5932, Item5933, Item5934, Item5935, Item5936, Item5937, Item5938, Item5939,
        Item5940, Item5941, Item5942, Item5943, Item5944, Item5945, Item5946, Item5947, Item5948, Item5949,
        Item5950, Item5951, Item5952, Item5953, Item5954, Item5955, Item5956, Item5957, Item5958, Item5959,
        Item5960, Item5961, Item5962, Item5963, Item5964, Item5965, Item5966, Item5967, Item5968, Item5969,
        Item5970, Item5971, Item5972, Item5973, Item5974, Item5975, Item5976, Item5977, Item5978, Item5979,
        Item5980, Item5981, Item5982, Item5983, Item5984, Item5985, Item5986, Item5987, Item5988, Item5989,
        Item5990, Item5991, Item5992, Item5993, Item5994, Item5995, Item5996, Item5997, Item5998, Item5999,
        Item6000, Item6001, Item6002, Item6003, Item6004, Item6005, Item6006, Item6007, Item6008, Item6009,
        Item6010, Item6011, Item6012, Item6013, Item6014, Item6015, Item6016, Item6017, Item6018, Item6019,
        Item6020, Item6021, Item6022, Item6023, Item6024, Item6025, Item6026, Item6027, Item6028, Item6029,
        Item6030, Item6031, Item6032, Item6033, Item6034, Item6035, Item6036, Item6037, Item6038, Item6039,
        Item6040, Item6041, Item6042, Item6043, Item6044, Item6045, Item6046, Item6047, Item6048, Item6049,
        Item6050, Item6051, Item6052, Item6053, Item6054, Item6055, Item6056, Item6057, Item6058, Item6059,
        Item6060, Item6061, Item6062, Item6063, Item6064, Item6065, Item6066, Item6067, Item6068, Item6069,
        Item6070, Item6071, Item6072, Item6073, Item6074, Item6075, Item6076, Item6077, Item6078, Item6079,
        Item6080, Item6081, Item6082, Item6083, Item6084, Item6085, Item6086, Item6087, Item6088, Item6089,
        Item6090, Item6091, Item6092, Item6093, Item6094, Item6095, Item6096, Item6097, Item6098, Item6099,
        Item6100, Item6101, Item6102, Item6103, Item6104, Item6105, Item6106, Item6107, Item6108, Item6109,
        Item6110, Item6111, Item6112, Item6113, Item6114, Item6115, Item6116, Item6117, Item6118, Item6119,
        Item6120, Item6121, Item6122, Item6123, Item6124, Item6125, Item6126, Item6127, Item6128, Item6129,
        Item6130, Item6131, Item6132, Item6133, Item6134, Item6135, Item6136, Item6137, Item6138, Item6139,
        Item6140, Item6141, Item6142, Item6143, Item6144, Item6145, Item6146, Item6147, Item6148, Item6149,
        Item6150, Item6151, Item6152, Item6153, Item6154, Item6155, Item6156, Item6157, Item6158, Item6159,
        Item6160, Item6161, Item6162, Item6163, Item6164, Item6165, Item6166, Item6167, Item6168, Item6169,
        Item6170, Item6171, Item6172, Item6173, Item6174, Item6175, Item6176, Item6177, Item6178, Item6179,
        Item6180, Item6181, Item6182, Item6183, Item6184, Item6185, Item6186, Item6187, Item6188, Item6189,
        Item6190, Item6191, Item6192, Item6193, Item6194, Item6195, Item6196, Item6197, Item6198, Item6199,
        Item6200, Item6201, Item6202, Item6203, Item6204, Item6205, Item6206, Item6207, Item6208, Item6209,
        Item6210, Item6211, Item6212, Item6213, Item6214, Item6215, Item6216, Item6217, Item6218, Item6219,
        Item6220, Item6221, Item6222, Item6223, Item6224, Item6225, Item6226, Item6227, Item6228, Item6229,
        Item6230, Item6231, Item6232, Item6233, Item6234, Item6235, Item6236, Item6237, Item6238, Item6239,
        Item6240, Item6241, Item6242, Item6243, Item6244, Item6245, Item6246, Item6247, Item6248, Item6249,
        Item6250, Item6251, Item6252, Item6253, Item6254, Item6255, Item6256, Item6257, Item6258, Item6259,
        Item6260, Item6261, Item6262, Item6263, Item6264, Item6265, Item6266, Item6267, Item6268, Item6269,
        Item6270, Item6271, Item6272, Item6273, Item6274, Item6275, Item6276, Item6277, Item6278, Item6279,
        Item6280, Item6281, Item6282, Item6283, Item6284, Item6285, Item6286, Item6287, Item6288, Item6289,
        Item6290, Item6291, Item6292, Item6293, Item6294, Item6295, Item6296, Item6297, Item6298, Item6299,
        Item6300, Item6301, Item6302, Item6303, Item6304, Item6305, Item6306, Item6307, Item6308, Item6309,
        Item6310, Item6311, Item6312, Item6313, Item6314, Item6315, Item6316, Item6317, Item6318, Item6319,
        Item6320, Item6321, Item6322, Item6323, Item6324, Item6325, Item6326, Item6327, Item6328, Item6329,
        Item6330, Item6331, Item6332, Item6333, Item6334, Item6335, Item6336, Item6337, Item6338, Item6339,
        Item6340, Item6341, Item6342, Item6343, Item6344, Item6345, Item6346, Item6347, Item6348, Item6349,
        Item6350, Item6351, Item6352, Item6353, Item6354, Item6355, Item6356, Item6357, Item6358, Item6359,
        Item6360, Item6361, Item6362, Item6363, Item6364, Item6365, Item6366, Item6367, Item6368, Item6369,
        Item6370, Item6371, Item6372, Item6373, Item6374, Item6375, Item6376, Item6377, Item6378, Item6379,
        Item6380, Item6381, Item6382, Item6383, Item6384, Item6385, Item6386, Item6387, Item6388, Item6389,
        Item6390, Item6391, Item6392, Item6393, Item6394, Item6395, Item6396, Item6397, Item6398, Item6399,
        Item6400, Item6401, Item6402, Item6403, Item6404, Item6405, Item6406, Item6407, Item6408, Item6409,
        Item6410, Item6411, Item6412, Item6413, Item6414, Item6415, Item6416, Item6417, Item6418, Item6419,
        Item6420, Item6421, Item6422, Item6423, Item6424, Item6425, Item6426, Item6427, Item6428, Item6429,
        Item6430, Item6431, Item6432, Item6433, Item6434, Item6435, Item6436, Item6437, Item6438, Item6439,
        Item6440, Item6441, Item6442, Item6443, Item6444, Item6445, Item6446, Item6447, Item6448, Item6449,
        Item6450, Item6451, Item6452, Item6453, Item6454, Item6455, Item6456, Item6457, Item6458, Item6459,
        Item6460, Item6461, Item6462, Item6463, Item6464, Item6465, Item6466, Item6467, Item6468, Item6469,
        Item6470, Item6471, Item6472, Item6473, Item6474, Item6475, Item6476, Item6477, Item6478, Item6479,
        Item6480, Item6481, Item6482, Item6483, Item6484, Item6485, Item6486, Item6487, Item6488, Item6489,
        Item6490, Item6491, Item6492, Item6493, Item6494, Item6495, Item6496, Item6497, Item6498, Item6499,
        Item6500, Item6501, Item6502, Item6503, Item6504, Item6505, Item6506, Item6507, Item6508, Item6509,
        Item6510, Item6511, Item6512, Item6513, Item6514, Item6515, Item6516, Item6517, Item6518, Item6519,
        Item6520, Item6521, Item6522, Item6523, Item6524, Item6525, Item6526, Item6527, Item6528, Item6529,
        Item6530, Item6531, Item6532, Item6533, Item6534, Item6535, Item6536, Item6537, Item6538, Item6539,
        Item6540, Item6541, Item6542, Item6543, Item6544, Item6545, Item6546, Item6547, Item6548, Item6549,
        Item6550, Item6551, Item6552, Item6553, Item6554, Item6555, Item6556, Item6557, Item6558, Item6559,
        Item6560, Item6561, Item6562, Item6563, Item6564, Item6565, Item6566, Item6567, Item6568, Item6569,
        Item6570, Item6571, Item6572, Item6573, Item6574, Item6575, Item6576, Item6577, Item6578, Item6579,
        Item6580, Item6581, Item6582, Item6583, Item6584, Item6585, Item6586, Item6587, Item6588, Item6589,
        Item6590, Item6591, Item6592, Item6593, Item6594, Item6595, Item6596, Item6597, Item6598, Item6599,
        Item6600, Item6601, Item6602, Item6603, Item6604, Item6605, Item6606, Item6607, Item6608, Item6609,
        Item6610, Item6611, Item6612, Item6613, Item6614, Item6615, Item6616, Item6617, Item6618, Item6619,
        Item6620, Item6621, Item6622, Item6623, Item6624, Item6625, Item6626, Item6627, Item6628, Item6629,
        Item6630, Item6631, Item6632, Item6633, Item6634, Item6635, Item6636, Item6637, Item6638, Item6639,
        Item6640, Item6641, Item6642, Item6643, Item6644, Item6645, Item6646, Item6647, Item6648, Item6649,
        Item6650, Item6651, Item6652, Item6653, Item6654, Item6655, Item6656, Item6657, Item6658, Item6659,
        Item6660, Item6661, Item6662, Item6663, Item6664, Item6665, Item6666, Item6667, Item6668, Item6669,
        Item6670, Item6671, Item6672, Item6673, Item6674, Item6675, Item6676, Item6677, Item6678, Item6679,
        Item6680, Item6681, Item6682, Item6683, Item6684, Item6685, Item6686, Item6687, Item6688, Item6689,
        Item6690, Item6691, Item6692, Item6693, Item6694, Item6695, Item6696, Item6697, Item6698, Item6699,
        Item6700, Item6701, Item6702, Item6703, Item6704, Item6705, Item6706, Item6707, Item6708, Item6709,
        Item6710, Item6711, Item6712, Item6713, Item6714, Item6715, Item6716, Item6717, Item6718, Item6719,
        Item6720, Item6721, Item6722, Item6723, Item6724, Item6725, Item6726, Item6727, Item6728, Item6729,
        Item6730, Item6731, Item6732, Item6733, Item6734, Item6735, Item6736, Item6737, Item6738, Item6739,
        Item6740, Item6741, Item6742, Item6743, Item6744, Item6745, Item6746, Item6747, Item6748, Item6749,
        Item6750, Item6751, Item6752, Item6753, Item6754, Item6755, Item6756, Item6757, Item6758, Item6759,
        Item6760, Item6761, Item6762, Item6763, Item6764, Item6765, Item6766, Item6767, Item6768, Item6769,
        Item6770, Item6771, Item6772, Item6773, Item6774, Item6775, Item6776, Item6777, Item6778, Item6779,
        Item6780, Item6781, Item6782, Item6783, Item6784, Item6785, Item6786, Item6787, Item6788, Item6789,
        Item6790, Item6791, Item6792, Item6793, Item6794, Item6795, Item6796, Item6797, Item6798, Item6799,
        Item6800, Item6801, Item6802, Item6803, Item6804, Item6805, Item6806, Item6807, Item6808, Item6809,
        Item6810, Item6811, Item6812, Item6813, Item6814, Item6815, Item6816, Item6817, Item6818, Item6819,
        Item6820, Item6821, Item6822, Item6823, Item6824, Item6825, Item6826, Item6827, Item6828, Item6829,
        Item6830, Item6831, Item6832, Item6833, Item6834, Item6835, Item6836, Item6837, Item6838, Item6839,
        Item6840, Item6841, Item6842, Item6843, Item6844, Item6845, Item6846, Item6847, Item6848, Item6849,
        Item6850, Item6851, Item6852, Item6853, Item6854, Item6855, Item6856, Item6857, Item6858, Item6859,
        Item6860, Item6861, Item6862, Item6863, Item6864, Item6865, Item6866, Item6867, Item6868, Item6869,
        Item6870, Item6871, Item6872, Item6873, Item6874, Item6875, Item6876, Item6877, Item6878, Item6879,
        Item6880, Item6881, Item6882, Item6883, Item6884, Item6885, Item6886, Item6887, Item6888, Item6889,
        Item6890, Item6891, Item6892, Item6893, Item6894, Item6895, Item6896, Item6897, Item6898, Item6899,
        Item6900, Item6901, Item6902, Item6903, Item6904, Item6905, Item6906, Item6907, Item6908, Item6909,
        Item6910, Item6911, Item6912, Item6913, Item6914, Item6915, Item6916, Item6917, Item6918, Item6919,
        Item6920, Item6921, Item6922, Item6923, Item6924, Item6925, Item6926, Item6927, Item6928, Item6929,
        Item6930, Item6931, Item6932, Item6933, Item6934, Item6935, Item6936, Item6937, Item6938, Item6939,
        Item6940, Item6941, Item6942, Item6943, Item6944, Item6945, Item6946, Item6947, Item6948, Item6949,
        Item6950, Item6951, Item6952, Item6953, Item6954, Item6955, Item6956, Item6957, Item6958, Item6959,
        Item6960, Item6961, Item6962, Item6963, Item6964, Item6965, Item6966, Item6967, Item6968, Item6969,
        Item6970, Item6971, Item6972, Item6973, Item6974, Item6975, Item6976, Item6977, Item6978, Item6979,
        Item6980, Item6981, Item6982, Item6983, Item6984, Item6985, Item6986, Item6987, Item6988, Item6989,
        Item6990, Item6991, Item6992, Item6993, Item6994, Item6995, Item6996, Item6997, Item6998, Item6999,
        Item7000, Item7001, Item7002, Item7003, Item7004, Item7005, Item7006, Item7007, Item7008, Item7009,
        Item7010, Item7011, Item7012, Item7013, Item7014, Item7015, Item7016, Item7017, Item7018, Item7019,
        Item7020, Item7021, Item7022, Item7023, Item7024, Item7025, Item7026, Item7027, Item7028, Item7029,
        Item7030, Item7031, Item7032, Item7033, Item7034, Item7035, Item7036, Item7037, Item7038, Item7039,
        Item7040, Item7041, Item7042, Item7043, Item7044, Item7045, Item7046, Item7047, Item7048, Item7049,
        Item7050, Item7051, Item7052, Item7053, Item7054, Item7055, Item7056, Item7057, Item7058, Item7059,
        Item7060, Item7061, Item7062, Item7063, Item7064, Item7065, Item7066, Item7067, Item7068, Item7069,
        Item7070, Item7071, Item7072, Item7073, Item7074, Item7075, Item7076, Item7077, Item7078, Item7079,
        Item7080, Item7081, Item7082, Item7083, Item7084, Item7085, Item7086, Item7087, Item7088, Item7089,
        Item7090, Item7091, Item7092, Item7093, Item7094, Item7095, Item7096, Item7097, Item7098, Item7099,
        Item7100, Item7101, Item7102, Item7103, Item7104, Item7105, Item7106, Item7107, Item7108, Item7109,
        Item7110, Item7111, Item7112, Item7113, Item7114, Item7115, Item7116, Item7117, Item7118, Item7119,
        Item7120, Item7121, Item7122, Item7123, Item7124, Item7125, Item7126, Item7127, Item7128, Item7129,
        Item7130, Item7131, Item7132, Item7133, Item7134, Item7135, Item7136, Item7137, Item7138, Item7139,
        Item7140, Item7141, Item7142, Item7143, Item7144, Item7145, Item7146, Item7147, Item7148, Item7149,
        Item7150, Item7151, Item7152, Item7153, Item7154, Item7155, Item7156, Item7157, Item7158, Item7159,
        Item7160, Item7161, Item7162, Item7163, Item7164, Item7165, Item7166, Item7167, Item7168, Item7169,
        Item7170, Item7171, Item7172, Item7173, Item7174, Item7175, Item7176, Item7177, Item7178, Item7179,
        Item7180, Item7181, Item7182, Item7183, Item7184, Item7185, Item7186, Item7187, Item7188, Item7189,
        Item7190, Item7191, Item7192, Item7193, Item7194, Item7195, Item7196, Item7197, Item7198, Item7199,
        Item7200, Item7201, Item7202, Item7203, Item7204, Item7205, Item7206, Item7207, Item7208, Item7209,
        Item7210, Item7211, Item7212, Item7213, Item7214, Item7215, Item7216, Item7217, Item7218, Item7219,
        Item7220, Item7221, Item7222, Item7223, Item7224, Item7225, Item7226, Item7227, Item7228, Item7229,
        Item7230, Item7231, Item7232, Item7233, Item7234, Item7235, Item7236, Item7237, Item7238, Item7239,
        Item7240, Item7241, Item7242, Item7243, Item7244, Item7245, Item7246, Item7247, Item7248, Item7249,
        Item7250, Item7251, Item7252, Item7253, Item7254, Item7255, Item7256, Item7257, Item7258, Item7259,
        Item7260, Item7261, Item7262, Item7263, Item7264, Item7265, Item7266, Item7267, Item7268, Item7269,
        Item7270, Item7271, Item7272, Item7273, Item7274, Item7275, Item7276, Item7277, Item7278, Item7279,
        Item7280, Item7281, Item7282, Item7283, Item7284, Item7285, Item7286, Item7287, Item7288, Item7289,
        Item7290, Item7291, Item7292, Item7293, Item7294, Item7295, Item7296, Item7297, Item7298, Item7299,
        Item7300, Item7301, Item7302, Item7303, Item7304, Item7305, Item7306, Item7307, Item7308, Item7309,
        Item7310, Item7311, Item7312, Item7313, Item7314, Item7315, Item7316, Item7317, Item7318, Item7319,
        Item7320, Item7321, Item7322, Item7323, Item7324, Item7325, Item7326, Item7327, Item7328, Item7329,
        Item7330, Item7331, Item7332, Item7333, Item7334, Item7335, Item7336, Item7337, Item7338, Item7339,
        Item7340, Item7341, Item7342, Item7343, Item7344, Item7345, Item7346, Item7347, Item7348, Item7349,
        Item7350, Item7351, Item7352, Item7353, Item7354, Item7355, Item7356, Item7357, Item7358, Item7359,
        Item7360, Item7361, Item7362, Item7363, Item7364, Item7365, Item7366, Item7367, Item7368, Item7369,
        Item7370, Item7371, Item7372, Item7373, Item7374, Item7375, Item7376, Item7377, Item7378, Item7379,
        Item7380, Item7381, Item7382, Item7383, Item7384, Item7385, Item7386, Item7387, Item7388, Item7389,
        Item7390, Item7391, Item7392, Item7393, Item7394, Item7395, Item7396, Item7397, Item7398, Item7399,
        Item7400, Item7401, Item7402, Item7403, Item7404, Item7405, Item7406, Item7407, Item7408, Item7409,
        Item7410, Item7411, Item7412, Item7413, Item7414, Item7415, Item7416, Item7417, Item7418, Item7419,
        Item7420, Item7421, Item7422, Item7423, Item7424, Item7425, Item7426, Item7427, Item7428, Item7429,
        Item7430, Item7431, Item7432, Item7433, Item7434, Item7435, Item7436, Item7437, Item7438, Item7439,
        Item7440, Item7441, Item7442, Item7443, Item7444, Item7445, Item7446, Item7447, Item7448, Item7449,
        Item7450, Item7451, Item7452, Item7453, Item7454, Item7455, Item7456, Item7457, Item7458, Item7459,
        Item7460, Item7461, Item7462, Item7463, Item7464, Item7465, Item7466, Item7467, Item7468, Item7469,
        Item7470, Item7471, Item7472, Item7473, Item7474, Item7475, Item7476, Item7477, Item7478, Item7479,
        Item7480, Item7481, Item7482, Item7483, Item7484, Item7485, Item7486, Item7487, Item7488, Item7489,
        Item7490, Item7491, Item7492, Item7493, Item7494, Item7495, Item7496, Item7497, Item7498, Item7499,
        Item7500, Item7501, Item7502, Item7503, Item7504, Item7505, Item7506, Item7507, Item7508, Item7509,
        Item7510, Item7511, Item7512, Item7513, Item7514, Item7515, Item7516, Item7517, Item7518, Item7519,
        Item7520, Item7521, Item7522, Item7523, Item7524, Item7525, Item7526, Item7527, Item7528, Item7529,
        Item7530, Item7531, Item7532, Item7533, Item7534, Item7535, Item7536, Item7537, Item7538, Item7539,
        Item7540, Item7541, Item7542, Item7543, Item7544, Item7545, Item7546, Item7547, Item7548, Item7549,
        Item7550, Item7551, Item7552, Item7553, Item7554, Item7555, Item7556, Item7557, Item7558, Item7559,
        Item7560, Item7561, Item7562, Item7563, Item7564, Item7565, Item7566, Item7567, Item7568, Item7569,
        Item7570, Item7571, Item7572, Item7573, Item7574, Item7575, Item7576, Item7577, Item7578, Item7579,
        Item7580, Item7581, Item7582, Item7583, Item7584, Item7585, Item7586, Item7587, Item7588, Item7589,
        Item7590, Item7591, Item7592, Item7593, Item7594, Item7595, Item7596, Item7597, Item7598, Item7599,
        Item7600, Item7601, Item7602, Item7603, Item7604, Item7605, Item7606, Item7607, Item7608, Item7609,
        Item7610, Item7611, Item7612, Item7613, Item7614, Item7615, Item7616, Item7617, Item7618, Item7619,
        Item7620, Item7621, Item7622, Item7623, Item7624, Item7625, Item7626, Item7627, Item7628, Item7629,
        Item7630, Item7631, Item7632, Item7633, Item7634, Item7635, Item7636, Item7637, Item7638, Item7639,
        Item7640, Item7641, Item7642, Item7643, Item7644, Item7645, Item7646, Item7647, Item7648, Item7649,
        Item7650, Item7651, Item7652, Item7653, Item7654, Item7655, Item7656, Item7657, Item7658, Item7659,
        Item7660, Item7661, Item7662, Item7663, Item7664, Item7665, Item7666, Item7667, Item7668, Item7669,
        Item7670, Item7671, Item7672, Item7673, Item7674, Item7675, Item7676, Item7677, Item7678, Item7679,
        Item7680, Item7681, Item7682, Item7683, Item7684, Item7685, Item7686, Item7687, Item7688, Item7689,
        Item7690, Item7691, Item7692, Item7693, Item7694, Item7695, Item7696, Item7697, Item7698, Item7699,
        Item7700, Item7701, Item7702, Item7703, Item7704, Item7705, Item7706, Item7707, Item7708, Item7709,
        Item7710, Item7711, Item7712, Item7713, Item7714, Item7715, Item7716, Item7717, Item7718, Item7719,
        Item7720, Item7721, Item7722, Item7723, Item7724, Item7725, Item7726, Item7727, Item7728, Item7729,
        Item7730, Item7731, Item7732, Item7733, Item7734, Item7735, Item7736, Item7737, Item7738, Item7739,
        Item7740, Item7741, Item7742, Item7743, Item7744, Item7745, Item7746, Item7747, Item7748, Item7749,
        Item7750, Item7751, Item7752, Item7753, Item7754, Item7755, Item7756, Item7757, Item7758, Item7759,
        Item7760, Item7761, Item7762, Item7763, Item7764, Item7765, Item7766, Item7767, Item7768, Item7769,
        Item7770, Item7771, Item7772, Item7773, Item7774, Item7775, Item7776, Item7777, Item7778, Item7779,
        Item7780, Item7781, Item7782, Item7783, Item7784, Item7785, Item7786, Item7787, Item7788, Item7789,
        Item7790, Item7791, Item7792, Item7793, Item7794, Item7795, Item7796, Item7797, Item7798, Item7799,
        Item7800, Item7801, Item7802, Item7803, Item7804, Item7805, Item7806, Item7807, Item7808, Item7809,
        Item7810, Item7811, Item7812, Item7813, Item7814, Item7815, Item7816, Item7817, Item7818, Item7819,
        Item7820, Item7821, Item7822, Item7823, Item7824, Item7825, Item7826, Item7827, Item7828, Item7829,
        Item7830, Item7831, Item7832, Item7833, Item7834, Item7835, Item7836, Item7837, Item7838, Item7839,
        Item7840, Item7841, Item7842, Item7843, Item7844, Item7845, Item7846, Item7847, Item7848, Item7849,
        Item7850, Item7851, Item7852, Item7853, Item7854, Item7855, Item7856, Item7857, Item7858, Item7859,
        Item7860, Item7861, Item7862, Item7863, Item7864, Item7865, Item7866, Item7867, Item7868, Item7869,
        Item7870, Item7871, Item7872, Item7873, Item7874, Item7875, Item7876, Item7877, Item7878, Item7879,
        Item7880, Item7881, Item7882, Item7883, Item7884, Item7885, Item7886, Item7887, Item7888, Item7889,
        Item7890, Item7891, Item7892, Item7893, Item7894, Item7895, Item7896, Item7897, Item7898, Item7899,
        Item7900, Item7901, Item7902, Item7903, Item7904, Item7905, Item7906, Item7907, Item7908, Item7909,
        Item7910, Item7911, Item7912, Item7913, Item7914, Item7915, Item7916, Item7917, Item7918, Item7919,
        Item7920, Item7921, Item7922, Item7923, Item7924, Item7925, Item7926, Item7927, Item7928, Item7929,
        Item7930, Item7931, Item7932, Item7933, Item7934, Item7935, Item7936, Item7937, Item7938, Item7939,
        Item7940, Item7941, Item7942, Item7943, Item7944, Item7945, Item7946, Item7947, Item7948, Item7949,
        Item7950, Item7951, Item7952, Item7953, Item7954, Item7955, Item7956, Item7957, Item7958, Item7959,
        Item7960, Item7961, Item7962, Item7963, Item7964, Item7965, Item7966, Item7967, Item7968, Item7969,
        Item7970, Item7971, Item7972, Item7973, Item7974, Item7975, Item7976, Item7977, Item7978, Item7979,
        Item7980, Item7981, Item7982, Item7983, Item7984, Item7985, Item7986, Item7987, Item7988, Item7989,
        /// <summary>
        /// Item7999 is 5999, the last of 6000 members.
        /// </summary>
        Item7990, Item7991, Item7992, Item7993, Item7994, Item7995, Item7996, Item7997, Item7998, Item7999
    }

    /// <summary>
    /// Código do país (BACEN), sem zeros à esquerda. O leiaute dá só o padrão [0-9]{1,4}; a lista traz o Brasil, os países da América do Sul e os principais parceiros comerciais
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum Tpais
    {
        /// <summary>
        /// Written without leading zeros; Item639 is the default.
        /// </summary>
        [XmlEnum("639")]
        Item639,
        [XmlEnum("973")]
        Item973,
        [XmlEnum("1058")]
        Item1058,
        [XmlEnum("1490")]
        Item1490,
        [XmlEnum("1589")]
        Item1589,
        [XmlEnum("1600")]
        Item1600,
        [XmlEnum("1694")]
        Item1694,
        /// <summary>
        /// The order is not numeric; it matters only for the default.
        /// </summary>
        [XmlEnum("230")]
        Item230,
        [XmlEnum("2453")]
        Item2453,
        [XmlEnum("2496")]
        Item2496,
        [XmlEnum("2755")]
        Item2755,
        [XmlEnum("3867")]
        Item3867,
        [XmlEnum("3999")]
        Item3999,
        [XmlEnum("4936")]
        Item4936,
        [XmlEnum("5860")]
        Item5860,
        [XmlEnum("5894")]
        Item5894,
        [XmlEnum("6076")]
        Item6076,
        [XmlEnum("6289")]
        Item6289,
        [XmlEnum("8451")]
        Item8451,
        [XmlEnum("8508")]
        Item8508
    }

    /// <summary>
    /// Código de produto da ANP. O leiaute dá só o padrão [0-9]{9}; a lista traz os códigos da tabela da ANP de GLP, gasolinas, etanol e diesel
    /// </summary>
    [XmlType(Namespace = "http://www.portalfiscal.inf.br/nfe")]
    public enum TcProdANP
    {
        /// <summary>
        /// Item210203001 is the default.
        /// </summary>
        [XmlEnum("210203001")]
        Item210203001,
        [XmlEnum("320101001")]
        Item320101001,
        [XmlEnum("320102001")]
        Item320102001,
        [XmlEnum("320102002")]
        Item320102002,
        [XmlEnum("320103001")]
        Item320103001,
        [XmlEnum("420105001")]
        Item420105001,
        [XmlEnum("420301002")]
        Item420301002,
        [XmlEnum("810101001")]
        Item810101001,
        [XmlEnum("810102001")]
        Item810102001,
        [XmlEnum("820101012")]
        Item820101012,
        /// <summary>
        /// The last member of the list.
        /// </summary>
        [XmlEnum("820101034")]
        Item820101034
    }
    #endregion
}
