/*
 * Describes one fiscal document that an NF-e refers to. It combines a kind from TipoReferenciada
 * with separate field groups for NF-e and CT-e access keys, NF, NFP and ECF references. Every
 * property is a plain get/set over its own private field. Nothing here ties the kind to the group
 * that is filled, checks formats, or clears the other groups. Callers must fill the group that
 * matches TReferenciada, and readers must look only at that group.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Documento fiscal referenciado pela NFe.
    /// </summary>
    public class NFeReferenciada
    {
        /// <summary>
        /// Tipo do documento referenciado.
        /// </summary>
        public enum TipoReferenciada
        {
            /// <summary>
            /// Members have no explicit values, so NF is 0 and is also the kind of a new, unset
            /// object. Inserting or reordering members changes the numbers of the members after
            /// them.
            /// </summary>
            NF,
            ECF,
            CTe,
            NFP,
            NFe
        }

        #region Variáveis Locais

        private NFeReferenciada.TipoReferenciada _tReferenciada;
        private string _refNFeChaveAcesso;
        private string _refCTeChaveAcesso;
        /// <summary>
        /// Year-month values, series and document numbers are kept as strings with no length or
        /// digit check, so they pass on exactly as given.
        /// </summary>
        private string _refNFAnoMes;
        private string _refNFCNPJ;
        private string _refNFSerie;
        private string _refNFNumeroNF;
        /// <summary>
        /// The NF and NFP state codes are int, so an unset code reads 0, not null.
        /// </summary>
        private int _refNFCodUF;
        private string _refNFPAnoMes;
        private string _refNFPCNPJ;
        /// <summary>
        /// The NFP group has both a CNPJ and a CPF field. The class does not stop both from being
        /// set, or both from being left null.
        /// </summary>
        private string _refNFPCPF;
        private string _refNFPIE;
        private string _refNFPModelo;
        private string _refNFPSerie;
        private string _refNFPNumeroNF;
        private int _refNFPCodUF;
        /// <summary>
        /// The ECF group is three strings with no state code or series of their own.
        /// </summary>
        private string _refECFModelo;
        private string _refECFNumeroECF;
        private string _refECFNumeroCOO;

        #endregion

        #region Elementos do documento referenciado

        public NFeReferenciada.TipoReferenciada TReferenciada
        {
            get { return _tReferenciada; }
            set { _tReferenciada = value; }
        }

        public string Ref_NFe_ChaveAcesso
        {
            get { return _refNFeChaveAcesso; }
            set { _refNFeChaveAcesso = value; }
        }

        public string Ref_CTe_ChaveAcesso
        {
            get { return _refCTeChaveAcesso; }
            set { _refCTeChaveAcesso = value; }
        }

        public string Ref_NF_AnoMes
        {
            get { return _refNFAnoMes; }
            set { _refNFAnoMes = value; }
        }

        public string Ref_NF_CNPJ
        {
            get { return _refNFCNPJ; }
            set { _refNFCNPJ = value; }
        }

        public string Ref_NF_Serie
        {
            get { return _refNFSerie; }
            set { _refNFSerie = value; }
        }

        public string Ref_NF_NumeroNF
        {
            get { return _refNFNumeroNF; }
            set { _refNFNumeroNF = value; }
        }

        public int Ref_NF_CodUF
        {
            get { return _refNFCodUF; }
            set { _refNFCodUF = value; }
        }

        public string Ref_NFP_AnoMes
        {
            get { return _refNFPAnoMes; }
            set { _refNFPAnoMes = value; }
        }

        public string Ref_NFP_CNPJ
        {
            get { return _refNFPCNPJ; }
            set { _refNFPCNPJ = value; }
        }

        public string Ref_NFP_CPF
        {
            get { return _refNFPCPF; }
            set { _refNFPCPF = value; }
        }

        public string Ref_NFP_IE
        {
            get { return _refNFPIE; }
            set { _refNFPIE = value; }
        }

        public string Ref_NFP_Modelo
        {
            get { return _refNFPModelo; }
            set { _refNFPModelo = value; }
        }

        public string Ref_NFP_Serie
        {
            get { return _refNFPSerie; }
            set { _refNFPSerie = value; }
        }

        public string Ref_NFP_NumeroNF
        {
            get { return _refNFPNumeroNF; }
            set { _refNFPNumeroNF = value; }
        }

        public int Ref_NFP_CodUF
        {
            get { return _refNFPCodUF; }
            set { _refNFPCodUF = value; }
        }

        public string Ref_ECF_Modelo
        {
            get { return _refECFModelo; }
            set { _refECFModelo = value; }
        }

        public string Ref_ECF_NumeroECF
        {
            get { return _refECFNumeroECF; }
            set { _refECFNumeroECF = value; }
        }

        public string Ref_ECF_NumeroCOO
        {
            get { return _refECFNumeroCOO; }
            set { _refECFNumeroCOO = value; }
        }

        #endregion
    }
}
