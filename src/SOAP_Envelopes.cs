namespace EvraLix.NF_e
{
    /// <summary>
    /// Modelos dos envelopes SOAP 1.2 de cada serviço da SEFAZ: cabeçalho nfeCabecMsg (cUF e versaoDados)
    /// e nfeDadosMsg vazio, no namespace do serviço a que o envelope é enviado.
    /// </summary>
    public static class SOAP_Envelopes
    {
        #region Envelopes

        /// <summary>
        /// Modelo do pedido de inutilização (inutNFe 3.10); recebe o infInut assinado e a assinatura.
        /// </summary>
        public static string NFE_Inutirilizacao
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><inutNFe versao=\"3.10\" xmlns=\"http://www.portalfiscal.inf.br/nfe\"></inutNFe>"; }
        }

        /// <summary>
        /// Envelope do serviço NfeStatusServico2.
        /// </summary>
        public static string SOAP_ConsultaStatusServico
        {
            get { return Envelope("NfeStatusServico2", "3.10"); }
        }

        /// <summary>
        /// Envelope do serviço CadConsultaCadastro2.
        /// </summary>
        public static string SOAP_ConsultaCadastro_v2_00
        {
            get { return Envelope("CadConsultaCadastro2", "2.00"); }
        }

        /// <summary>
        /// Envelope do serviço NfeInutilizacao2.
        /// </summary>
        public static string SOAP_Inut_Numeracao_v2_00
        {
            get { return Envelope("NfeInutilizacao2", "2.00"); }
        }

        /// <summary>
        /// Envelope do serviço NfeAutorizacao, para o lote da NF-e.
        /// </summary>
        public static string SOAP_Request_NfeRecepcao2_v3_10
        {
            get { return Envelope("NfeAutorizacao", "3.10"); }
        }

        /// <summary>
        /// Envelope do serviço NfeAutorizacao, para o lote da NFC-e.
        /// </summary>
        public static string SOAP_Request_NfCeRecepcao2_v3_10
        {
            get { return Envelope("NfeAutorizacao", "3.10"); }
        }

        /// <summary>
        /// Envelope do serviço NfeRetAutorizacao.
        /// </summary>
        public static string SOAP_ConsultaReciboNFe
        {
            get { return Envelope("NfeRetAutorizacao", "3.10"); }
        }

        /// <summary>
        /// Envelope do serviço NfeConsulta2.
        /// </summary>
        public static string SOAP_ConsultaSituacaoNFE_3_10
        {
            get { return Envelope("NfeConsulta2", "3.10"); }
        }

        /// <summary>
        /// Envelope do serviço RecepcaoEvento, para o cancelamento.
        /// </summary>
        public static string SOAP_Cancelamento
        {
            get { return Envelope("RecepcaoEvento", "1.00"); }
        }

        /// <summary>
        /// Envelope do serviço RecepcaoEvento, para a carta de correção.
        /// </summary>
        public static string SOAP_CartaCorrecao
        {
            get { return Envelope("RecepcaoEvento", "1.00"); }
        }

        /// <summary>
        /// Envelope do serviço RecepcaoEvento, para a confirmação da operação.
        /// </summary>
        public static string SOAP_RecepcaoEvento
        {
            get { return Envelope("RecepcaoEvento", "1.00"); }
        }
        #endregion

        /// <summary>
        /// Monta o envelope SOAP 1.2 do serviço: cabeçalho com cUF vazio e a versão dos dados, e nfeDadosMsg vazio.
        /// </summary>
        /// <param name="servico">Nome do serviço no namespace http://www.portalfiscal.inf.br/nfe/wsdl/</param>
        /// <param name="versaoDados">Versão do leiaute dos dados</param>
        private static string Envelope(string servico, string versaoDados)
        {
            string ns = "http://www.portalfiscal.inf.br/nfe/wsdl/" + servico;
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\">"
                + "<soap12:Header><nfeCabecMsg xmlns=\"" + ns + "\"><cUF></cUF><versaoDados>" + versaoDados + "</versaoDados></nfeCabecMsg></soap12:Header>"
                + "<soap12:Body><nfeDadosMsg xmlns=\"" + ns + "\"></nfeDadosMsg></soap12:Body></soap12:Envelope>";
        }
    }
}
