// Stand-in: substitui os webservices da SEFAZ (NF-e/NFC-e, leiaute 3.10), que não podem ser alcançados
// daqui. É um proxy HTTP em 127.0.0.1: para cada CONNECT host:443 responde "200 Connection established",
// faz o lado servidor do TLS com um certificado de teste para os endereços da SEFAZ, lê o POST SOAP 1.2
// e responde numa só linha com o retorno do serviço. Confere as assinaturas e as chaves de acesso e
// guarda, enquanto o processo vive, as notas autorizadas, os lotes, os eventos e as faixas inutilizadas.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;

namespace EvraLix.NF_e.Stubs.Sefaz
{
    /// <summary>
    /// Nota recebida e autorizada pelo stand-in.
    /// </summary>
    public class NotaRegistrada
    {
        public string Chave;
        public string Protocolo;
        public string DhRecbto;
        public string DigVal;
        public string CnpjDestinatario;
        public string CpfDestinatario;
        public string ProtocoloCancelamento;
        public List<string> Eventos = new List<string>();
        public List<string> ProcEventos = new List<string>();
    }

    /// <summary>
    /// Serviços da SEFAZ simulados, com o estado guardado enquanto o processo vive.
    /// </summary>
    public class SefazStandIn
    {
        private const string NS = "http://www.portalfiscal.inf.br/nfe";
        private const string VerAplic = "SEFAZ-STANDIN-1.0";

        private readonly object _trava = new object();
        private readonly Dictionary<string, NotaRegistrada> _notas = new Dictionary<string, NotaRegistrada>();
        private readonly Dictionary<string, string> _lotes = new Dictionary<string, string>();
        private readonly List<string[]> _inutilizadas = new List<string[]>();
        private readonly XmlDocument _cadastro = new XmlDocument();
        private long _sequencia = 1;

        #region Início

        /// <summary>
        /// Uso: Sefaz.exe &lt;porta&gt; &lt;certificado TLS .pfx&gt; &lt;senha&gt; &lt;cadastro.xml&gt;
        /// </summary>
        public static void Main(string[] args)
        {
            int porta = int.Parse(args[0]);
            X509Certificate2 certificado = new X509Certificate2(args[1], args[2], X509KeyStorageFlags.Exportable);
            SefazStandIn sefaz = new SefazStandIn();
            sefaz._cadastro.Load(args[3]);

            TcpListener escuta = new TcpListener(IPAddress.Loopback, porta);
            escuta.Start();
            Console.WriteLine("SEFAZ stand-in em 127.0.0.1:{0}", porta);
            while (true)
            {
                TcpClient cliente = escuta.AcceptTcpClient();
                new Thread(() => sefaz.Atender(cliente, certificado)) { IsBackground = true }.Start();
            }
        }

        #endregion

        #region Proxy e HTTP

        private void Atender(TcpClient cliente, X509Certificate2 certificado)
        {
            try
            {
                using (cliente)
                {
                    NetworkStream rede = cliente.GetStream();
                    string connect = LerCabecalho(rede);
                    if (!connect.StartsWith("CONNECT "))
                        return;
                    byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                    rede.Write(ok, 0, ok.Length);

                    using (SslStream tls = new SslStream(rede, false))
                    {
                        // The TLS handshake here does not ask for a client certificate, unlike the
                        // SEFAZ web services, which require the caller to present its ICP-Brasil
                        // digital certificate before any request is served.
                        tls.AuthenticateAsServer(certificado, false, SslProtocols.Tls12 | SslProtocols.Tls11 | SslProtocols.Tls, false);
                        string cabecalho = LerCabecalho(tls);
                        int tamanho = 0;
                        foreach (string linha in cabecalho.Split('\n'))
                            if (linha.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase))
                                tamanho = int.Parse(linha.Substring(15).Trim());
                        byte[] corpo = new byte[tamanho];
                        int lidos = 0;
                        while (lidos < tamanho)
                        {
                            int n = tls.Read(corpo, lidos, tamanho - lidos);
                            if (n <= 0) break;
                            lidos += n;
                        }

                        string resposta = Processar(Encoding.UTF8.GetString(corpo, 0, lidos));
                        byte[] dados = Encoding.UTF8.GetBytes(resposta + "\r\n");
                        string http = string.Format("HTTP/1.1 200 OK\r\nContent-Type: application/soap+xml; charset=utf-8\r\nContent-Length: {0}\r\nConnection: close\r\n\r\n", dados.Length);
                        byte[] h = Encoding.ASCII.GetBytes(http);
                        tls.Write(h, 0, h.Length);
                        tls.Write(dados, 0, dados.Length);
                        tls.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("SEFAZ stand-in: " + ex.Message);
            }
        }

        private static string LerCabecalho(Stream fluxo)
        {
            StringBuilder sb = new StringBuilder();
            while (!sb.ToString().EndsWith("\r\n\r\n"))
            {
                int b = fluxo.ReadByte();
                if (b < 0) break;
                sb.Append((char)b);
            }
            return sb.ToString();
        }

        #endregion

        #region Serviços

        /// <summary>
        /// Lê o envelope SOAP, chama o serviço pelo elemento de dados e devolve o envelope de resposta, com a declaração XML numa linha própria.
        /// </summary>
        public string Processar(string envelope)
        {
            XmlDocument soap = new XmlDocument();
            soap.LoadXml(envelope);
            XmlNode dadosMsg = soap.GetElementsByTagName("nfeDadosMsg")[0];
            XmlElement pedido = dadosMsg.ChildNodes.OfType<XmlElement>().First();
            string servico = dadosMsg.NamespaceURI;

            // Cada serviço lê o seu pedido num documento próprio, como a SEFAZ, fora do envelope.
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.LoadXml(pedido.OuterXml);

            string retorno, resultado;
            lock (_trava)
            {
                switch (pedido.LocalName)
                {
                    case "consStatServ": retorno = StatusServico(doc); resultado = "nfeStatusServicoNF2Result"; break;
                    case "ConsCad": retorno = ConsultaCadastro(doc); resultado = "consultaCadastro2Result"; break;
                    case "inutNFe": retorno = Inutilizacao(doc); resultado = "nfeInutilizacaoNF2Result"; break;
                    case "enviNFe": retorno = Autorizacao(doc); resultado = "nfeAutorizacaoLoteResult"; break;
                    case "consReciNFe": retorno = RetornoAutorizacao(doc); resultado = "nfeRetAutorizacaoLoteResult"; break;
                    case "consSitNFe": retorno = ConsultaSituacao(doc); resultado = "nfeConsultaNF2Result"; break;
                    case "envEvento": retorno = RecepcaoEvento(doc); resultado = "nfeRecepcaoEventoResult"; break;
                    default: throw new Exception("Pedido desconhecido: " + pedido.LocalName);
                }
            }

            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"><soap:Body>"
                + string.Format("<{0} xmlns=\"{1}\">{2}</{0}>", resultado, servico, retorno)
                + "</soap:Body></soap:Envelope>";
        }

        private string StatusServico(XmlDocument doc)
        {
            // This always answers cStat 107, service in operation, whatever the request holds,
            // while SEFAZ answers 108 or 109 when the service is paralysed.
            return string.Format("<retConsStatServ versao=\"3.10\" xmlns=\"{0}\"><tpAmb>{1}</tpAmb><verAplic>{2}</verAplic><cStat>107</cStat><xMotivo>Servico em Operacao</xMotivo><cUF>{3}</cUF><dhRecbto>{4}</dhRecbto><tMed>1</tMed></retConsStatServ>",
                NS, Valor(doc, "tpAmb"), VerAplic, Valor(doc, "cUF"), Agora());
        }

        private string ConsultaCadastro(XmlDocument doc)
        {
            string uf = Valor(doc, "UF");
            string campo = new[] { "CNPJ", "CPF", "IE" }.First(c => Valor(doc, c) != null);
            string documento = Valor(doc, campo);

            List<XmlElement> encontrados = _cadastro.GetElementsByTagName("infCad").OfType<XmlElement>()
                .Where(e => e["UF"].InnerText == uf && e[campo] != null && e[campo].InnerText == documento).ToList();

            string cStat, xMotivo;
            if (encontrados.Count > 0)
            {
                cStat = encontrados.Count == 1 ? "111" : "112";
                xMotivo = encontrados.Count == 1 ? "Consulta cadastro com uma ocorrencia" : "Consulta cadastro com mais de uma ocorrencia";
            }
            else
            {
                cStat = campo == "CNPJ" ? "259" : campo == "IE" ? "261" : "264";
                xMotivo = string.Format("Rejeicao: {0} da consulta nao cadastrado como contribuinte na UF", campo);
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<retConsCad versao=\"2.00\" xmlns=\"{0}\"><infCons><verAplic>{1}</verAplic><cStat>{2}</cStat><xMotivo>{3}</xMotivo><UF>{4}</UF><{5}>{6}</{5}><dhCons>{7}</dhCons><cUF>{8}</cUF>",
                NS, VerAplic, cStat, xMotivo, uf, campo, documento, Agora(), CodigoUF(uf));
            foreach (XmlElement infCad in encontrados)
                sb.Append(infCad.OuterXml.Replace(" xmlns=\"" + NS + "\"", ""));
            sb.Append("</infCons></retConsCad>");
            return sb.ToString();
        }

        private string Inutilizacao(XmlDocument doc)
        {
            string tpAmb = Valor(doc, "tpAmb"), cUF = Valor(doc, "cUF"), ano = Valor(doc, "ano"), cnpj = Valor(doc, "CNPJ");
            string mod = Valor(doc, "mod"), serie = Valor(doc, "serie");
            long ini = long.Parse(Valor(doc, "nNFIni")), fin = long.Parse(Valor(doc, "nNFFin"));
            string id = ((XmlElement)doc.GetElementsByTagName("infInut")[0]).GetAttribute("Id");
            string idEsperado = string.Format("ID{0}{1}{2}{3}{4}{5}{6}", cUF, ano, cnpj, mod, serie.PadLeft(3, '0'), ini.ToString().PadLeft(9, '0'), fin.ToString().PadLeft(9, '0'));

            string cStat, xMotivo, nProt = null;
            if (!AssinaturaValida(doc, "infInut"))
            { cStat = "297"; xMotivo = "Rejeicao: Assinatura difere do calculado"; }
            else if (id != idEsperado)
            { cStat = "453"; xMotivo = "Rejeicao: Ano de inutilizacao nao pode ser superior ao Ano atual ou Id invalido"; }
            else if (fin < ini)
            { cStat = "254"; xMotivo = "Rejeicao: Numero final menor que o numero inicial"; }
            else if (_inutilizadas.Any(f => f[0] == cnpj && f[1] == mod && f[2] == serie && long.Parse(f[3]) <= fin && ini <= long.Parse(f[4])))
            { cStat = "256"; xMotivo = "Rejeicao: Uma NF-e da faixa ja esta inutilizada na Base de dados da SEFAZ"; }
            else if (_notas.Keys.Any(c => c.Substring(6, 14) == cnpj && c.Substring(20, 2) == mod && int.Parse(c.Substring(22, 3)) == int.Parse(serie)
                                           && long.Parse(c.Substring(25, 9)) >= ini && long.Parse(c.Substring(25, 9)) <= fin))
            { cStat = "241"; xMotivo = "Rejeicao: Um numero da faixa ja foi utilizado"; }
            else
            {
                _inutilizadas.Add(new[] { cnpj, mod, serie, ini.ToString(), fin.ToString() });
                cStat = "102"; xMotivo = "Inutilizacao de numero homologado";
                nProt = NovoProtocolo(cUF);
            }

            return string.Format("<retInutNFe versao=\"3.10\" xmlns=\"{0}\"><infInut><tpAmb>{1}</tpAmb><verAplic>{2}</verAplic><cStat>{3}</cStat><xMotivo>{4}</xMotivo><cUF>{5}</cUF><ano>{6}</ano><CNPJ>{7}</CNPJ><mod>{8}</mod><serie>{9}</serie><nNFIni>{10}</nNFIni><nNFFin>{11}</nNFFin><dhRecbto>{12}</dhRecbto>{13}</infInut></retInutNFe>",
                NS, tpAmb, VerAplic, cStat, xMotivo, cUF, ano, cnpj, mod, serie, ini, fin, Agora(), nProt == null ? "" : "<nProt>" + nProt + "</nProt>");
        }

        private string Autorizacao(XmlDocument doc)
        {
            string tpAmb = Valor(doc, "tpAmb"), cUF = Valor(doc, "cUF");
            string nRec = cUF + (_sequencia++).ToString().PadLeft(13, '0');
            StringBuilder protocolos = new StringBuilder();

            foreach (XmlElement nfe in doc.GetElementsByTagName("NFe").OfType<XmlElement>().ToList())
            {
                XmlDocument nota = new XmlDocument();
                nota.PreserveWhitespace = true;
                nota.LoadXml(nfe.OuterXml);
                protocolos.Append(AutorizarNota(nota, nRec));
            }
            // The lote's protocols are stored already processed, so a later consReciNFe finds it
            // at once with cStat 104 and never gets the 105 "lote em processamento" answer that
            // SEFAZ can give while a lote is still queued.
            _lotes[nRec] = protocolos.ToString();

            return string.Format("<retEnviNFe versao=\"3.10\" xmlns=\"{0}\"><tpAmb>{1}</tpAmb><verAplic>{2}</verAplic><cStat>103</cStat><xMotivo>Lote recebido com sucesso</xMotivo><cUF>{3}</cUF><dhRecbto>{4}</dhRecbto><infRec><nRec>{5}</nRec><tMed>1</tMed></infRec></retEnviNFe>",
                NS, tpAmb, VerAplic, cUF, Agora(), nRec);
        }

        private string AutorizarNota(XmlDocument nota, string nRec)
        {
            XmlElement infNFe = (XmlElement)nota.GetElementsByTagName("infNFe")[0];
            string id = infNFe.GetAttribute("Id");
            string chave = id.StartsWith("NFe") ? id.Substring(3) : id;
            string tpAmb = Valor(nota, "tpAmb");
            string cStat, xMotivo, nProt = null, digVal = null;

            string chaveCampos = Valor(nota, "cUF") + Valor(nota, "dhEmi").Substring(2, 2) + Valor(nota, "dhEmi").Substring(5, 2)
                + ((XmlElement)nota.GetElementsByTagName("emit")[0])["CNPJ"].InnerText + Valor(nota, "mod") + Valor(nota, "serie").PadLeft(3, '0')
                + Valor(nota, "nNF").PadLeft(9, '0') + Valor(nota, "tpEmis") + Valor(nota, "cNF") + Valor(nota, "cDV");

            // Only the signature, the access key and the runtime state are checked here, with no
            // XML Schema validation of the note, whereas SEFAZ rejects a note that fails its
            // schema with cStat 225 before any of these checks.
            if (!AssinaturaValida(nota, "infNFe"))
            { cStat = "297"; xMotivo = "Rejeicao: Assinatura difere do calculado"; }
            else if (!id.StartsWith("NFe") || !ChaveValida(chave))
            { cStat = "253"; xMotivo = "Rejeicao: Digito Verificador da chave de acesso composta invalida"; }
            else if (chave != chaveCampos)
            { cStat = "502"; xMotivo = "Rejeicao: Erro na Chave de Acesso - Campo Id nao corresponde a concatenacao dos campos correspondentes"; }
            else if (_notas.ContainsKey(chave))
            { cStat = "204"; xMotivo = string.Format("Rejeicao: Duplicidade de NF-e [nProt:{0}]", _notas[chave].Protocolo); }
            else if (_inutilizadas.Any(f => f[0] == chave.Substring(6, 14) && f[1] == chave.Substring(20, 2) && int.Parse(f[2]) == int.Parse(chave.Substring(22, 3))
                                          && long.Parse(f[3]) <= long.Parse(chave.Substring(25, 9)) && long.Parse(chave.Substring(25, 9)) <= long.Parse(f[4])))
            { cStat = "206"; xMotivo = "Rejeicao: NF-e ja esta inutilizada na Base de dados da SEFAZ"; }
            else
            {
                cStat = "100"; xMotivo = "Autorizado o uso da NF-e";
                nProt = NovoProtocolo(chave.Substring(0, 2));
                digVal = nota.GetElementsByTagName("DigestValue")[0].InnerText;
                XmlElement dest = (XmlElement)nota.GetElementsByTagName("dest")[0];
                _notas[chave] = new NotaRegistrada
                {
                    Chave = chave,
                    Protocolo = nProt,
                    DhRecbto = Agora(),
                    DigVal = digVal,
                    CnpjDestinatario = dest != null && dest["CNPJ"] != null ? dest["CNPJ"].InnerText : null,
                    CpfDestinatario = dest != null && dest["CPF"] != null ? dest["CPF"].InnerText : null
                };
            }

            return ProtNFe(tpAmb, chave, nProt == null ? Agora() : _notas[chave].DhRecbto, nProt, digVal, cStat, xMotivo);
        }

        private string RetornoAutorizacao(XmlDocument doc)
        {
            string tpAmb = Valor(doc, "tpAmb"), nRec = Valor(doc, "nRec");
            string cUF = nRec.Length >= 2 ? nRec.Substring(0, 2) : "";
            string protocolos;
            bool encontrado = _lotes.TryGetValue(nRec, out protocolos);

            return string.Format("<retConsReciNFe versao=\"3.10\" xmlns=\"{0}\"><tpAmb>{1}</tpAmb><verAplic>{2}</verAplic><nRec>{3}</nRec><cStat>{4}</cStat><xMotivo>{5}</xMotivo><cUF>{6}</cUF><dhRecbto>{7}</dhRecbto>{8}</retConsReciNFe>",
                NS, tpAmb, VerAplic, nRec, encontrado ? "104" : "106", encontrado ? "Lote processado" : "Rejeicao: Lote nao localizado", cUF, Agora(), encontrado ? protocolos : "");
        }

        private string ConsultaSituacao(XmlDocument doc)
        {
            string tpAmb = Valor(doc, "tpAmb"), chave = Valor(doc, "chNFe");
            NotaRegistrada nota;
            string cStat, xMotivo, detalhe = "";

            if (!ChaveValida(chave))
            { cStat = "236"; xMotivo = "Rejeicao: Chave de Acesso invalida (Digito Verificador)"; }
            else if (!_notas.TryGetValue(chave, out nota))
            { cStat = "217"; xMotivo = "Rejeicao: NF-e nao consta na base de dados da SEFAZ"; }
            else
            {
                bool cancelada = nota.ProtocoloCancelamento != null;
                cStat = cancelada ? "101" : "100";
                xMotivo = cancelada ? "Cancelamento de NF-e homologado" : "Autorizado o uso da NF-e";
                detalhe = ProtNFe(tpAmb, chave, nota.DhRecbto, nota.Protocolo, nota.DigVal, "100", "Autorizado o uso da NF-e") + string.Concat(nota.ProcEventos);
            }

            return string.Format("<retConsSitNFe versao=\"3.10\" xmlns=\"{0}\"><tpAmb>{1}</tpAmb><verAplic>{2}</verAplic><cStat>{3}</cStat><xMotivo>{4}</xMotivo><cUF>{5}</cUF><dhRecbto>{6}</dhRecbto><chNFe>{7}</chNFe>{8}</retConsSitNFe>",
                NS, tpAmb, VerAplic, cStat, xMotivo, chave.Substring(0, 2), Agora(), chave, detalhe);
        }

        private string RecepcaoEvento(XmlDocument doc)
        {
            StringBuilder retornos = new StringBuilder();
            string tpAmb = Valor(doc, "tpAmb"), cOrgao = Valor(doc, "cOrgao");

            foreach (XmlElement evento in doc.GetElementsByTagName("evento").OfType<XmlElement>().ToList())
            {
                XmlDocument ev = new XmlDocument();
                ev.PreserveWhitespace = true;
                ev.LoadXml(evento.OuterXml);
                retornos.Append(RegistrarEvento(ev));
            }

            return string.Format("<retEnvEvento versao=\"1.00\" xmlns=\"{0}\"><idLote>{1}</idLote><tpAmb>{2}</tpAmb><verAplic>{3}</verAplic><cOrgao>{4}</cOrgao><cStat>128</cStat><xMotivo>Lote de Evento Processado</xMotivo>{5}</retEnvEvento>",
                NS, Valor(doc, "idLote"), tpAmb, VerAplic, cOrgao, retornos);
        }

        private string RegistrarEvento(XmlDocument ev)
        {
            string chave = Valor(ev, "chNFe"), tpEvento = Valor(ev, "tpEvento"), nSeq = Valor(ev, "nSeqEvento");
            string tpAmb = Valor(ev, "tpAmb"), cOrgao = Valor(ev, "cOrgao");
            string autor = Valor(ev, "CNPJ") ?? Valor(ev, "CPF");
            string id = ((XmlElement)ev.GetElementsByTagName("infEvento")[0]).GetAttribute("Id");
            NotaRegistrada nota;
            _notas.TryGetValue(chave ?? "", out nota);
            string cStat, xMotivo, nProt = null;
            // Any event type other than 110111 and 110110 is named "Confirmacao da Operacao" and
            // goes through the same checks, so an unknown type can still be registered, whereas
            // SEFAZ accepts only the event types it defines.
            string xEvento = tpEvento == "110111" ? "Cancelamento" : tpEvento == "110110" ? "Carta de Correcao" : "Confirmacao da Operacao";

            // A cancellation is accepted at any time after authorization, while SEFAZ rejects one
            // sent after its cancellation deadline, with cStat 501.
            if (!AssinaturaValida(ev, "infEvento"))
            { cStat = "297"; xMotivo = "Rejeicao: Assinatura difere do calculado"; }
            else if (id != "ID" + tpEvento + chave + nSeq.PadLeft(2, '0'))
            { cStat = "490"; xMotivo = "Rejeicao: Id do evento nao corresponde aos campos do evento"; }
            else if (nota == null)
            { cStat = "494"; xMotivo = "Rejeicao: Chave de Acesso inexistente"; }
            else if (nota.Eventos.Contains(tpEvento + nSeq))
            { cStat = "573"; xMotivo = "Rejeicao: Duplicidade de Evento"; }
            else if (nota.ProtocoloCancelamento != null)
            { cStat = "580"; xMotivo = "Rejeicao: NF-e cancelada"; }
            else if (tpEvento == "110111" && Valor(ev, "nProt") != nota.Protocolo)
            { cStat = "222"; xMotivo = "Rejeicao: Protocolo de Autorizacao de Uso difere do cadastrado"; }
            else if (tpEvento != "210200" && autor != chave.Substring(6, 14))
            { cStat = "574"; xMotivo = "Rejeicao: O autor do evento diverge do emissor da NF-e"; }
            else if (tpEvento == "210200" && autor != nota.CnpjDestinatario && autor != nota.CpfDestinatario)
            { cStat = "596"; xMotivo = "Rejeicao: O autor do evento diverge do destinatario da NF-e"; }
            else
            {
                cStat = "135"; xMotivo = "Evento registrado e vinculado a NF-e";
                nProt = NovoProtocolo(chave.Substring(0, 2));
                nota.Eventos.Add(tpEvento + nSeq);
                if (tpEvento == "110111")
                    nota.ProtocoloCancelamento = nProt;
            }

            string retEvento = string.Format("<retEvento versao=\"1.00\"><infEvento><tpAmb>{0}</tpAmb><verAplic>{1}</verAplic><cOrgao>{2}</cOrgao><cStat>{3}</cStat><xMotivo>{4}</xMotivo><chNFe>{5}</chNFe><tpEvento>{6}</tpEvento><xEvento>{7}</xEvento><nSeqEvento>{8}</nSeqEvento><dhRegEvento>{9}</dhRegEvento>{10}</infEvento></retEvento>",
                tpAmb, VerAplic, cOrgao, cStat, xMotivo, chave, tpEvento, xEvento, nSeq, Agora(), nProt == null ? "" : "<nProt>" + nProt + "</nProt>");
            if (nProt != null)
                nota.ProcEventos.Add(string.Format("<procEventoNFe versao=\"1.00\">{0}{1}</procEventoNFe>", ev.DocumentElement.OuterXml.Replace(" xmlns=\"" + NS + "\"", ""), retEvento));
            return retEvento;
        }

        #endregion

        #region Conferências e auxiliares

        /// <summary>
        /// Confere a assinatura do elemento com o certificado do KeyInfo e a referência "#" + Id do elemento.
        /// </summary>
        private static bool AssinaturaValida(XmlDocument doc, string tag)
        {
            XmlElement assinatura = (XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
            XmlElement assinado = (XmlElement)doc.GetElementsByTagName(tag)[0];
            if (assinatura == null || assinado == null)
                return false;
            SignedXml signedXml = new SignedXml(doc);
            signedXml.LoadXml(assinatura);
            Reference referencia = (Reference)signedXml.SignedInfo.References[0];
            return referencia.Uri == "#" + assinado.GetAttribute("Id") && signedXml.CheckSignature();
        }

        /// <summary>
        /// Confere os 44 dígitos da chave de acesso e o dígito verificador (módulo 11, pesos 2 a 9).
        /// </summary>
        public static bool ChaveValida(string chave)
        {
            if (chave == null || chave.Length != 44 || !chave.All(char.IsDigit))
                return false;
            int soma = 0, peso = 2;
            for (int i = 42; i >= 0; i--)
            {
                soma += (chave[i] - '0') * peso;
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            int dv = resto < 2 ? 0 : 11 - resto;
            return chave[43] - '0' == dv;
        }

        private static string ProtNFe(string tpAmb, string chave, string dhRecbto, string nProt, string digVal, string cStat, string xMotivo)
        {
            return string.Format("<protNFe versao=\"3.10\"><infProt{0}><tpAmb>{1}</tpAmb><verAplic>{2}</verAplic><chNFe>{3}</chNFe><dhRecbto>{4}</dhRecbto>{5}{6}<cStat>{7}</cStat><xMotivo>{8}</xMotivo></infProt></protNFe>",
                nProt == null ? "" : " Id=\"ID" + nProt + "\"", tpAmb, VerAplic, chave, dhRecbto,
                nProt == null ? "" : "<nProt>" + nProt + "</nProt>", digVal == null ? "" : "<digVal>" + digVal + "</digVal>", cStat, xMotivo);
        }

        private string NovoProtocolo(string cUF)
        {
            return "1" + cUF + DateTime.Now.ToString("yy") + (_sequencia++).ToString().PadLeft(10, '0');
        }

        private static string Valor(XmlDocument doc, string tag)
        {
            XmlNodeList nos = doc.GetElementsByTagName(tag);
            return nos.Count > 0 ? nos[0].InnerText : null;
        }

        private static string Agora()
        {
            return DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
        }

        private static string CodigoUF(string uf)
        {
            string[] siglas = { "RO", "AC", "AM", "RR", "PA", "AP", "TO", "MA", "PI", "CE", "RN", "PB", "PE", "AL", "SE", "BA", "MG", "ES", "RJ", "SP", "PR", "SC", "RS", "MS", "MT", "GO", "DF" };
            int[] codigos = { 11, 12, 13, 14, 15, 16, 17, 21, 22, 23, 24, 25, 26, 27, 28, 29, 31, 32, 33, 35, 41, 42, 43, 50, 51, 52, 53 };
            int i = Array.IndexOf(siglas, uf);
            return i < 0 ? "" : codigos[i].ToString();
        }

        #endregion
    }
}
