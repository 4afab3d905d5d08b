/*
 * Calls services that work without an issued note and checks what comes back from the site that
 * Ambiente.IniciarSite starts. Status results come through out parameters, registry results are
 * written into the passed CadastroContribuinte, and voiding returns a new object. The voiding test
 * also looks for the files written under the site folder.
 */
using System;
using System.IO;
using System.Net;
using EvraLix.NF_e.Entidade;
using Xunit;

namespace EvraLix.NF_e.Tests
{
    /// <summary>
    /// Serviços que não precisam de nota emitida: status, cadastro e inutilização, pelo SEFAZ stand-in.
    /// </summary>
    public class ServicosTestes
    {
        /// <summary>
        /// The field initializer runs for each test instance; the returned path is the root where
        /// the saved files are looked up.
        /// </summary>
        private readonly string _site = Ambiente.IniciarSite();

        [Fact]
        public void Status_EmOperacaoEForaDoAr()
        {
            int cStat;
            string motivo;
            new ConsultaStatusServico().Consultar(new NFe { Ide_CodUFEmitente = 35, Ide_Ambiente = 2 }, Ambiente.Certificado, out cStat, out motivo);
            Assert.Equal(107, cStat);
            Assert.Equal("Servico em Operacao", motivo);

            new ConsultaStatusServico().Consultar(new NFe { Ide_CodUFEmitente = 51, Ide_Ambiente = 2 }, Ambiente.Certificado, out cStat, out motivo);
            Assert.Equal(107, cStat);
            // ServicePointManager is process-wide, so this checks that SSL 3 is not enabled after
            // a status call.
            Assert.False(ServicePointManager.SecurityProtocol.HasFlag(SecurityProtocolType.Ssl3));

            // This changes shared state, so it must come after the successful calls. The same
            // request then gets cStat 5.
            Ambiente.SefazForaDoAr();
            new ConsultaStatusServico().Consultar(new NFe { Ide_CodUFEmitente = 35, Ide_Ambiente = 2 }, Ambiente.Certificado, out cStat, out motivo);
            Assert.Equal(5, cStat);
            Assert.StartsWith("Não foi possível estabelecer comunicação com o Sefaz", motivo);
        }

        [Fact]
        public void Cadastro_EncontradoPreencheDadosENaoEncontradoRejeita()
        {
            CadastroContribuinte cadastro = new CadastroContribuinte { TpConsulta = CadastroContribuinte.TipoConsulta.CNPJ, CodUF = 43, SiglaUF = "RS", Cnpj = "12345678000195" };
            // Consultar writes the reply into the object it receives.
            new ConsultaCadastro().Consultar(cadastro, Ambiente.Certificado);
            Assert.Equal(111, cadastro.cStatus);
            Assert.Equal("EMPRESA EXEMPLO LTDA", cadastro.RazaoSocial);
            Assert.Equal("0960001234", cadastro.Ie);
            Assert.Equal("RUA DOS ANDRADAS", cadastro.Logradouro);
            // The postal code is stored as bare digits, with no mask.
            Assert.Equal("90020007", cadastro.Cep);
            Assert.Equal(new DateTime(2010, 3, 15), cadastro.DataIniAtividade);

            CadastroContribuinte desconhecido = new CadastroContribuinte { TpConsulta = CadastroContribuinte.TipoConsulta.CNPJ, CodUF = 43, SiglaUF = "RS", Cnpj = "11111111000191" };
            new ConsultaCadastro().Consultar(desconhecido, Ambiente.Certificado);
            Assert.Equal(259, desconhecido.cStatus);
            // On rejection 259 the data fields stay unfilled.
            Assert.Null(desconhecido.RazaoSocial);
        }

        [Fact]
        public void Inutilizacao_HomologaSalvaArquivosERejeitaAMesmaFaixa()
        {
            // Random.Next excludes the upper bound, so the start falls in 100000 to 899999. A new
            // range on each run keeps the first request from hitting a range voided in an earlier
            // run.
            int inicio = new Random().Next(100000, 900000);
            // The factory builds a fresh request each time, so the second call carries no fields
            // filled by the first.
            Func<InutilizacaoNumeracaoNFe> pedido = () => new InutilizacaoNumeracaoNFe
            {
                CodUf = 43, Ambiente = 2, Ano = 26, Modelo = 55, Serie = 10, NumInicial = inicio, NumFinal = inicio + 5,
                Cnpj = "12345678000195", Justificativa = "Falha no sistema, numeração pulada"
            };

            InutilizacaoNumeracaoNFe inut = new InutilizaNumeracao().SolicitarInutilizacao(pedido(), Ambiente.Certificado);
            Assert.Equal("102", inut.cStat);
            Assert.Equal(15, inut.nProt.Length);
            Assert.Matches(@"^\d{2}/\d{2}/\d{4} \d{2}:\d{2}:\d{2}$", inut.dhRecbto);
            string mes = DateTime.Now.ToString("yyyyMM");
            // Both files are looked up under the current year and month, named by TagId.
            Assert.True(File.Exists(Path.Combine(_site, "NFe/Inutilizadas", mes, inut.TagId + "-inut.xml")));
            Assert.True(File.Exists(Path.Combine(_site, "NFe/Distribuicao", mes, "Inutilizadas", inut.TagId + "-inut-ret.xml")));

            InutilizacaoNumeracaoNFe repetida = new InutilizaNumeracao().SolicitarInutilizacao(pedido(), Ambiente.Certificado);
            // Repeating the same range is rejected with 256, and no protocol is given.
            Assert.Equal("256", repetida.cStat);
            Assert.Contains("ja esta inutilizada", repetida.xMotivo);
            Assert.Null(repetida.nProt);
        }
    }
}
