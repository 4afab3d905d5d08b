/*
 * Holds one NFC-e DANFE row as plain get/set properties over private fields. Apart from the two
 * image arrays, every value is a string, including totals, item count and dates. All formatting
 * therefore happens before the values are set, and nothing here parses or sums them.
 */
using System;

namespace EvraLix.NF_e.Danfe.ModelView
{
    /// <summary>
    /// Dados do DANFE da NFC-e (dataset dts_danfe_nfce do relatório DanfeNfce).
    /// </summary>
    public class MV_DanfeNfce
    {
        #region Variáveis Locais

        /// <summary>
        /// Logo bytes, null when unset and returned by reference without change.
        /// </summary>
        private byte[] _logoContribuinte;
        private string _razaoSocialEmi;
        private string _cnpjEmi;
        private string _ieEmi;
        private string _imEmi;
        private string _enderecoCompEmi;
        private string _numeroNFCe;
        private string _serieNFCe;
        /// <summary>
        /// Date and time share one string, unlike MV_Danfe, where the issue date is a DateTime.
        /// </summary>
        private string _dataHoraEmissao;
        /// <summary>
        /// Item count and totals are text, so a value such as 10,50 is shown exactly as given.
        /// </summary>
        private string _qtdTotalItens;
        private string _valorTotal;
        private string _valorTotalTrib;
        private string _chaveAcesso;
        private string _cnpjCpfConsumidor;
        private string _razaoSocialCons;
        private string _protocoloAut;
        private string _dataHoraAut;
        /// <summary>
        /// QR code image bytes, stored and returned as the same array.
        /// </summary>
        private byte[] _imagemQR;
        private string _infoComplementares;

        #endregion

        #region Campos do relatório

        /// <summary>
        /// Each accessor reads or writes only its own field.
        /// </summary>
        public byte[] LogoContribuinte
        {
            get { return _logoContribuinte; }
            set { _logoContribuinte = value; }
        }

        public string RazaoSocialEmi
        {
            get { return _razaoSocialEmi; }
            set { _razaoSocialEmi = value; }
        }

        public string CnpjEmi
        {
            get { return _cnpjEmi; }
            set { _cnpjEmi = value; }
        }

        public string IeEmi
        {
            get { return _ieEmi; }
            set { _ieEmi = value; }
        }

        public string ImEmi
        {
            get { return _imEmi; }
            set { _imEmi = value; }
        }

        public string EnderecoCompEmi
        {
            get { return _enderecoCompEmi; }
            set { _enderecoCompEmi = value; }
        }

        public string NumeroNFCe
        {
            get { return _numeroNFCe; }
            set { _numeroNFCe = value; }
        }

        public string SerieNFCe
        {
            get { return _serieNFCe; }
            set { _serieNFCe = value; }
        }

        public string DataHoraEmissao
        {
            get { return _dataHoraEmissao; }
            set { _dataHoraEmissao = value; }
        }

        public string QtdTotalItens
        {
            get { return _qtdTotalItens; }
            set { _qtdTotalItens = value; }
        }

        /// <summary>
        /// Nothing checks that this matches the items or payments; it is only the text that was
        /// set.
        /// </summary>
        public string ValorTotal
        {
            get { return _valorTotal; }
            set { _valorTotal = value; }
        }

        public string ValorTotalTrib
        {
            get { return _valorTotalTrib; }
            set { _valorTotalTrib = value; }
        }

        public string ChaveAcesso
        {
            get { return _chaveAcesso; }
            set { _chaveAcesso = value; }
        }

        public string CnpjCpfConsumidor
        {
            get { return _cnpjCpfConsumidor; }
            set { _cnpjCpfConsumidor = value; }
        }

        public string RazaoSocialCons
        {
            get { return _razaoSocialCons; }
            set { _razaoSocialCons = value; }
        }

        public string ProtocoloAut
        {
            get { return _protocoloAut; }
            set { _protocoloAut = value; }
        }

        public string DataHoraAut
        {
            get { return _dataHoraAut; }
            set { _dataHoraAut = value; }
        }

        public byte[] ImagemQR
        {
            get { return _imagemQR; }
            set { _imagemQR = value; }
        }

        /// <summary>
        /// Last member; null until assigned.
        /// </summary>
        public string InfoComplementares
        {
            get { return _infoComplementares; }
            set { _infoComplementares = value; }
        }

        #endregion
    }
}
