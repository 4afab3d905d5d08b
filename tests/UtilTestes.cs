/*
 * Calls the utility classes directly and compares their output for fixed inputs: service address
 * lookups, key and text helpers, an XML serialization round trip, file saving, removal of the
 * desoneration reason, gzip decoding and signing. Only the signing test needs
 * Ambiente.Certificado, and its result is verified with the framework's SignedXml.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Util;
using Xunit;

namespace EvraLix.NF_e.Tests
{
    public class UtilTestes
    {
        [Fact]
        public void WebServiceURL_DaOEnderecoPorUFEAmbienteEVazioSemServico()
        {
            NFe rs = new NFe { Ide_CodUFEmitente = 43, Ide_Ambiente = 1 };
            // Environment 1 and environment 2 give different hosts for the same status service.
            Assert.Equal("https://nfe.sefaz.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", WebServiceURL.DefineURConsultaStatus(rs));
            rs.Ide_Ambiente = 2;
            Assert.Equal("https://homologacao.nfe.sefaz.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx", WebServiceURL.DefineURConsultaStatus(rs));
            // The contingency address depends on the UF: UF 43 and UF 13 point to different
            // services.
            Assert.Equal("https://hom.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx", WebServiceURL.DefineURLAutorizacaoContingencia(rs));
            Assert.Equal("https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx",
                WebServiceURL.DefineURLAutorizacaoContingencia(new NFe { Ide_CodUFEmitente = 13, Ide_Ambiente = 2 }));
            Assert.Equal("https://homologacao.nfe.sefaz.rs.gov.br/ws/nfeDownloadNF/nfeDownloadNF.asmx", WebServiceURL.DefineURLDownload(new NFeDownload { CodUF = 43, Ambiente = 2 }));
            Assert.Equal("https://nfe.sefaz.rs.gov.br/ws/NfeInutilizacao/NfeInutilizacao2.asmx", WebServiceURL.DefineURLInutilizacao(new InutilizacaoNumeracaoNFe { CodUf = 43, Ambiente = 1 }));
            // An empty string, not an exception, means no service exists for that UF, as here for
            // UF 15 and UF 99.
            Assert.Equal("", WebServiceURL.DefineURLConsultaCadastro(new CadastroContribuinte { CodUF = 15 }));
            Assert.Equal("", WebServiceURL.DefineURLAutorizacao(new NFe { Ide_CodUFEmitente = 99, Ide_Ambiente = 2 }));
            // Quem tem endereço de retorno da autorização tem o da autorização, nos dois ambientes.
            foreach (Tipo_Cod_Estados_IBGE uf in Enum.GetValues(typeof(Tipo_Cod_Estados_IBGE)))
                foreach (NFe nota in new[] { new NFe { Ide_CodUFEmitente = (int)uf, Ide_Ambiente = 1 }, new NFe { Ide_CodUFEmitente = (int)uf, Ide_Ambiente = 2 } })
                    Assert.Equal(WebServiceURL.DefineURLAutorizacaoRetorno(nota) == "", WebServiceURL.DefineURLAutorizacao(nota) == "");
        }

        [Fact]
        public void NotaFiscalHelper_ChaveFormaPagamentoESiteDeConsulta()
        {
            int dv;
            // A 43-digit key comes back with check digit 3 appended as its 44th character.
            Assert.Equal("43261212345678000195550010000001231000000013", NotaFiscalHelper.GerarChaveCompleta("4326121234567800019555001000000123100000001", out dv));
            Assert.Equal(3, dv);
            // A 42-digit key is refused: it returns an empty string and sets the digit to 0.
            Assert.Equal("", NotaFiscalHelper.GerarChaveCompleta("432612123456780001955500100000012310000000", out dv));
            Assert.Equal(0, dv);

            Assert.Equal("Cartão", NotaFiscalHelper.RetornaDescricaoFormaPagamento(3));
            Assert.Equal("Outros", NotaFiscalHelper.RetornaDescricaoFormaPagamento(99));
            // Code 6 has no description and gives an empty string.
            Assert.Equal("", NotaFiscalHelper.RetornaDescricaoFormaPagamento(6));

            NotaFiscalHelper helper = new NotaFiscalHelper();
            // RS with Ide_Ambiente left at its default gets the production site. MT with
            // environment 2 gets the homologation site, and SP gets none.
            Assert.Equal("https://www.sefaz.rs.gov.br/NFCE/NFCE-COM.aspx", helper.RetornarSiteConsultaNFCe(new NFe { Emit_SiglaUF = "RS" }));
            Assert.Equal("http://homologacao.sefaz.mt.gov.br/nfce/consultanfce", helper.RetornarSiteConsultaNFCe(new NFe { Emit_SiglaUF = "MT", Ide_Ambiente = 2 }));
            Assert.Equal("", helper.RetornarSiteConsultaNFCe(new NFe { Emit_SiglaUF = "SP", Ide_Ambiente = 1 }));
        }

        [Fact]
        public void Texto_MascarasEAcentos()
        {
            Assert.Equal("12.345.678/0001-95", Texto.FormatarCNPJ("12345678000195"));
            // The mask is applied only to a 14-digit value; shorter input comes back unchanged.
            Assert.Equal("1234", Texto.FormatarCNPJ("1234"));
            Assert.Equal("123.456.789-01", Texto.FormatarCPF("12345678901"));
            Assert.Equal("90.020-007", Texto.FormatarCEP("90020007"));
            Assert.Equal("12345678", Texto.RemoverCaracteresNaoNumericos("12.345-678"));
            // Accented letters lose their accents, braces are removed, and spaces stay.
            Assert.Equal("Acao de Correcao no Orcamento x", Texto.RemoverCaracteresEspeciais("Ação de Correção no Orçamento {x}"));
        }

        [Fact]
        public void Serializacao_NFeComItensPagamentosEDuplicatasVoltaInteira()
        {
            // XmlSalvarAquivo is set to false so the round trip shows a non-default bool survives.
            NFe nfe = new NFe { Ide_ChaveAcessoNFe = "43261212345678000195550010000001231000000013", Icms_ValorNF = 150.75m, XmlSalvarAquivo = false };
            NFeItem item = new NFeItem { Prod_Codigo = "P1", Prod_CFOP = 5102, Prod_QuantidadeComercial = 2.5m };
            item.Medicamentos.Add(new NFeMedicamento { Med_NumLote = "L1", Med_DataValidade = new DateTime(2027, 1, 31) });
            nfe.ListaItens.Add(item);
            nfe.ListaFormasPagamento.Add(new NFeFormaPagamento { FormaPagamento = 3, Valor = 150.75m, Card_Band = 2 });
            nfe.ListaDuplicatas.Add(new NFeDuplicata { Dup_NumeroDuplicata = "001", Dup_DataVencimento = "2027-01-10", Dup_ValorDuplicata = 75m });
            nfe.ListaReferenciada.Add(new NFeReferenciada { TReferenciada = NFeReferenciada.TipoReferenciada.NFP, Ref_NFP_Modelo = "04" });

            // The note is written to XML and read back into a new object, with nested lists
            // included.
            NFe lida = Serializacao.XMLParaClasse<NFe>(Serializacao.ClasseParaXML(nfe));

            Assert.Equal(nfe.Ide_ChaveAcessoNFe, lida.Ide_ChaveAcessoNFe);
            Assert.Equal(150.75m, lida.Icms_ValorNF);
            Assert.False(lida.XmlSalvarAquivo);
            Assert.Equal(5102, lida.ListaItens[0].Prod_CFOP);
            Assert.Equal(2.5m, lida.ListaItens[0].Prod_QuantidadeComercial);
            // A DateTime two list levels deep survives the round trip.
            Assert.Equal(new DateTime(2027, 1, 31), lida.ListaItens[0].Medicamentos[0].Med_DataValidade);
            Assert.Equal(2, lida.ListaFormasPagamento[0].Card_Band);
            Assert.Equal("2027-01-10", lida.ListaDuplicatas[0].Dup_DataVencimento);
            Assert.Equal(NFeReferenciada.TipoReferenciada.NFP, lida.ListaReferenciada[0].TReferenciada);
        }

        [Fact]
        public void XmlHelper_SalvaRemoveMotivoEDescompacta()
        {
            // The GUID makes a folder that cannot exist beforehand, so the file check below also
            // shows SalvarXML creates the folder.
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Lotes");
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<det><ICMS20><vBC>1</vBC><motDesICMS>9</motDesICMS></ICMS20><ICMS40><vICMSDeson>2</vICMSDeson><motDesICMS>9</motDesICMS></ICMS40></det>");
            XmlHelper helper = new XmlHelper();

            // The can_ret_ prefix gives a file named key plus "-can-ret.xml". The return value is
            // the document's InnerXml.
            string xml = helper.SalvarXML(doc, "CHAVE", pasta, Tipo_Prefixo_Arquivo_NFE.can_ret_);
            Assert.Equal(doc.InnerXml, xml);
            Assert.True(File.Exists(Path.Combine(pasta, "CHAVE-can-ret.xml")));

            // motDesICMS is dropped from ICMS20, which has no vICMSDeson, and kept in ICMS40,
            // which has one. This matches what the ICMS test expects from EnvioNFe.
            helper.RemoverMotDesoneracao(doc);
            Assert.Null(doc.GetElementsByTagName("ICMS20")[0]["motDesICMS"]);
            Assert.NotNull(doc.GetElementsByTagName("ICMS40")[0]["motDesICMS"]);

            MemoryStream compactado = new MemoryStream();
            // Disposing the GZipStream writes the gzip trailer before ToArray reads the buffer;
            // ToArray still works on the closed MemoryStream.
            using (GZipStream gzip = new GZipStream(compactado, CompressionMode.Compress))
                gzip.Write(Encoding.UTF8.GetBytes("<nfeProc/>"), 0, 10);
            XmlDocument no = new XmlDocument();
            // The compressed bytes go in as Base64 text of an element, the form DecompressGzip
            // reads.
            no.LoadXml("<docZip>" + Convert.ToBase64String(compactado.ToArray()) + "</docZip>");
            Assert.Equal("<nfeProc/>", Encoding.UTF8.GetString(helper.DecompressGzip(no.DocumentElement)));
        }

        [Fact]
        public void AssinarXML_AssinaturaConfereEFalhaAposAlteracao()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<NFe xmlns=\"http://www.portalfiscal.inf.br/nfe\"><infNFe Id=\"NFe43261212345678000195550010000001231000000013\"><vNF>10.00</vNF></infNFe></NFe>");

            // The returned Signature element is not yet in the document; appending it lets Confere
            // find it.
            XmlElement assinatura = AssinarXML.AssinarXmlNfe(doc, "infNFe", Ambiente.Certificado);
            doc.DocumentElement.AppendChild(assinatura);

            Assert.Equal("http://www.w3.org/2000/09/xmldsig#rsa-sha1", assinatura.GetElementsByTagName("SignatureMethod")[0].Attributes["Algorithm"].Value);
            // The reference points to the signed element through "#" followed by its Id attribute.
            Assert.Equal("#NFe43261212345678000195550010000001231000000013", assinatura.GetElementsByTagName("Reference")[0].Attributes["URI"].Value);
            Assert.True(Confere(doc));

            // Changing signed content after signing must make verification fail.
            doc.GetElementsByTagName("vNF")[0].InnerText = "99.00";
            Assert.False(Confere(doc));
        }

        /// <summary>
        /// CheckSignature with no argument uses the key found in the signature's own KeyInfo. A
        /// true result therefore means the signature carries its key and matches the current
        /// content.
        /// </summary>
        private static bool Confere(XmlDocument doc)
        {
            SignedXml signedXml = new SignedXml(doc);
            signedXml.LoadXml((XmlElement)doc.GetElementsByTagName("Signature")[0]);
            return signedXml.CheckSignature();
        }
    }
}
