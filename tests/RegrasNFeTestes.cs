/*
 * Sends sample notes through EnvioNFe and reads back the signed XML kept in XmlEnvio to check
 * which XML element each tax code or filled field produces. Item builds an item whose only varying
 * inputs are its tax codes. Enviar puts those items into a sample note, asserts the send was
 * accepted and parses the XML. Grupos pairs each det element with its specific tax group, so array
 * position i always means item i. The tests then compare element names, codes and formatted values
 * against the inputs.
 */
using System;
using System.Linq;
using System.Xml;
using EvraLix.NF_e.Entidade;
using Xunit;

namespace EvraLix.NF_e.Tests
{
    /// <summary>
    /// Regras da montagem do XML da NF-e (EnvioNFe), lidas do XML assinado que foi enviado ao SEFAZ stand-in.
    /// </summary>
    public class RegrasNFeTestes
    {
        /// <summary>
        /// Every lookup below passes this namespace URI together with the local name.
        /// </summary>
        private const string NS = "http://www.portalfiscal.inf.br/nfe";

        /// <summary>
        /// xUnit builds a new instance for each test, so IniciarSite runs before every test in this
        /// class.
        /// </summary>
        public RegrasNFeTestes()
        {
            Ambiente.IniciarSite();
        }

        /// <summary>
        /// Every item has quantity 1, unit value 10, origin 2 and desoneration reason 9, so the
        /// tests can read those values back. An IPI code of -1 produces no IPI element at all: in
        /// the IPI test, four items yield three IPI elements.
        /// </summary>
        private static NFeItem Item(int icmsCst, int ipiCst = -1, int pisCst = 1, int cofinsCst = 1)
        {
            return new NFeItem
            {
                Prod_Codigo = "X" + icmsCst, Prod_Descricao = "ITEM DE TESTE", Prod_NCM = "85285200", Prod_CFOP = 5102, Prod_UnidadeComercial = "UN", Prod_UnidadeTributavel = "UN",
                Prod_QuantidadeComercial = 1, Prod_ValorUnitario = 10, Prod_ValorTotalProdutos = 10, Prod_QuantidadeTributavel = 1, Prod_ValorUnitarioTrib = 10, Prod_IndicadorTotal = 1,
                Prod_IcmsCst = icmsCst, Prod_IcmsOrig = 2, Prod_IcmsModBaseCalculo = 3, Prod_IcmsModBCST = 4, Prod_IcmsMotDes = 9,
                Prod_IpiCST = ipiCst, Prod_PisCst = pisCst, Prod_CofinsCst = cofinsCst
            };
        }

        /// <summary>
        /// Envia a nota de exemplo com os itens dados e devolve o documento assinado que foi enviado.
        /// </summary>
        private static XmlDocument Enviar(NFe nfe, params NFeItem[] itens)
        {
            // With no items given, the sample note keeps its own items, which the reference and
            // optional-group tests rely on.
            if (itens.Length > 0)
            {
                nfe.ListaItens.Clear();
                foreach (NFeItem item in itens)
                    nfe.ListaItens.Add(item);
            }
            new EnvioNFe().TransmitirNFe(nfe, Ambiente.Certificado);
            // Checking the reply before parsing makes a rejected send fail here with its message,
            // not later on a missing element.
            Assert.Equal("103 - Lote recebido com sucesso", nfe.Motivo);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(nfe.XmlEnvio);
            return doc;
        }

        /// <summary>
        /// Returns one entry per det, in document order, holding the first child of that det's
        /// grupo element (for example ICMS00 under ICMS, or PISAliq under PIS).
        /// </summary>
        private static XmlElement[] Grupos(XmlDocument doc, string grupo)
        {
            // If a det has no grupo element, the list indexer gives null, so that entry is null
            // and positions stay aligned with the items.
            return doc.GetElementsByTagName("det", NS).Cast<XmlElement>().Select(d => d.GetElementsByTagName(grupo, NS)[0]).Select(g => g == null ? null : (XmlElement)g.FirstChild).ToArray();
        }

        [Fact]
        public void ICMS_CadaCSTNoSeuGrupo()
        {
            NFeItem desonerado = Item(20);
            // With a desoneration value of 5, the ICMS20 group should carry vICMSDeson 5.00 and
            // reason 9.
            desonerado.Prod_IcmsValorDes = 5;
            // Twelve items; the last, code 99, is expected to produce no specific ICMS group.
            XmlDocument doc = Enviar(NFeTestes.NotaExemplo(), Item(0), Item(10), desonerado, Item(30), Item(4), Item(41), Item(50), Item(51), Item(60), Item(70), Item(90), Item(99));

            XmlElement[] icms = Grupos(doc, "ICMS");
            // Three items share ICMS40 and differ only in their CST text, which is checked on the
            // next line.
            Assert.Equal(new[] { "ICMS00", "ICMS10", "ICMS20", "ICMS30", "ICMS40", "ICMS40", "ICMS40", "ICMS51", "ICMS60", "ICMS70", "ICMS90" }, icms.Take(11).Select(e => e.Name));
            Assert.Equal(new[] { "00", "10", "20", "30", "40", "41", "50", "51", "60", "70", "90" }, icms.Take(11).Select(e => e["CST"].InnerText));
            // A null here means Grupos found no ICMS child for code 99.
            Assert.Null(icms[11]);
            Assert.Equal("5.00", icms[2]["vICMSDeson"].InnerText);
            Assert.Equal("9", icms[2]["motDesICMS"].InnerText);
            // Item sets reason 9 on every item, but this ICMS40 item has no desoneration value, so
            // no motDesICMS is expected.
            Assert.Null(icms[4]["motDesICMS"]);
            Assert.Equal("2", icms[0]["orig"].InnerText);
        }

        [Fact]
        public void ICMS_CadaCSOSNNoSeuGrupoComAOrigem()
        {
            // Simples Nacional codes go through the same ICMS field as the CST codes in the test
            // above.
            int[] csosn = { 101, 102, 103, 201, 202, 203, 300, 400, 500, 900 };
            XmlDocument doc = Enviar(NFeTestes.NotaExemplo(), csosn.Select(c => Item(c)).ToArray());

            XmlElement[] icms = Grupos(doc, "ICMS");
            // CSOSN 102, 103, 300 and 400 all fall into ICMSSN102, and 202 and 203 into ICMSSN202.
            // The CSOSN text still keeps each original code.
            Assert.Equal(new[] { "ICMSSN101", "ICMSSN102", "ICMSSN102", "ICMSSN201", "ICMSSN202", "ICMSSN202", "ICMSSN102", "ICMSSN102", "ICMSSN500", "ICMSSN900" }, icms.Select(e => e.Name));
            Assert.Equal(csosn.Select(c => c.ToString()), icms.Select(e => e["CSOSN"].InnerText));
            Assert.All(icms, e => Assert.Equal("2", e["orig"].InnerText));
        }

        [Fact]
        public void IPI_TributadoNaoTributadoEAusente()
        {
            NFeItem tributado = Item(0, 50);
            // Base 10 at a 5 percent rate gives 0.50, written with two decimals.
            tributado.Prod_IpiValorBC = 10; tributado.Prod_IpiAliquota = 5; tributado.Prod_IpiValor = 0.5m;
            XmlDocument doc = Enviar(NFeTestes.NotaExemplo(), tributado, Item(0, 53), Item(0, 1), Item(0, -1));

            XmlElement trib = (XmlElement)doc.GetElementsByTagName("IPI", NS)[0];
            Assert.Equal("999", trib["cEnq"].InnerText);
            // IPITrib children come in the order CST, base, rate, value.
            Assert.Equal(new[] { "50", "10.00", "5.00", "0.50" }, trib["IPITrib"].ChildNodes.Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal("53", ((XmlElement)doc.GetElementsByTagName("IPINT", NS)[0])["CST"].InnerText);
            // CST 1 is written zero-padded as "01".
            Assert.Equal("01", ((XmlElement)doc.GetElementsByTagName("IPINT", NS)[1])["CST"].InnerText);
            // Four items but three IPI elements, because code -1 leaves the group out.
            Assert.Equal(3, doc.GetElementsByTagName("IPI", NS).Count);
        }

        [Fact]
        public void PISECOFINS_GrupoPeloCST()
        {
            NFeItem qtde = Item(0, -1, 3, 3);
            // Quantity 2 at 0.5 per unit gives PIS 1.00. For COFINS, 2 at 0.7 gives 1.40. A
            // PISOutr base of 9 is also set on this item.
            qtde.Prod_PisQ_QuantBCProd = 2; qtde.Prod_PisQ_ValorAliquota = 0.5m; qtde.Prod_Pis_Valor = 1;
            qtde.Prod_CofinsQ_QuantBCProd = 2; qtde.Prod_CofinsQ_ValorAliProd = 0.7m; qtde.Prod_PisOut_ValorBC = 9; qtde.Prod_Cofins_Valor = 1.4m;
            XmlDocument doc = Enviar(NFeTestes.NotaExemplo(), Item(0, -1, 1, 2), qtde, Item(0, -1, 7, 7), Item(0, -1, 99, 99), Item(0, -1, 1, 57));

            // PIS CST 1 maps to PISAliq, 3 to PISQtde, 7 to PISNT and 99 to PISOutr.
            Assert.Equal(new[] { "PISAliq", "PISQtde", "PISNT", "PISOutr", "PISAliq" }, Grupos(doc, "PIS").Select(e => e.Name));
            Assert.Equal(new[] { "01", "03", "07", "99", "01" }, Grupos(doc, "PIS").Select(e => e["CST"].InnerText));
            // Skip(1) drops CST. The exact three-value match shows the PISOutr base of 9 is not
            // written into PISQtde.
            Assert.Equal(new[] { "2.00", "0.50", "1.00" }, Grupos(doc, "PIS")[1].ChildNodes.Cast<XmlNode>().Skip(1).Select(n => n.InnerText));
            XmlElement[] cofins = Grupos(doc, "COFINS");
            // COFINS CST 3 is expected in COFINSOutr, unlike PIS CST 3. Only four are taken
            // because the fifth entry is null.
            Assert.Equal(new[] { "COFINSAliq", "COFINSOutr", "COFINSNT", "COFINSOutr" }, cofins.Take(4).Select(e => e.Name));
            Assert.Equal("02", cofins[0]["CST"].InnerText);
            // Names are checked together with values, so both the order and the two- or
            // three-decimal formatting are fixed.
            Assert.Equal(new[] { "qBCProd:2.00", "vAliqProd:0.70", "vCOFINS:1.40" }, cofins[1].ChildNodes.Cast<XmlNode>().Skip(1).Select(n => n.Name + ":" + n.InnerText));
            // COFINS code 57 yields no specific COFINS group.
            Assert.Null(cofins[4]);
        }

        [Fact]
        public void Referencias_CadaTipoNoSeuElemento()
        {
            NFe nfe = NFeTestes.NotaExemplo();
            // One reference of each type is added, and the expected order below is the order
            // added.
            nfe.ListaReferenciada.Add(new NFeReferenciada { TReferenciada = NFeReferenciada.TipoReferenciada.NFe, Ref_NFe_ChaveAcesso = "43261212345678000195550010000001231000000013" });
            nfe.ListaReferenciada.Add(new NFeReferenciada { TReferenciada = NFeReferenciada.TipoReferenciada.NF, Ref_NF_CodUF = 43, Ref_NF_AnoMes = "2611", Ref_NF_CNPJ = "12345678000195", Ref_NF_Serie = "1", Ref_NF_NumeroNF = "15" });
            nfe.ListaReferenciada.Add(new NFeReferenciada { TReferenciada = NFeReferenciada.TipoReferenciada.NFP, Ref_NFP_CodUF = 43, Ref_NFP_AnoMes = "2611", Ref_NFP_CNPJ = "", Ref_NFP_CPF = "12345678909", Ref_NFP_IE = "ISENTO", Ref_NFP_Modelo = "04", Ref_NFP_Serie = "0", Ref_NFP_NumeroNF = "7" });
            nfe.ListaReferenciada.Add(new NFeReferenciada { TReferenciada = NFeReferenciada.TipoReferenciada.ECF, Ref_ECF_Modelo = "2D", Ref_ECF_NumeroECF = "1", Ref_ECF_NumeroCOO = "123" });
            nfe.ListaReferenciada.Add(new NFeReferenciada { TReferenciada = NFeReferenciada.TipoReferenciada.CTe, Ref_CTe_ChaveAcesso = "43261212345678000195570010000000011000000010" });
            XmlDocument doc = Enviar(nfe);

            // Each NFref holds a single child whose name depends on TReferenciada.
            XmlElement[] refs = doc.GetElementsByTagName("NFref", NS).Cast<XmlElement>().Select(r => (XmlElement)r.FirstChild).ToArray();
            Assert.Equal(new[] { "refNFe", "refNF", "refNFP", "refECF", "refCTe" }, refs.Select(r => r.Name));
            // The NF reference gets model "01" although no model field was set on it.
            Assert.Equal("01", refs[1]["mod"].InnerText);
            // With an empty CNPJ, the producer reference is expected to carry the CPF.
            Assert.Equal("12345678909", refs[2]["CPF"].InnerText);
            Assert.Equal("04", refs[2]["mod"].InnerText);
            Assert.Equal("2D", refs[3]["mod"].InnerText);
        }

        [Fact]
        public void GruposOpcionais_PresentesQuandoPreenchidosEAusentesSemDados()
        {
            NFe completa = NFeTestes.NotaExemplo();
            // Filling these pickup, delivery and export fields should make their groups appear.
            completa.Ret_CNPJ = "11222333000181"; completa.Ret_Logradouro = "RUA A"; completa.Ret_Numero = "1"; completa.Ret_Bairro = "B"; completa.Ret_CodMunicipio = 4314902; completa.Ret_NomeMunicipio = "PORTO ALEGRE"; completa.Ret_SiglaUF = "RS";
            completa.Ent_CNPJ = "98765432000198"; completa.Ent_Logradouro = "RUA C"; completa.Ent_Numero = "2"; completa.Ent_Bairro = "D"; completa.Ent_CodMunicipio = 4305108; completa.Ent_NomeMunicipio = "CAXIAS DO SUL"; completa.Ent_SiglaUF = "RS";
            completa.Exp_UFSaidaPais = "RS"; completa.Exp_LocalExporta = "PORTO DE RIO GRANDE";
            NFeItem combustivel = completa.ListaItens[0];
            // Fuel data is added to the sample note's first item, so it lands under that item's
            // det.
            combustivel.Combustiveis.Add(new NFeCombustivel { Comb_CodigoANP = 320102001, Comb_SigraUFConsumo = "SP" });
            XmlDocument doc = Enviar(completa);

            Assert.Equal("11222333000181", ((XmlElement)doc.GetElementsByTagName("retirada", NS)[0])["CNPJ"].InnerText);
            Assert.Equal("98765432000198", ((XmlElement)doc.GetElementsByTagName("entrega", NS)[0])["CNPJ"].InnerText);
            Assert.Equal("RS", ((XmlElement)doc.GetElementsByTagName("exporta", NS)[0])["UFSaidaPais"].InnerText);
            Assert.Equal("SP", ((XmlElement)doc.GetElementsByTagName("comb", NS)[0])["UFCons"].InnerText);
            XmlElement cobr = (XmlElement)doc.GetElementsByTagName("cobr", NS)[0];
            // The net invoice value 1360.00 and the two due dates come from the sample note, not
            // from this test.
            Assert.Equal("1360.00", cobr["fat"]["vLiq"].InnerText);
            Assert.Equal(new[] { "2027-01-12", "2027-02-12" }, cobr.GetElementsByTagName("dVenc", NS).Cast<XmlNode>().Select(n => n.InnerText));
            XmlElement transp = (XmlElement)doc.GetElementsByTagName("transp", NS)[0];
            Assert.Equal("11222333000181", transp["transporta"]["CNPJ"].InnerText);
            // Gross weight is written with three decimals, unlike money values.
            Assert.Equal("14.200", transp["vol"]["pesoB"].InnerText);

            NFe simples = NFeTestes.NotaExemplo();
            // Clearing the carrier CNPJ, the net invoice value and the duplicates should remove
            // their groups.
            simples.Trans_CNPJ = ""; simples.Fat_ValorLiquido = 0; simples.ListaDuplicatas.Clear();
            doc = Enviar(simples);
            // None of these eight groups may appear for a note without their data.
            foreach (string grupo in new[] { "retirada", "entrega", "exporta", "transporta", "vol", "fat", "dup", "comb" })
                Assert.Equal(0, doc.GetElementsByTagName(grupo, NS).Count);
            // transp itself stays, with freight mode 0.
            Assert.Equal("0", ((XmlElement)doc.GetElementsByTagName("transp", NS)[0])["modFrete"].InnerText);
        }
    }
}
