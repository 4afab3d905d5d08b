// Stand-in: substitui o ReportViewer (Microsoft.Reporting.WebForms), que o NuGet daqui não serve e que
// é um renderizador. Guarda as definições RDLC carregadas e, em Render("PDF"), percorre o corpo do
// relatório na ordem: caixas de texto (constantes, =Fields!X.Value e =First(Fields!X.Value, "ds")),
// imagens de campos byte[], tabelas (Tablix) sobre o seu dataset e sub-relatórios (com o evento
// SubreportProcessing, ReportPath = nome do sub-relatório), escrevendo os valores num PDF com o PDFsharp.
// O leiaute é simples: os itens ficam nas colunas (Left) do RDLC e descem linha a linha.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>
    /// Controle de relatório; só o relatório local é usado.
    /// </summary>
    public class ReportViewer
    {
        private readonly LocalReport _localReport = new LocalReport();

        public LocalReport LocalReport
        {
            get { return _localReport; }
        }

        public bool Visible { get; set; }
    }

    /// <summary>
    /// Fonte de dados de um dataset do relatório: uma lista de objetos cujas propriedades são os campos.
    /// </summary>
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// Fontes de dados do relatório.
    /// </summary>
    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    /// <summary>
    /// Aviso da renderização (o stand-in não gera avisos).
    /// </summary>
    public class Warning
    {
    }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    /// <summary>
    /// Pedido dos dados de um sub-relatório.
    /// </summary>
    public class SubreportProcessingEventArgs : EventArgs
    {
        /// <summary>
        /// The real event arguments also expose the subreport's Parameters and DataSourceNames.
        /// This stub offers only ReportPath and DataSources, so subreport parameters never reach
        /// the handler.
        /// </summary>
        private readonly IList<ReportDataSource> _dataSources = new List<ReportDataSource>();

        public SubreportProcessingEventArgs(string reportPath)
        {
            ReportPath = reportPath;
        }

        public string ReportPath { get; private set; }

        public IList<ReportDataSource> DataSources
        {
            get { return _dataSources; }
        }
    }

    /// <summary>
    /// Relatório local: definição RDLC, sub-relatórios, fontes de dados e a renderização em PDF.
    /// </summary>
    public class LocalReport
    {
        private XDocument _definicao;
        private readonly Dictionary<string, XDocument> _subRelatorios = new Dictionary<string, XDocument>();
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();

        public event SubreportProcessingEventHandler SubreportProcessing;

        public ReportDataSourceCollection DataSources
        {
            get { return _dataSources; }
        }

        public string DisplayName { get; set; }

        public void LoadReportDefinition(Stream report)
        {
            _definicao = XDocument.Load(report);
        }

        public void LoadSubreportDefinition(string reportName, Stream report)
        {
            _subRelatorios[reportName] = XDocument.Load(report);
        }

        /// <summary>
        /// Empty in this stub, so nothing is processed again. The real LocalReport.Refresh
        /// processes the report again with its current data.
        /// </summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// The deviceInfo argument is ignored here, and page size and margin come only from the
        /// RDLC Page element. The real control reads settings such as page size and margins from
        /// that XML string. It also renders formats other than PDF, such as Excel and Word, which
        /// this stub rejects. Warnings are always empty here, while the real renderer can report
        /// them.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (format != "PDF")
                throw new NotSupportedException("O stand-in do ReportViewer só gera PDF.");
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];

            Pagina pagina = new Pagina(_definicao.Root, DisplayName);
            DesenharCorpo(pagina, _definicao.Root, _dataSources, 0);
            return pagina.Fechar();
        }

        #region Desenho

        private void DesenharCorpo(Pagina pagina, XElement relatorio, IList<ReportDataSource> dados, double esquerda)
        {
            XElement corpo = relatorio.Elements().First(e => e.Name.LocalName == "Body");
            IEnumerable<XElement> itens = Filho(corpo, "ReportItems").Elements();

            // Os itens com o mesmo Top formam uma linha; cada linha desce o cursor pela sua maior altura.
            foreach (IGrouping<double, XElement> linha in itens.GroupBy(i => Medida(Valor(i, "Top"))).OrderBy(g => g.Key))
            {
                double altura = linha.Max(i => Medida(Valor(i, "Height")));
                pagina.Garantir(altura);
                double topo = pagina.Y;
                double fim = topo + altura;
                foreach (XElement item in linha.OrderBy(i => Medida(Valor(i, "Left"))))
                {
                    pagina.Y = topo;
                    double x = esquerda + Medida(Valor(item, "Left"));
                    switch (item.Name.LocalName)
                    {
                        case "Textbox": DesenharTexto(pagina, item, x, dados, null); break;
                        case "Image": DesenharImagem(pagina, item, x, dados); break;
                        case "Tablix": DesenharTabela(pagina, item, x, dados); break;
                        case "Subreport": DesenharSubRelatorio(pagina, item, x); break;
                    }
                    fim = Math.Max(fim, pagina.Y);
                }
                pagina.Y = fim;
            }
        }

        private void DesenharTexto(Pagina pagina, XElement caixa, double x, IList<ReportDataSource> dados, object linha)
        {
            double largura = Medida(Valor(caixa, "Width"));
            double altura = Medida(Valor(caixa, "Height"));
            double y = pagina.Y;
            double alturaTexto = 0;
            foreach (XElement paragrafo in caixa.Descendants().Where(e => e.Name.LocalName == "Paragraph"))
            {
                foreach (XElement trecho in paragrafo.Descendants().Where(e => e.Name.LocalName == "TextRun"))
                {
                    XElement estilo = Filho(trecho, "Style");
                    object valor = Avaliar(Valor(trecho, "Value"), dados, linha);
                    string texto = Formatar(valor, estilo == null ? null : Valor(estilo, "Format"));
                    XFont fonte = pagina.Fonte(estilo == null ? null : Valor(estilo, "FontSize"), estilo != null && Valor(estilo, "FontWeight") == "Bold");
                    foreach (string parte in pagina.Quebrar(texto, fonte, largura - 2))
                    {
                        pagina.Texto(parte, fonte, x + 1, y + alturaTexto + 1);
                        alturaTexto += fonte.Height;
                    }
                }
            }
            XElement moldura = caixa.Elements().Where(e => e.Name.LocalName == "Style").Elements().FirstOrDefault(e => e.Name.LocalName == "Border");
            double total = Math.Max(altura, alturaTexto + 2);
            if (moldura != null && Valor(moldura, "Style") == "Solid")
                pagina.Moldura(x, y, largura, total);
            pagina.Y = y + total;
        }

        private void DesenharImagem(Pagina pagina, XElement imagem, double x, IList<ReportDataSource> dados)
        {
            byte[] bytes = Avaliar(Valor(imagem, "Value"), dados, null) as byte[];
            double largura = Medida(Valor(imagem, "Width"));
            double altura = Medida(Valor(imagem, "Height"));
            if (bytes != null)
                pagina.Imagem(bytes, x, pagina.Y, largura, altura);
            pagina.Y += altura;
        }

        private void DesenharTabela(Pagina pagina, XElement tabela, double x, IList<ReportDataSource> dados)
        {
            IList linhas = Dados(dados, Valor(tabela, "DataSetName"));
            double[] larguras = tabela.Descendants().Where(e => e.Name.LocalName == "TablixColumn").Select(c => Medida(Valor(c, "Width"))).ToArray();
            foreach (XElement linhaTabela in tabela.Descendants().Where(e => e.Name.LocalName == "TablixRow"))
            {
                // Linha com campos: uma por registro do dataset; sem campos: linha fixa (cabeçalho).
                bool detalhe = linhaTabela.ToString().Contains("Fields!");
                // Row groups, sorting and filters in the Tablix are not read here. A row repeats
                // once per record only when its markup contains "Fields!". The real renderer
                // follows the Tablix row and column hierarchies instead.
                IEnumerable registros = detalhe ? linhas : new object[] { null };
                foreach (object registro in registros)
                {
                    pagina.Garantir(Medida(Valor(linhaTabela, "Height")));
                    double topo = pagina.Y, fim = topo, coluna = x;
                    int i = 0;
                    foreach (XElement celula in linhaTabela.Descendants().Where(e => e.Name.LocalName == "Textbox"))
                    {
                        pagina.Y = topo;
                        DesenharTexto(pagina, celula, coluna, dados, registro);
                        coluna += larguras[i++];
                        fim = Math.Max(fim, pagina.Y);
                    }
                    pagina.Y = fim;
                }
            }
        }

        private void DesenharSubRelatorio(Pagina pagina, XElement sub, double x)
        {
            string nome = Valor(sub, "ReportName");
            SubreportProcessingEventArgs pedido = new SubreportProcessingEventArgs(nome);
            if (SubreportProcessing != null)
                SubreportProcessing(this, pedido);
            DesenharCorpo(pagina, _subRelatorios[nome].Root, pedido.DataSources, x);
        }

        #endregion

        #region Expressões e valores

        /// <summary>
        /// Only plain field references are understood, optionally wrapped in First with a dataset
        /// name. Any other expression starting with "=" throws NotSupportedException. The real
        /// report processor evaluates full Visual Basic expressions, including functions,
        /// operators, Parameters and Globals.
        /// </summary>
        private static readonly Regex Campo = new Regex(@"^=\s*(?:First\()?\s*Fields!(\w+)\.Value\s*(?:,\s*""([^""]+)""\s*\))?\s*$");

        private static object Avaliar(string expressao, IList<ReportDataSource> dados, object linha)
        {
            if (expressao == null || !expressao.StartsWith("="))
                return expressao;
            Match m = Campo.Match(expressao);
            if (!m.Success)
                throw new NotSupportedException("Expressão não suportada pelo stand-in: " + expressao);
            if (linha == null)
            {
                IList registros = m.Groups[2].Success ? Dados(dados, m.Groups[2].Value) : dados.Select(d => (IList)d.Value).FirstOrDefault();
                linha = registros != null && registros.Count > 0 ? registros[0] : null;
            }
            // Without a current row, a field takes the first record of the named dataset, or of
            // the first data source. That matches First for a dataset but is looser than the real
            // processor, which rejects a bare field reference outside a data region. A missing
            // property name throws here, instead of becoming a report error.
            return linha == null ? null : linha.GetType().GetProperty(m.Groups[1].Value).GetValue(linha, null);
        }

        private static IList Dados(IList<ReportDataSource> dados, string nome)
        {
            ReportDataSource fonte = dados.FirstOrDefault(d => d.Name == nome);
            return fonte == null ? new object[0] : (IList)fonte.Value;
        }

        private static string Formatar(object valor, string formato)
        {
            CultureInfo cultura = CultureInfo.GetCultureInfo("pt-BR");
            if (valor == null)
                return "";
            IFormattable formatavel = valor as IFormattable;
            return formatavel != null && !string.IsNullOrEmpty(formato) ? formatavel.ToString(formato, cultura) : Convert.ToString(valor, cultura);
        }

        private static XElement Filho(XElement e, string nome)
        {
            return e.Elements().FirstOrDefault(f => f.Name.LocalName == nome);
        }

        private static string Valor(XElement e, string nome)
        {
            XElement filho = Filho(e, nome);
            return filho == null ? null : filho.Value;
        }

        /// <summary>
        /// Converte uma medida do RDL (cm, mm, in, pt) em pontos.
        /// </summary>
        public static double Medida(string medida)
        {
            if (string.IsNullOrEmpty(medida))
                return 0;
            double numero = double.Parse(Regex.Replace(medida, "[a-z]+$", ""), CultureInfo.InvariantCulture);
            switch (Regex.Match(medida, "[a-z]+$").Value)
            {
                case "cm": return numero * 72 / 2.54;
                case "mm": return numero * 72 / 25.4;
                case "in": return numero * 72;
                default: return numero;
            }
        }

        #endregion
    }

    /// <summary>
    /// Documento PDF em construção: página atual, cursor vertical e fontes DejaVu.
    /// </summary>
    internal class Pagina
    {
        private readonly PdfDocument _documento = new PdfDocument();
        private readonly double _largura, _alturaPagina, _margem;
        private XGraphics _grafico;

        public double Y;

        static Pagina()
        {
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontesDejaVu();
        }

        public Pagina(XElement relatorio, string titulo)
        {
            XElement pagina = relatorio.Descendants().FirstOrDefault(e => e.Name.LocalName == "Page");
            Func<string, string, double> medida = (nome, padrao) =>
            {
                XElement e = pagina == null ? null : pagina.Elements().FirstOrDefault(f => f.Name.LocalName == nome);
                return LocalReport.Medida(e == null ? padrao : e.Value);
            };
            _largura = medida("PageWidth", "21cm");
            _alturaPagina = medida("PageHeight", "29.7cm");
            _margem = medida("TopMargin", "0.5cm");
            _documento.Info.Title = titulo ?? "";
            NovaPagina();
        }

        private void NovaPagina()
        {
            PdfPage pagina = _documento.AddPage();
            pagina.Width = XUnit.FromPoint(_largura);
            pagina.Height = XUnit.FromPoint(_alturaPagina);
            if (_grafico != null)
                _grafico.Dispose();
            _grafico = XGraphics.FromPdfPage(pagina);
            Y = 0;
        }

        public void Garantir(double altura)
        {
            if (Y > 0 && Y + altura > _alturaPagina - 2 * _margem)
                NovaPagina();
        }

        public XFont Fonte(string tamanho, bool negrito)
        {
            return new XFont("DejaVu Sans", tamanho == null ? 7 : LocalReport.Medida(tamanho), negrito ? XFontStyleEx.Bold : XFontStyleEx.Regular);
        }

        public IEnumerable<string> Quebrar(string texto, XFont fonte, double largura)
        {
            string linha = "";
            foreach (string palavra in texto.Split(' '))
            {
                string tentativa = linha.Length == 0 ? palavra : linha + " " + palavra;
                if (linha.Length > 0 && _grafico.MeasureString(tentativa, fonte).Width > largura)
                {
                    yield return linha;
                    linha = palavra;
                }
                else
                    linha = tentativa;
            }
            if (linha.Length > 0)
                yield return linha;
        }

        public void Texto(string texto, XFont fonte, double x, double y)
        {
            _grafico.DrawString(texto, fonte, XBrushes.Black, new XPoint(_margem + x, _margem + y), XStringFormats.TopLeft);
        }

        public void Moldura(double x, double y, double largura, double altura)
        {
            _grafico.DrawRectangle(new XPen(XColors.Black, 0.5), _margem + x, _margem + y, largura, altura);
        }

        public void Imagem(byte[] bytes, double x, double y, double largura, double altura)
        {
            using (XImage imagem = XImage.FromStream(new MemoryStream(bytes)))
                _grafico.DrawImage(imagem, _margem + x, _margem + y, largura, altura);
        }

        public byte[] Fechar()
        {
            _grafico.Dispose();
            MemoryStream saida = new MemoryStream();
            _documento.Save(saida, false);
            return saida.ToArray();
        }
    }

    /// <summary>
    /// Fontes do PDF: DejaVu Sans (pacote fonts-dejavu-core).
    /// </summary>
    internal class FontesDejaVu : IFontResolver
    {
        private const string Pasta = "/usr/share/fonts/truetype/dejavu/";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo(isBold ? "DejaVuSans-Bold" : "DejaVuSans");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Pasta + faceName + ".ttf");
        }
    }
}
