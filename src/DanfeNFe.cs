using System;
using System.Collections.Generic;
using System.Linq;
using EvraLix.NF_e.Danfe.ModelView;
using EvraLix.NF_e.Entidade;
using Microsoft.Reporting.WebForms;
using EvraLix.NF_e.Util;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing;
using System.Text.RegularExpressions;
using EvraLix.NF_e.Danfe;
using iTextSharp.text.pdf;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Builds the full goods invoice PDF, with a main report and two subreports for instalments and
    /// products, and saves it under the access key.
    /// </summary>
    public class DanfeNFe
        //impressão da DANFE em PDF
    {
        private NFe _nFe;

        /// <summary>
        /// Paramêtros da NF-e a serem gerados para o arquivo XML
        /// </summary>
        public NFe Nfe
        {
            get { return _nFe; }
            set { _nFe = value; }
        }

        private int _decimal2casas = 2;
          
        public DanfeNFe(NFe nfe)
        {
            Nfe = nfe;
        }

        public void GerarDanfe()
        {
            MemoryStream ms_Danfe = GerarDANFE_ReportViewer();
            // Null when the header row could not be filled; the reason is in Nfe.Motivo.
            if (ms_Danfe != null)
                SalvarDanfePDF(ms_Danfe);
        }

        /// <summary>
        /// Same save rules as the consumer version: the file is replaced if it exists, and
        /// PDF_CaminhoDanfe is overwritten with the file path, whose folder a later call uses.
        /// </summary>
        public void SalvarDanfePDF(MemoryStream msDanfe)
        {
            string caminhoDestino = Nfe.PDF_CaminhoDanfe;
            // After an earlier save PDF_CaminhoDanfe holds that file's path; its folder is used again.
            if (File.Exists(caminhoDestino))
                caminhoDestino = Path.GetDirectoryName(caminhoDestino);
            if (!Directory.Exists(caminhoDestino))
                Directory.CreateDirectory(caminhoDestino);

            string nomeArquivo = string.Format("{0}.pdf", Nfe.Ide_ChaveAcessoNFe);
            caminhoDestino = caminhoDestino + @"\";
            string caminhoArquivo = caminhoDestino + nomeArquivo;

            if (File.Exists(caminhoArquivo))
                File.Delete(caminhoArquivo);

            byte[] bytes = msDanfe.ToArray();
            var fs = new FileStream(caminhoArquivo, FileMode.CreateNew, FileAccess.ReadWrite);
            fs.Write(bytes, 0, bytes.Length);
            fs.Close();

            Nfe.PDF_CaminhoDanfe = caminhoArquivo;
        }

        private MemoryStream GerarDANFE_ReportViewer()
        {
            ReportViewer CrDocumentoPDF = new ReportViewer();                      
           
            Stream stream = new System.IO.MemoryStream(Danfe.Rec_Danfe.Danfe);
            
            //Carrega o relatório do objeto em Stream
            CrDocumentoPDF.LocalReport.LoadReportDefinition(stream);

            Stream stream_Subreport = new System.IO.MemoryStream(Danfe.Rec_Danfe.Danfe_Fatura);
            // The names passed here must equal e.ReportPath in LocalReport_SubreportProcessing,
            // including the spelling "DanfeDadosPoduto".
            CrDocumentoPDF.LocalReport.LoadSubreportDefinition("DanfeFatura", stream_Subreport);
            
            Stream stream_Subreport_produto = new System.IO.MemoryStream(Danfe.Rec_Danfe.Danfe_Dados_Produto);
            CrDocumentoPDF.LocalReport.LoadSubreportDefinition("DanfeDadosPoduto", stream_Subreport_produto);

            /*** Encaminha para o evento LocalReport_SubreportProcessing
             * Necessário para passar os valores de dataset do subreportviwer*/
            CrDocumentoPDF.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

            //Limpa os Dados do ReportViewer
            CrDocumentoPDF.LocalReport.DataSources.Clear();

            IList<MV_Danfe> dt_Danfe = CarregarDadosDANFE();
            if (dt_Danfe[0] == null)
                return null;
            CrDocumentoPDF.LocalReport.DataSources.Add(new ReportDataSource("dts_danfe", dt_Danfe));
                       
            CrDocumentoPDF.LocalReport.Refresh();

            string mimeType, encoding, extension;
            Warning[] warnings = null;
            string[] streams = null;

            CrDocumentoPDF.LocalReport.DisplayName = Nfe.Ide_ChaveAcessoNFe + "_" + DateTime.Now.ToString("dd/MM/yyyy");
            //Renderiza o objeto em PDF
            byte[] renderedDoc = CrDocumentoPDF.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);
            return new System.IO.MemoryStream(renderedDoc);
        }
        
        /// <summary>
        /// Runs once for each subreport instance. Each branch adds the dataset whose name the
        /// matching subreport definition expects.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.ReportPath == "DanfeFatura")
            {
                IList<MV_Danfe_Fatura> dt_DanfeFatura = CarregarDadosFaturas();
                e.DataSources.Add(new ReportDataSource("dts_danfe_fatura", dt_DanfeFatura));
            }          

            if (e.ReportPath == "DanfeDadosPoduto")
            {
                IList<MV_Danfe_Dados_Produto> dt_DanfeDadosProduto = CarregarDadosProdutos();
                e.DataSources.Add(new ReportDataSource("dts_dados_produto", dt_DanfeDadosProduto));
            }
        }

        public IList<MV_Danfe> CarregarDadosDANFE()
        {
            IList<MV_Danfe> dts_danfe = new List<MV_Danfe>();
            MV_Danfe danfeNfe = CarregarDadosNFE();
               dts_danfe.Add(danfeNfe);           
            return dts_danfe;
        }

        /// <summary>
        /// Fills the single header row. If the logo file does not exist, it sets Nfe.Motivo and
        /// returns null, so the list bound to "dts_danfe" then holds one null entry and no PDF is
        /// rendered.
        /// </summary>
        public MV_Danfe CarregarDadosNFE()
        {
            MV_Danfe danfeNfe = new MV_Danfe();

            //Chave de acesso do NF-e (44)
            string chaveAcesso = Nfe.Ide_ChaveAcessoNFe;

            //Código de barras do NF-e (449)
            Barcode128 CODE128 = new Barcode128();
            // The barcode encodes the raw unspaced key. The spaced form is only for display.
            CODE128.Code = chaveAcesso;
            CODE128.CodeType = Barcode.CODE128;
            System.Drawing.Image imgBarcode128 = CODE128.CreateDrawingImage(Color.Black, Color.White);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            imgBarcode128.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
            imgBarcode128.Dispose();
            danfeNfe.CodBarras = ms.ToArray();

            //Logotipo da Empresa 
            if (!File.Exists(Nfe.CaminhoLogoEmpresa))
            {
                Nfe.Motivo = "Arquivo do logotipo da empresa não especificado.";
                return null;
            }

            System.Drawing.Image imgLogoDanfe = System.Drawing.Image.FromFile(Nfe.CaminhoLogoEmpresa);
            System.IO.MemoryStream msLogoDanfe = new System.IO.MemoryStream();
            imgLogoDanfe.Save(msLogoDanfe, System.Drawing.Imaging.ImageFormat.Jpeg);
            imgLogoDanfe.Dispose();
            danfeNfe.LogoDanfe = msLogoDanfe.ToArray();

            //Chave de acesso do NF-e (44)                        
            string chaveAcessoFormatada = Regex.Replace(chaveAcesso, "(?!^).{4}", " $0", RegexOptions.RightToLeft);
            danfeNfe.ChaveDeAcesso = chaveAcessoFormatada;

            //Titulo do canhoto Superior Esquerdo
            string spTitulo = string.Format("RECEBEMOS DE {0} OS PRODUTOS CONSTANTES DA NOTA FISCAL INDICADA AO LADO", Nfe.Emit_NomeRazaoSocial);
                danfeNfe.TituloCanhotoSuperiro = spTitulo;

            //Razão Social do Emitente (cabeçalho da Nfe)
            danfeNfe.RazaoSocEmi = Nfe.Emit_NomeRazaoSocial;

            //Serie da NF
            danfeNfe.Serie = Nfe.Ide_Serie.ToString();
            
            //Numero da NF
            danfeNfe.NumNFe = Nfe.Ide_NumeroNF.ToString();

            //Endereco do emitente (82)
            string spEndereco = Nfe.Emit_Logradouro;

            //Numero do Endereço do emitente (82)
            string spNumero = Nfe.Emit_Numero;

            //Bairro do emitente (82)
            string spBairro = Nfe.Emit_Bairro;

            //Nome do municipio do emitente (82)
            string spNomeMunicipio = Nfe.Emit_NomeMunicipio;

            //UF do emitente (82)
            string spUF = Nfe.Emit_SiglaUF;

            //CEP do Municipio do Emitente (82)                    
            string spCEP = Nfe.Emit_CEP;
            // Left pads to eight digits before formatting, so a CEP that lost its leading zeros is
            // restored. Calling PadLeft on a null CEP throws.
            spCEP = spCEP.PadLeft(8, '0');
            spCEP = Texto.FormatarCEP(spCEP);

            //Endereco do Emitente formatado corretamente
            string stEnderecoEmi = "{0},{1}-{2},{3}({4})-CEP:{5}";
                danfeNfe.Endereco_Numero_Bairro_Cidade_Estado_CepEmi = string.Format(stEnderecoEmi, spEndereco, spNumero, spBairro, spNomeMunicipio, spUF, spCEP);

            //DDD Telefobe do emitente (82)
            string spDddEmi = Nfe.Emit_DDD.ToString();

            //Telefone de emitente (82)
            string spTelefone = Nfe.Emit_Telefone;

            //Telefone formatado corretamente
            danfeNfe.Telefone_FaxEmi = string.Format("{0}-{1}", spDddEmi, spTelefone);

            //Tipo de entrada e saída (184)
            int spIED = -1;
                // Goes through ToString and TryParse, so a value that does not parse as an int
                // leaves 0 rather than the -1 default, because TryParse zeroes its out argument on
                // failure.
                int.TryParse(Nfe.Ide_TipoOperacao.ToString(), out spIED);
            danfeNfe.EntradaSaida = spIED;
     
            //Descrição do NOP/CFOP predominante (397)
            danfeNfe.NOP = Nfe.Ide_NaturezaOperacao;

            //Número do Protocolo de Autorização do NF-e (487)
            danfeNfe.ProtocoloAutorizaUso = Nfe.Protocolo;

            //Inscrição Estadual do Emitente (94)
            danfeNfe.IEEmi = Nfe.Emit_InscricaoEstadual;

            //Inscrição Estadual do Substituto Tributário do Emitente (126)
            danfeNfe.IESubstTri = Nfe.Emit_InscricaoEstadualST;

            //Número de Inscrição no CNPJ da Empresa (44)
            string spCNPJEmi = Nfe.Emit_CNPJ;
            // A CNPJ is padded to 14 digits and a CPF to 11 before formatting.
            spCNPJEmi = spCNPJEmi.PadLeft(14, '0');
            danfeNfe.CNPJEmi = Texto.FormatarCNPJ(spCNPJEmi);

            //Razao Social do Destinatário (58)
            danfeNfe.RazaoSocDest = Nfe.Dest_NomeRazaoSocial;

            // tanto CNPJ como CPFF não estão preenchidos - consumidor
            string spCNPJCPFDest = string.Empty;
            string spCNPJDest = (!string.IsNullOrEmpty(Nfe.Dest_CNPJ)) ? Nfe.Dest_CNPJ : string.Empty;
            string spCPFDest = (!string.IsNullOrEmpty(Nfe.Dest_CPF)) ? Nfe.Dest_CPF : string.Empty;
            if (spCNPJDest != string.Empty)
            {
                spCNPJDest = spCNPJDest.PadLeft(14, '0');
                spCNPJCPFDest = Texto.FormatarCNPJ(spCNPJDest);
            }

            // When both CNPJ and CPF are filled, the CPF is checked second and wins.
            if (spCPFDest != string.Empty)
            {
                spCPFDest = spCPFDest.PadLeft(11, '0');
                spCNPJCPFDest = Texto.FormatarCPF(spCPFDest);
            }

            danfeNfe.CNPJCPFDest = spCNPJCPFDest;

            //Data de emissão da NF (69)
            DateTime spDtEmi = DateTime.Now;
                // Round trip through a string. On a parse failure spDtEmi becomes
                // DateTime.MinValue, not the Now it started with.
                DateTime.TryParse(Nfe.Ide_DataHoraEmissao.ToString(), out spDtEmi);
            danfeNfe.DataEmissao = spDtEmi;

            //Hora de Entrada/Saída (103)
            string spHoraEntSaida = Nfe.Ide_DataHoraSaidaEntrada.ToString("HH:mm:ss");
            danfeNfe.HoraEntSai = spHoraEntSaida;

            //Data de Entrada/Saida (103)
            string spDataEntrSaida = Nfe.Ide_DataHoraSaidaEntrada.ToString("dd/MM/yyyy");
            danfeNfe.DataEntSai = spDataEntrSaida;

            //Endereco do Destinatario (74)
            string spLogradouro = Nfe.Dest_Logradouro;

            //Numero endereco do destinatario (74)
            string spNumEndreco = Nfe.Dest_Numero;

            danfeNfe.EnderecoDest = string.Format("{0}-{1}", spLogradouro, spNumEndreco);

            //Bairro do destinatario (79)
            danfeNfe.BairroDest = Nfe.Dest_Bairro;

            //CEP do Destinatario (81)
            string spCepDest = Nfe.Dest_CEP;
            spCepDest = spCepDest.PadLeft(8, '0');
            danfeNfe.CepDest = Texto.FormatarCEP(spCepDest);

            //Inscrição estadual do destinatario (107)
            danfeNfe.IEDest = Nfe.Dest_InscricaoEstadual;

            //UF da Inscrição do destinatario (113)
            danfeNfe.UFDest = Nfe.Dest_SiglaUF;

            // DDD fone .. (95)
            string spDDDFone = Nfe.Dest_DDD.ToString();

            // fone .. (95)
            string spFone = Nfe.Dest_Telefone;

            // formatacao em fone/fax
            danfeNfe.FoneFaxDest = string.Format("{0}-{1}", spDDDFone, spFone);

            //Municipio do Destinatario (84)
            danfeNfe.MunDest = Nfe.Dest_NomeMunicipio;
                       
            //Base de Calculo do ICMS (243)
            danfeNfe.BsCalICMS = Nfe.Icms_ValorTotalBaseCalculo;

            //Valor total do ICMS(251)
            danfeNfe.ValorICMS = Nfe.Icms_ValorTotal;

            ////Base de Calculo do ICMS Substi. Tributaria (259)
            danfeNfe.BsCalICMSst = Nfe.Icms_ValorBCST;

            //Valor ICMS so Substituiçao Tributaria (268)
            danfeNfe.ValorICMSst = Nfe.Icms_ValorTotalST;

            //Valor Total dos produtos(278)
            danfeNfe.ValorTotProd = Nfe.Icms_ValorTotalProdServicos;

            //Valor do Frete (290)
            danfeNfe.ValorFrete = Nfe.Icms_ValorTotalFrete;

            //Valor do Seguro(313)
            danfeNfe.ValorSeguro = Nfe.Icms_ValorTotalSeguro;

            //Valor do Desconto(344)
            danfeNfe.Desconto = Nfe.Icms_ValorTotalDesconto;

            //Outra despesa acessória(387)
            danfeNfe.OutrasDespAces = Nfe.Icms_ValorTotalOutro;

            //Valor total do IPI(483)
            danfeNfe.ValorIPI = Nfe.Icms_ValorTotalIPI;

            //Valor total nota
            danfeNfe.ValorTotNota = Nfe.Icms_ValorNF;
     
            // tanto CNPJ como CPFF não estão preenchidos - consumidor                             
            string spCNPJCPFTrans = string.Empty;
            string spCNPJTransp = (!string.IsNullOrEmpty(Nfe.Trans_CNPJ)) ? Nfe.Trans_CNPJ : string.Empty;
            string spCPFTransp = (!string.IsNullOrEmpty(Nfe.Trans_CPF)) ? Nfe.Trans_CPF : string.Empty;
            if (spCNPJTransp != string.Empty)
            {
                spCNPJTransp = spCNPJTransp.PadLeft(14, '0');
                spCNPJCPFTrans = Texto.FormatarCNPJ(spCNPJTransp);
            }

            // Same precedence as the buyer: the carrier's CPF overrides the CNPJ when both exist.
            if (spCPFTransp != string.Empty)
            {
                spCPFTransp = spCPFTransp.PadLeft(11, '0');
                spCNPJCPFTrans = Texto.FormatarCPF(spCPFTransp);
            }           

            danfeNfe.CNPJCPFTrans = spCNPJCPFTrans;

            //Nome razao social da Transportadora (117)
            danfeNfe.RazaoSocTrans = Nfe.Trans_NomeRazaoSocial;

            //Codigo ANTT da Transportadora (201)
            danfeNfe.CodigoANTT = Nfe.VeiTrans_RNTC;
                                  
            //Modalidade do frete (160)
            danfeNfe.TipoFrete = Nfe.Trans_ModoFrete;

            //Placa do Veiculo (185)
            danfeNfe.PlacaVeic = Nfe.VeiTrans_Placa;

            //UF da placa do Vei[ulo (192)
            danfeNfe.UFPlaca = Nfe.VeiTrans_SiglaUF;

            //Endereço da Transportadora (132)
            danfeNfe.EnderecoTrans = Nfe.Trans_EnderecoCompleto;

            //Nome do Municipio do endereço da transportadora (148)
            danfeNfe.MunTrans = Nfe.Trans_NomeMunicipio;

            //UF da transp
            danfeNfe.UFTrans = Nfe.Trans_SiglaUF;

            danfeNfe.IETrans = Nfe.Trans_InscricaoEstadual;
                        
            //Codigo do servic municipal do issqn (249)
            danfeNfe.IMunISSQN = Nfe.Issqn_CodServicoMunicipio;
                                  
            //Valor total do ISSQN (463)
            danfeNfe.ValorTotSevicoISSQN = Nfe.Issqn_ValorTotalServico;

            //Base de Calculo do ISSQN (257)             
            danfeNfe.BsCalISSQN = ValidarCampo.ValidarCampoDecimal(Nfe.Issqn_ValorTotalBaseCalculo, _decimal2casas, '.');

            //Valor do ISSQN (271)
            danfeNfe.ValorISSQN = Nfe.Issqn_ValorTotal;

            //Texto com informações de interesse do preenchimento da DANFE                
            danfeNfe.ReserFisco = string.IsNullOrEmpty(Nfe.Info_Fisco) ? string.Empty : Nfe.Info_Fisco;

            //Texto com informações de interesse do contribuinte (380)   
            danfeNfe.InfCompl = string.IsNullOrEmpty(Nfe.Info_Complementares) ? string.Empty : Nfe.Info_Complementares;

            return danfeNfe;
        }

        public IList<MV_Danfe_Fatura> CarregarDadosFaturas()
        {                       
            IList<MV_Danfe_Fatura> dts_DanfeFatura = new List<MV_Danfe_Fatura>();
            CarregarDadosNFE_Faturas(dts_DanfeFatura,Nfe.ListaDuplicatas);
            return dts_DanfeFatura;
        }

        /// <summary>
        /// Packs instalments three per row into the Numero, Numero1 and Numero2 slots. For example,
        /// 4 instalments give two rows, the second with only slot 0 filled. The Vencimento date
        /// pattern has three y's, which .NET renders as at least a three-digit year.
        /// </summary>
        public void CarregarDadosNFE_Faturas(IList<MV_Danfe_Fatura> listDanfeFaturas, IList<NFeDuplicata> listDup)
        {
            string spFormatoData = "dd/MM/yyy";
            MV_Danfe_Fatura danfeFatura = null;

            int auxLinhasPreenchidas = 0;
            DateTime dtVenc = DateTime.Now;
            foreach (NFeDuplicata NFeDup in listDup)
            {
                // On a parse failure dtVenc becomes DateTime.MinValue, so an unparseable due date
                // prints as that value, not the previous instalment's date.
                DateTime.TryParse(NFeDup.Dup_DataVencimento, out dtVenc);
                // A new row starts whenever the slot counter wraps back to 0.
                if (auxLinhasPreenchidas == 0)
                {
                    danfeFatura = new MV_Danfe_Fatura();
                    listDanfeFaturas.Add(danfeFatura);
                }

                switch (auxLinhasPreenchidas)
                {
                    case 0:
                        danfeFatura.Numero = NFeDup.Dup_NumeroDuplicata;
                        danfeFatura.Valor = NFeDup.Dup_ValorDuplicata.ToString("n2");
                        danfeFatura.Vencimento = dtVenc.ToString(spFormatoData);
                        break;

                    case 1:
                        danfeFatura.Numero1 = NFeDup.Dup_NumeroDuplicata;
                        danfeFatura.Valor1 = NFeDup.Dup_ValorDuplicata.ToString("n2");
                        danfeFatura.Vencimento1 = dtVenc.ToString(spFormatoData);
                        break;

                    case 2:
                        danfeFatura.Numero2 = NFeDup.Dup_NumeroDuplicata;
                        danfeFatura.Valor2 = NFeDup.Dup_ValorDuplicata.ToString("n2");
                        danfeFatura.Vencimento2 = dtVenc.ToString(spFormatoData);
                        break;
                }

                auxLinhasPreenchidas++;
                if (auxLinhasPreenchidas > 2)
                {
                    auxLinhasPreenchidas = 0;
                }
            }

            //preenche o restante (as linhas não preenchidas com banco vazio, poder DESENHAR O SERPARADOR DE LINHA)
            for (int f = listDanfeFaturas.Count; f <= 2; f++)
            {
                danfeFatura = new MV_Danfe_Fatura();
                listDanfeFaturas.Add(danfeFatura);
            }
        }

        public IList<MV_Danfe_Dados_Produto> CarregarDadosProdutos()
        {            
            IList<MV_Danfe_Dados_Produto> dts_DanfeDadosProd = new List<MV_Danfe_Dados_Produto>();
            CarregarDadosNFE_Produtos(dts_DanfeDadosProd, Nfe.ListaItens);
            return dts_DanfeDadosProd;
        }

        public void CarregarDadosNFE_Produtos(IList<MV_Danfe_Dados_Produto> listProdutos, IList<NFeItem> listProd)
        {
            foreach (NFeItem produto in listProd)
            {
                MV_Danfe_Dados_Produto danfeDadosProd = new MV_Danfe_Dados_Produto();
                danfeDadosProd.Codigo = produto.Prod_Codigo;
                danfeDadosProd.DescricaoProduto = produto.Prod_Descricao;
                danfeDadosProd.NCMSH = produto.Prod_NCM;

                danfeDadosProd.CST = produto.Prod_IcmsCst.ToString();
                // Pads the CST to three digits, e.g. 0 becomes "000" and 60 becomes "060".
                danfeDadosProd.CST = danfeDadosProd.CST.PadLeft(3, '0');

                danfeDadosProd.CFOP = produto.Prod_CFOP.ToString();
                danfeDadosProd.Unid = produto.Prod_UnidadeComercial;
                danfeDadosProd.QTD = produto.Prod_QuantidadeComercial.ToString();
                danfeDadosProd.VlrUnit = produto.Prod_ValorUnitario.ToString("n2");
                danfeDadosProd.VlrTotal = produto.Prod_ValorTotalProdutos.ToString("n2");
                danfeDadosProd.BCICMS = produto.Prod_IcmsValorBC.ToString("n2");
                danfeDadosProd.VlrICMS = produto.Prod_IcmsValor.ToString("n2");
                danfeDadosProd.VlrIPI = produto.Prod_IpiValor.ToString("n2");
                danfeDadosProd.PercICM = produto.Prod_IcmsAliquota.ToString("n2");
                // The IPI rate uses plain ToString, while the ICMS rate uses "n2", so the two can
                // print with different decimal places.
                danfeDadosProd.PercIPI = produto.Prod_IpiAliquota.ToString();
                danfeDadosProd.UniTrib = produto.Prod_UnidadeTributavel;

                danfeDadosProd.QtdTrib = produto.Prod_QuantidadeTributavel.ToString("n2");
                danfeDadosProd.ValorTrib = produto.Prod_ValorUnitarioTrib.ToString("n2");
                listProdutos.Add(danfeDadosProd);
            }

            //preenche o restante (as linhas não preenchidas com banco vazio, poder DESENHAR O SERPARADOR DE LINHA)
            for (int p = listProdutos.Count; p <= 10; p++)
            {
                MV_Danfe_Dados_Produto danfeDadosProd = new MV_Danfe_Dados_Produto();
                listProdutos.Add(danfeDadosProd);
            }
        }
    }
}
