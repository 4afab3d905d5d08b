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
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2\"><cUF></cUF><versaoDados>3.10</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeStatusServico2\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço CadConsultaCadastro2.
        /// </summary>
        public static string SOAP_ConsultaCadastro_v2_00
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2\"><cUF></cUF><versaoDados>2.00</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/CadConsultaCadastro2\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço NfeInutilizacao2.
        /// </summary>
        public static string SOAP_Inut_Numeracao_v2_00
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2\"><cUF></cUF><versaoDados>2.00</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeInutilizacao2\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço NfeAutorizacao, para o lote da NF-e.
        /// </summary>
        public static string SOAP_Request_NfeRecepcao2_v3_10
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao\"><cUF></cUF><versaoDados>3.10</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço NfeAutorizacao, para o lote da NFC-e.
        /// </summary>
        public static string SOAP_Request_NfCeRecepcao2_v3_10
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao\"><cUF></cUF><versaoDados>3.10</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeAutorizacao\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço NfeRetAutorizacao.
        /// </summary>
        public static string SOAP_ConsultaReciboNFe
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao\"><cUF></cUF><versaoDados>3.10</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeRetAutorizacao\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço NfeConsulta2.
        /// </summary>
        public static string SOAP_ConsultaSituacaoNFE_3_10
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2\"><cUF></cUF><versaoDados>3.10</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/NfeConsulta2\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço RecepcaoEvento, para o cancelamento.
        /// </summary>
        public static string SOAP_Cancelamento
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento\"><cUF></cUF><versaoDados>1.00</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço RecepcaoEvento, para a carta de correção.
        /// </summary>
        public static string SOAP_CartaCorrecao
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento\"><cUF></cUF><versaoDados>1.00</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }

        /// <summary>
        /// Envelope do serviço RecepcaoEvento, para a confirmação da operação.
        /// </summary>
        public static string SOAP_RecepcaoEvento
        {
            get { return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap12:Envelope xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:soap12=\"http://www.w3.org/2003/05/soap-envelope\"><soap12:Header><nfeCabecMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento\"><cUF></cUF><versaoDados>1.00</versaoDados></nfeCabecMsg></soap12:Header><soap12:Body><nfeDadosMsg xmlns=\"http://www.portalfiscal.inf.br/nfe/wsdl/RecepcaoEvento\"></nfeDadosMsg></soap12:Body></soap12:Envelope>"; }
        }
        #endregion
    }
}
