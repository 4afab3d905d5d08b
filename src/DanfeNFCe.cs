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
using EvraLix.NF_e.ImpressaoNFCe;
using System.Text.RegularExpressions;
using EvraLix.NF_e.Danfe;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Builds the retail consumer receipt PDF from one NFe and saves it under its access key. All
    /// report fields are read from the Nfe property at render time, so it must be set before
    /// GerarDanfe runs.
    /// </summary>
    public class DanfeNFCe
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

        public DanfeNFCe(NFe nfe)
        {
            Nfe = nfe;
        }

        public void GerarDanfe()
        {
            MemoryStream ms_Danfe = Gerar_ReportViewer();
            SalvarDanfePDF(ms_Danfe);
        }
        
        /// <summary>
        /// Writes the PDF to PDF_CaminhoDanfe, creating the folder if needed, then overwrites
        /// PDF_CaminhoDanfe with the full file path. Calling this again on the same NFe saves into
        /// that file's folder.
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

            // FileMode.CreateNew throws if the file exists, so any earlier receipt with the same
            // access key is deleted first.
            if (File.Exists(caminhoArquivo))
                File.Delete(caminhoArquivo);

            byte[] bytes = msDanfe.ToArray();
            var fs = new FileStream(caminhoArquivo, FileMode.CreateNew, FileAccess.ReadWrite);
            fs.Write(bytes, 0, bytes.Length);
            fs.Close();

            Nfe.PDF_CaminhoDanfe = caminhoArquivo;
        }

        /// <summary>
        /// Loads the embedded report definition, binds one header row and the payment rows, and
        /// renders to PDF bytes.
        /// </summary>
        public MemoryStream Gerar_ReportViewer()
        {
            ReportViewer CrDocumentoPDF = new ReportViewer();
            //-- Faz com que o Controle.ReportViewer Apareça na Janela 
            CrDocumentoPDF.Visible = true;

            Stream stream = new System.IO.MemoryStream(Danfe.Rec_Danfe.DanfeNfce);

            //Carrega o relatório do objeto em Stream
            CrDocumentoPDF.LocalReport.LoadReportDefinition(stream);

            //Limpa os Dados do ReportViewer
            CrDocumentoPDF.LocalReport.DataSources.Clear();

            // The data source names must match the dataset names inside the report definition, or
            // rendering fails.
            string chaveAcesso = Nfe.Ide_ChaveAcessoNFe;
            IList<MV_DanfeNfce> dt_Danfe = CarregarDadosDanfeNFCe();
            IList<MV_DanfeNfce_FormaPag> dt_DanfeFormaPagamento = CarregarFormasPagamentos();
            CrDocumentoPDF.LocalReport.DataSources.Add(new ReportDataSource("dts_danfe_nfce", dt_Danfe));
            CrDocumentoPDF.LocalReport.DataSources.Add(new ReportDataSource("dts_forma_pagamento", dt_DanfeFormaPagamento));

            CrDocumentoPDF.LocalReport.Refresh();

            string mimeType, encoding, extension;
            Warning[] warnings = null;
            string[] streams = null;

            // DisplayName takes only the date, so it can contain slashes. The saved file name
            // comes from the access key alone, not from this.
            CrDocumentoPDF.LocalReport.DisplayName = chaveAcesso + "_" + DateTime.Now.ToString("dd/MM/yyyy");
            //Renderiza o objeto em PDF
            byte[] renderedDoc = CrDocumentoPDF.LocalReport.Render("PDF", null, out mimeType, out encoding, out extension, out streams, out warnings);
            return new System.IO.MemoryStream(renderedDoc);
        }

        public IList<MV_DanfeNfce> CarregarDadosDanfeNFCe()
        {
            IList<MV_DanfeNfce> dts_danfe = new List<MV_DanfeNfce>();
            MV_DanfeNfce danfeNfe = CarregarDadosNFCe(Nfe);
                dts_danfe.Add(danfeNfe);
           return dts_danfe;
        }

        /// <summary>
        /// One row per payment method, with the amount formatted with two decimals and the current
        /// culture's group separator, e.g. 1234.5 gives "1,234.50" under an en-US culture.
        /// </summary>
        public IList<MV_DanfeNfce_FormaPag> CarregarFormasPagamentos()
        {
            IList<MV_DanfeNfce_FormaPag> dts_danfe = new List<MV_DanfeNfce_FormaPag>();
            MV_DanfeNfce_FormaPag danfeFormaPagamento;

            foreach (NFeFormaPagamento nFeParcPagamento in Nfe.ListaFormasPagamento)
            {                        
                danfeFormaPagamento = new MV_DanfeNfce_FormaPag();
                danfeFormaPagamento.Forma = NotaFiscalHelper.RetornaDescricaoFormaPagamento(nFeParcPagamento.FormaPagamento);
                danfeFormaPagamento.Valor = nFeParcPagamento.Valor.ToString("n2");
                dts_danfe.Add(danfeFormaPagamento);
            }

            return dts_danfe;
         }

        /// <summary>
        /// Maps the NFe onto the single header row of the report. InfoComplementares shows the
        /// taxpayer's text, or a fixed greeting when there is none.
        /// </summary>
        public MV_DanfeNfce CarregarDadosNFCe(NFe nfe)
        {
            MV_DanfeNfce danfeNfce = new MV_DanfeNfce();

            //Chave de acesso do NF-e (44)                        
            string chaveAcesso = Regex.Replace(nfe.Ide_ChaveAcessoNFe, "(?!^).{4}", " $0", RegexOptions.RightToLeft);
            danfeNfce.ChaveAcesso = chaveAcesso;

            //CNPJ do Emitente (cabeçalho da NFe)
            //Número de Inscrição no CNPJ da Empresa (44) 
            danfeNfce.CnpjEmi = nfe.Emit_CNPJ;

            //Data hora de emissão (142) DD/MM/AAAA HH:MM:SS
            danfeNfce.DataHoraEmissao = nfe.Ide_DataHoraEmissao.ToString("dd/MM/yyyy HH:mm:ss");

            //Endereco, compl, Bairro, Cidade, UF (4) 
            string spEnderecoCompEmi = "{0} {1} {2} {3} - {4}";
            string spEnderecoFormatadoEmi = string.Format(spEnderecoCompEmi, nfe.Emit_Logradouro, nfe.Emit_Numero, nfe.Emit_Bairro, nfe.Emit_NomeMunicipio, nfe.Emit_SiglaUF);
            danfeNfce.EnderecoCompEmi = spEnderecoFormatadoEmi;

            //Inscrição Estadual do Emitente (94)
            danfeNfce.IeEmi = nfe.Emit_InscricaoEstadual;

            //Inscrição Municipal do Emitente (134)
            danfeNfce.ImEmi = nfe.Emit_InscricaoMunicipal;

            //Informações Complementares de interesse do Contribuinte (201)
            danfeNfce.InfoComplementares = nfe.Info_Complementares;

            //Número do NFC-e
            danfeNfce.NumeroNFCe = nfe.Ide_NumeroNF.ToString();

            //Número do Protocolo de Autorização do NF-e (487)
            danfeNfce.ProtocoloAut = nfe.Protocolo;

            //Data e Hora da autorização do Uso do NF-e (503)
            danfeNfce.DataHoraAut = ConversorHelper.FormataDataHora(nfe.DataHoraAutorizacao);

             //Tributos Totais aproximados (721)
            danfeNfce.ValorTotalTrib = nfe.Icms_ValorTatalAproxTrib.ToString();

            //Informações Complementares                
            if (string.IsNullOrEmpty(danfeNfce.InfoComplementares))
                danfeNfce.InfoComplementares = "VOLTE SEMPRE!";

            //CNPJ/CPF destinatario
            danfeNfce.CnpjCpfConsumidor = !string.IsNullOrEmpty(nfe.Dest_CNPJ)? nfe.Dest_CNPJ: nfe.Dest_CPF;

            //Razão Social do Destinatario
            danfeNfce.RazaoSocialCons = nfe.Dest_NomeRazaoSocial;

            //Razão Social do Emitente (cabeçalho da NFe)
            danfeNfce.RazaoSocialEmi = nfe.Emit_NomeRazaoSocial;

            //Serie da NF
            danfeNfce.SerieNFCe = nfe.Ide_Serie.ToString();

            // Taken together with the line below, ValorTotalTrib ends up with the "n2" text. The
            // plain ToString value set earlier is replaced.
            danfeNfce.ValorTotal = nfe.Icms_ValorNF.ToString("n2");

            //Valor aproximado do tributo
            danfeNfce.ValorTotalTrib = nfe.Icms_ValorTatalAproxTrib.ToString("n2");

            danfeNfce.ImagemQR = GerarImagemQR(nfe);           

            // Image.FromFile throws if the logo path is missing or unreadable. This version has no
            // existence check, unlike the full invoice.
            System.Drawing.Image imgLogoContr = System.Drawing.Image.FromFile(Nfe.CaminhoLogoEmpresa);
            System.IO.MemoryStream mslogoContri = new System.IO.MemoryStream();
            imgLogoContr.Save(mslogoContri, System.Drawing.Imaging.ImageFormat.Jpeg);
            imgLogoContr.Dispose();
            danfeNfce.LogoContribuinte = mslogoContri.ToArray();

            // After the loop QtdTotalItens equals the item count. With no items it is never
            // assigned and stays at its default.
            for (int i = 1; i <= Nfe.ListaItens.Count(); i++)
            {
                danfeNfce.QtdTotalItens = i.ToString();
            }

            return danfeNfce;
        }

        /// <summary>
        /// Returns null when the helper yields no stream, leaving the report image empty.
        /// </summary>
        private byte[] GerarImagemQR(NFe nfe)
        {          
            QRCodeHelper qrCodeHelper = new QRCodeHelper();
            MemoryStream ms = qrCodeHelper.GerarQRCode(nfe);

            if (ms != null)
                return ms.ToArray();

            return null;
        }
    }
}
