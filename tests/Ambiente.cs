using System;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using EvraLix.NF_e.Exemplo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvraLix.NF_e.Tests
{
    /// <summary>
    /// Prepara o que o host faria: o HttpContext do exemplo (site numa pasta temporária), o certificado
    /// A1 de teste e o proxy que leva os endereços da SEFAZ ao SEFAZ stand-in (iniciado por .ci/run).
    /// </summary>
    public static class Ambiente
    {
        public const string ProxySefaz = "http://127.0.0.1:8443";

        public static readonly string Raiz = EncontrarRaiz();

        public static readonly X509Certificate2 Certificado =
            new X509Certificate2(Path.Combine(Raiz, "stubs/Sefaz/cert/empresa.pfx"), "1234", X509KeyStorageFlags.Exportable);

        /// <summary>
        /// Inicia o HttpContext numa pasta de site nova e aponta o proxy para o stand-in.
        /// </summary>
        public static string IniciarSite()
        {
            string site = Path.Combine(Path.GetTempPath(), "evralix-site-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(site);
            HostAspNet.Iniciar(site);
            WebRequest.DefaultWebProxy = new WebProxy(ProxySefaz);
            return site;
        }

        /// <summary>
        /// Aponta o proxy para uma porta fechada: a SEFAZ fica inalcançável.
        /// </summary>
        public static void SefazForaDoAr()
        {
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
        }

        private static string EncontrarRaiz()
        {
            string pasta = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(pasta, "EvraLix.NF_e.sln")))
                pasta = Path.GetDirectoryName(pasta.TrimEnd('/'));
            return pasta;
        }
    }
}
