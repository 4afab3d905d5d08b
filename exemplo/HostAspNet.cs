using System;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace EvraLix.NF_e.Exemplo
{
    /// <summary>
    /// Faz a parte do host ASP.NET que a biblioteca espera: um HttpContext de uma página um nível
    /// abaixo da pasta do site, para que Server.MapPath(@"..\NFe") seja a pasta NFe do site.
    /// </summary>
    public class HostAspNet : SimpleWorkerRequest
    {
        private readonly string _site;

        private HostAspNet(string site)
            : base("/NotaFiscal/Exemplo.aspx", "", new StringWriter())
        {
            _site = site;
        }

        /// <summary>
        /// Cria o HttpContext da requisição, com a pasta do site informada.
        /// </summary>
        public static void Iniciar(string site)
        {
            AppDomain.CurrentDomain.SetData(".appPath", site);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HostAspNet(site));
        }

        public override string GetFilePath()
        {
            return "/NotaFiscal/Exemplo.aspx";
        }

        public override string MapPath(string virtualPath)
        {
            return Path.Combine(_site, virtualPath.TrimStart('/', '\\').Replace('\\', '/'));
        }
    }
}
