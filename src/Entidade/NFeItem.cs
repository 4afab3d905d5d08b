/*
 * Holds one product line: identification and units, quantities and values, and the base, rate and
 * amount of each tax group, plus lists of medicine, fuel, import and export details. Each property
 * reads or writes its own backing field with no checks, no rounding and no derived totals.
 * Consistency between quantity, unit price and total, or between a tax base, rate and amount, is
 * left to whoever fills the object. The constructor creates the four lists empty so entries can be
 * added right away.
 */
using System;
using System.Collections.Generic;

namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Item (produto) da NFe, com os valores de cada imposto e os grupos de medicamentos, combustíveis, importação e exportação.
    /// </summary>
    public class NFeItem
    {
        /// <summary>
        /// As listas começam vazias, como as da NFe.
        /// </summary>
        public NFeItem()
        {
            // Creating the lists here means a fresh item reports Count 0 instead of throwing on
            // the first Add. The setters can still replace the lists, null included.
            this.Medicamentos = new List<NFeMedicamento>();
            this.Combustiveis = new List<NFeCombustivel>();
            this.ListaDadosImportacao = new List<NFeItemImportacao>();
            this.ListaDadosExportacao = new List<NFeItemExportacao>();
        }

        #region Variáveis Locais

        /// <summary>
        /// Identification fields are strings, so codes such as Prod_CodigoEAN or Prod_NCM keep any
        /// leading zeros. Each is null until set.
        /// </summary>
        private string _prodCodigo;
        private string _prodCodigoEAN;
        private string _prodCodEANTrib;
        private string _prodDescricao;
        private string _prodNCM;
        private string _prodUnidadeComercial;
        private string _prodUnidadeTributavel;
        private string _prodInfoAdicionais;
        private string _prodNumeroPedidoCompra;
        private string _prodItemPedidoCompra;
        private string _prodIpiCNPJProdutor;
        private string _prodIpiClasseEnquad;
        private string _prodIpiCodEnquadra;
        private string _prodIpiCodSelo;
        private string _prodIpiQuatSelo;
        /// <summary>
        /// Prod_Issqn_CodListServ is text while Prod_Issqn_CodMunGerador is an int, so only the
        /// first keeps its written format.
        /// </summary>
        private string _prodIssqnCodListServ;
        /// <summary>
        /// Code fields from here on are ints. Unset, they read as 0, and a code written with
        /// leading zeros, such as 01, is held as 1, so any text output must pad it again.
        /// </summary>
        private int _prodCFOP;
        private int _prodCofinsCst;
        private int _prodIcmsCst;
        private int _prodIcmsModBCST;
        private int _prodIcmsModBaseCalculo;
        private int _prodIcmsMotDes;
        private int _prodIcmsOrig;
        private int _prodIndicadorTotal;
        private int _prodIpiCST;
        private int _prodIssqnCodMunGerador;
        private int _prodIssqnIndISS;
        private int _prodIssqnIndIncentivo;
        private int _prodPisCst;
        /// <summary>
        /// Amounts are decimal, which keeps base-10 values exact (0.1 + 0.2 equals 0.3). No setter
        /// rounds, so the number of decimal places is whatever the caller gives.
        /// </summary>
        private decimal _prodQuantidadeComercial;
        private decimal _prodValorUnitario;
        private decimal _prodValorTotalProdutos;
        private decimal _prodQuantidadeTributavel;
        private decimal _prodValorUnitarioTrib;
        private decimal _prodValorTotalFrete;
        private decimal _prodValorTotalDesconto;
        private decimal _prodValorOutro;
        private decimal _prodValorTotalTributos;
        private decimal _prodIcmsValorBC;
        private decimal _prodIcmsAliquota;
        private decimal _prodIcmsValor;
        private decimal _prodIcmsPercReducaoBC;
        private decimal _prodIcmsValorDes;
        private decimal _prodIcmsPercMargValAdST;
        private decimal _prodIcmsPercRedBCST;
        private decimal _prodIcmsValorBCST;
        private decimal _prodIcmsPercAliquotaST;
        private decimal _prodIcmsValorST;
        private decimal _prodIcmsPercDif;
        private decimal _prodIcmsDif;
        private decimal _prodIcmsValorBCRetST;
        private decimal _prodIcmsValorRetST;
        private decimal _prodIcmsAliqCredSN;
        private decimal _prodIcmsValorCredSN;
        private decimal _prodIpiValorBC;
        private decimal _prodIpiAliquota;
        private decimal _prodIpiValor;
        private decimal _prodPisAliqValorBC;
        private decimal _prodPisAliqPercAliquota;
        private decimal _prodPisQQuantBCProd;
        private decimal _prodPisQValorAliquota;
        private decimal _prodPisOutValorBC;
        private decimal _prodPisOutPercAliquota;
        private decimal _prodPisValor;
        private decimal _prodPisSTValorBC;
        private decimal _prodPisSTPercAliquota;
        private decimal _prodPisSTValor;
        private decimal _prodCofinsAliqValorBC;
        private decimal _prodCofinsAliqPercAliquota;
        private decimal _prodCofinsQQuantBCProd;
        private decimal _prodCofinsQValorAliProd;
        private decimal _prodCofinsOutValorBC;
        private decimal _prodCofinsOutPercAliq;
        private decimal _prodCofinsValor;
        private decimal _prodCofinsSTValorBC;
        private decimal _prodCofinsSTPercAliquota;
        private decimal _prodCofinsSTValor;
        private decimal _prodIssqnValorBC;
        private decimal _prodIssqnValorAliquota;
        private decimal _prodIssqnValor;
        private decimal _prodIiValorBC;
        private decimal _prodIiValorDespAdu;
        private decimal _prodIiValor;
        private decimal _prodIiValorOperFinanc;
        /// <summary>
        /// List fields hold references. The constructor sets them, and each setter stores the list
        /// it is given without copying it.
        /// </summary>
        private List<NFeMedicamento> _medicamentos;
        private List<NFeCombustivel> _combustiveis;
        private List<NFeItemImportacao> _listaDadosImportacao;
        private List<NFeItemExportacao> _listaDadosExportacao;

        #endregion

        #region Elementos do produto

        public string Prod_Codigo
        {
            get { return _prodCodigo; }
            set { _prodCodigo = value; }
        }

        /// <summary>
        /// Prod_CodigoEAN and Prod_CodEANTrib are separate fields, so setting one does not fill the
        /// other.
        /// </summary>
        public string Prod_CodigoEAN
        {
            get { return _prodCodigoEAN; }
            set { _prodCodigoEAN = value; }
        }

        public string Prod_CodEANTrib
        {
            get { return _prodCodEANTrib; }
            set { _prodCodEANTrib = value; }
        }

        public string Prod_Descricao
        {
            get { return _prodDescricao; }
            set { _prodDescricao = value; }
        }

        /// <summary>
        /// Kept as text, so a code such as 01012100 stays eight characters instead of becoming
        /// 1012100.
        /// </summary>
        public string Prod_NCM
        {
            get { return _prodNCM; }
            set { _prodNCM = value; }
        }

        /// <summary>
        /// Prod_UnidadeComercial and Prod_UnidadeTributavel are independent, so an item that uses
        /// the same unit for both needs each one set.
        /// </summary>
        public string Prod_UnidadeComercial
        {
            get { return _prodUnidadeComercial; }
            set { _prodUnidadeComercial = value; }
        }

        public string Prod_UnidadeTributavel
        {
            get { return _prodUnidadeTributavel; }
            set { _prodUnidadeTributavel = value; }
        }

        public string Prod_InfoAdicionais
        {
            get { return _prodInfoAdicionais; }
            set { _prodInfoAdicionais = value; }
        }

        /// <summary>
        /// Prod_NumeroPedidoCompra and Prod_ItemPedidoCompra are both text, so neither is limited
        /// to digits or checked for length.
        /// </summary>
        public string Prod_NumeroPedidoCompra
        {
            get { return _prodNumeroPedidoCompra; }
            set { _prodNumeroPedidoCompra = value; }
        }

        public string Prod_ItemPedidoCompra
        {
            get { return _prodItemPedidoCompra; }
            set { _prodItemPedidoCompra = value; }
        }

        /// <summary>
        /// The IPI text fields default to null, and nothing requires them to be set together with
        /// Prod_IpiCST.
        /// </summary>
        public string Prod_IpiCNPJProdutor
        {
            get { return _prodIpiCNPJProdutor; }
            set { _prodIpiCNPJProdutor = value; }
        }

        public string Prod_IpiClasseEnquad
        {
            get { return _prodIpiClasseEnquad; }
            set { _prodIpiClasseEnquad = value; }
        }

        public string Prod_IpiCodEnquadra
        {
            get { return _prodIpiCodEnquadra; }
            set { _prodIpiCodEnquadra = value; }
        }

        public string Prod_IpiCodSelo
        {
            get { return _prodIpiCodSelo; }
            set { _prodIpiCodSelo = value; }
        }

        /// <summary>
        /// Prod_IpiQuatSelo is a string, so it is held as text rather than as a number, and any
        /// numeric use must parse it.
        /// </summary>
        public string Prod_IpiQuatSelo
        {
            get { return _prodIpiQuatSelo; }
            set { _prodIpiQuatSelo = value; }
        }

        public string Prod_Issqn_CodListServ
        {
            get { return _prodIssqnCodListServ; }
            set { _prodIssqnCodListServ = value; }
        }

        /// <summary>
        /// Held as an int. An unset item reads 0, and any value is accepted because nothing checks
        /// it against a list of codes.
        /// </summary>
        public int Prod_CFOP
        {
            get { return _prodCFOP; }
            set { _prodCFOP = value; }
        }

        public int Prod_CofinsCst
        {
            get { return _prodCofinsCst; }
            set { _prodCofinsCst = value; }
        }

        /// <summary>
        /// A plain int with no list of allowed values, so any number is accepted, negative ones
        /// included.
        /// </summary>
        public int Prod_IcmsCst
        {
            get { return _prodIcmsCst; }
            set { _prodIcmsCst = value; }
        }

        /// <summary>
        /// Prod_IcmsModBCST and Prod_IcmsModBaseCalculo are set separately. Both read 0 when unset,
        /// so 0 cannot be told apart from a mode that was never given.
        /// </summary>
        public int Prod_IcmsModBCST
        {
            get { return _prodIcmsModBCST; }
            set { _prodIcmsModBCST = value; }
        }

        public int Prod_IcmsModBaseCalculo
        {
            get { return _prodIcmsModBaseCalculo; }
            set { _prodIcmsModBaseCalculo = value; }
        }

        public int Prod_IcmsMotDes
        {
            get { return _prodIcmsMotDes; }
            set { _prodIcmsMotDes = value; }
        }

        public int Prod_IcmsOrig
        {
            get { return _prodIcmsOrig; }
            set { _prodIcmsOrig = value; }
        }

        /// <summary>
        /// A plain int with no link to the totals; it does not change what any value field holds.
        /// </summary>
        public int Prod_IndicadorTotal
        {
            get { return _prodIndicadorTotal; }
            set { _prodIndicadorTotal = value; }
        }

        public int Prod_IpiCST
        {
            get { return _prodIpiCST; }
            set { _prodIpiCST = value; }
        }

        /// <summary>
        /// The ISSQN int codes read 0 when unset and are not checked against
        /// Prod_Issqn_CodListServ.
        /// </summary>
        public int Prod_Issqn_CodMunGerador
        {
            get { return _prodIssqnCodMunGerador; }
            set { _prodIssqnCodMunGerador = value; }
        }

        public int Prod_Issqn_IndISS
        {
            get { return _prodIssqnIndISS; }
            set { _prodIssqnIndISS = value; }
        }

        public int Prod_Issqn_IndIncentivo
        {
            get { return _prodIssqnIndIncentivo; }
            set { _prodIssqnIndIncentivo = value; }
        }

        public int Prod_PisCst
        {
            get { return _prodPisCst; }
            set { _prodPisCst = value; }
        }

        /// <summary>
        /// Nothing multiplies quantity by unit price. For 3 units at 2.50, the caller must set
        /// Prod_ValorTotalProdutos to 7.50 itself, and a mismatch is kept as given.
        /// </summary>
        public decimal Prod_QuantidadeComercial
        {
            get { return _prodQuantidadeComercial; }
            set { _prodQuantidadeComercial = value; }
        }

        public decimal Prod_ValorUnitario
        {
            get { return _prodValorUnitario; }
            set { _prodValorUnitario = value; }
        }

        public decimal Prod_ValorTotalProdutos
        {
            get { return _prodValorTotalProdutos; }
            set { _prodValorTotalProdutos = value; }
        }

        /// <summary>
        /// The taxable quantity and unit value are separate from the commercial ones. When the
        /// units match, the same numbers must be set twice, for example 3 and 2.50 in both pairs.
        /// </summary>
        public decimal Prod_QuantidadeTributavel
        {
            get { return _prodQuantidadeTributavel; }
            set { _prodQuantidadeTributavel = value; }
        }

        public decimal Prod_ValorUnitarioTrib
        {
            get { return _prodValorUnitarioTrib; }
            set { _prodValorUnitarioTrib = value; }
        }

        /// <summary>
        /// Freight, discount and other values are stored per item and are not added to or
        /// subtracted from Prod_ValorTotalProdutos here.
        /// </summary>
        public decimal Prod_ValorTotalFrete
        {
            get { return _prodValorTotalFrete; }
            set { _prodValorTotalFrete = value; }
        }

        public decimal Prod_ValorTotalDesconto
        {
            get { return _prodValorTotalDesconto; }
            set { _prodValorTotalDesconto = value; }
        }

        public decimal Prod_ValorOutro
        {
            get { return _prodValorOutro; }
            set { _prodValorOutro = value; }
        }

        /// <summary>
        /// Not summed from the tax amounts below; the caller computes it and sets it.
        /// </summary>
        public decimal Prod_ValorTotalTributos
        {
            get { return _prodValorTotalTributos; }
            set { _prodValorTotalTributos = value; }
        }

        /// <summary>
        /// The ICMS amount is not computed from base and rate. A base of 100.00 at 18 gives 18.00
        /// only if the caller works it out, and nothing here fixes which scale the rate uses.
        /// </summary>
        public decimal Prod_IcmsValorBC
        {
            get { return _prodIcmsValorBC; }
            set { _prodIcmsValorBC = value; }
        }

        public decimal Prod_IcmsAliquota
        {
            get { return _prodIcmsAliquota; }
            set { _prodIcmsAliquota = value; }
        }

        public decimal Prod_IcmsValor
        {
            get { return _prodIcmsValor; }
            set { _prodIcmsValor = value; }
        }

        /// <summary>
        /// The reduction percentage is only stored; Prod_IcmsValorBC is not lowered by it.
        /// </summary>
        public decimal Prod_IcmsPercReducaoBC
        {
            get { return _prodIcmsPercReducaoBC; }
            set { _prodIcmsPercReducaoBC = value; }
        }

        public decimal Prod_IcmsValorDes
        {
            get { return _prodIcmsValorDes; }
            set { _prodIcmsValorDes = value; }
        }

        /// <summary>
        /// The ST margin, reduction, base, rate and value are five independent fields, each 0 until
        /// set, with no link between them.
        /// </summary>
        public decimal Prod_IcmsPercMargValAdST
        {
            get { return _prodIcmsPercMargValAdST; }
            set { _prodIcmsPercMargValAdST = value; }
        }

        public decimal Prod_IcmsPercRedBCST
        {
            get { return _prodIcmsPercRedBCST; }
            set { _prodIcmsPercRedBCST = value; }
        }

        public decimal Prod_IcmsValorBCST
        {
            get { return _prodIcmsValorBCST; }
            set { _prodIcmsValorBCST = value; }
        }

        public decimal Prod_IcmsPercAliquotaST
        {
            get { return _prodIcmsPercAliquotaST; }
            set { _prodIcmsPercAliquotaST = value; }
        }

        public decimal Prod_IcmsValorST
        {
            get { return _prodIcmsValorST; }
            set { _prodIcmsValorST = value; }
        }

        /// <summary>
        /// Prod_IcmsPercDif and Prod_IcmsDif are stored apart, and the amount is not derived from
        /// the percentage.
        /// </summary>
        public decimal Prod_IcmsPercDif
        {
            get { return _prodIcmsPercDif; }
            set { _prodIcmsPercDif = value; }
        }

        public decimal Prod_IcmsDif
        {
            get { return _prodIcmsDif; }
            set { _prodIcmsDif = value; }
        }

        /// <summary>
        /// The retained ST base and value default to 0, the same value as a real zero amount.
        /// </summary>
        public decimal Prod_IcmsValorBCRetST
        {
            get { return _prodIcmsValorBCRetST; }
            set { _prodIcmsValorBCRetST = value; }
        }

        public decimal Prod_IcmsValorRetST
        {
            get { return _prodIcmsValorRetST; }
            set { _prodIcmsValorRetST = value; }
        }

        /// <summary>
        /// The SN credit rate and value are separate, and no product of rate and base is formed
        /// here.
        /// </summary>
        public decimal Prod_IcmsAliqCredSN
        {
            get { return _prodIcmsAliqCredSN; }
            set { _prodIcmsAliqCredSN = value; }
        }

        public decimal Prod_IcmsValorCredSN
        {
            get { return _prodIcmsValorCredSN; }
            set { _prodIcmsValorCredSN = value; }
        }

        /// <summary>
        /// IPI base, rate and value follow the same rule as ICMS: each is set directly, and none is
        /// derived from the others.
        /// </summary>
        public decimal Prod_IpiValorBC
        {
            get { return _prodIpiValorBC; }
            set { _prodIpiValorBC = value; }
        }

        public decimal Prod_IpiAliquota
        {
            get { return _prodIpiAliquota; }
            set { _prodIpiAliquota = value; }
        }

        public decimal Prod_IpiValor
        {
            get { return _prodIpiValor; }
            set { _prodIpiValor = value; }
        }

        /// <summary>
        /// PIS has parallel field sets for the Aliq, Q, Out and ST forms. Prod_Pis_Valor is one
        /// shared amount that does not depend on which set was filled, and unused fields stay 0.
        /// </summary>
        public decimal Prod_PisAliq_ValorBC
        {
            get { return _prodPisAliqValorBC; }
            set { _prodPisAliqValorBC = value; }
        }

        public decimal Prod_PisAliq_PercAliquota
        {
            get { return _prodPisAliqPercAliquota; }
            set { _prodPisAliqPercAliquota = value; }
        }

        /// <summary>
        /// Held as decimal, so fractional quantities such as 2.5 are kept.
        /// </summary>
        public decimal Prod_PisQ_QuantBCProd
        {
            get { return _prodPisQQuantBCProd; }
            set { _prodPisQQuantBCProd = value; }
        }

        public decimal Prod_PisQ_ValorAliquota
        {
            get { return _prodPisQValorAliquota; }
            set { _prodPisQValorAliquota = value; }
        }

        public decimal Prod_PisOut_ValorBC
        {
            get { return _prodPisOutValorBC; }
            set { _prodPisOutValorBC = value; }
        }

        public decimal Prod_PisOut_PercAliquota
        {
            get { return _prodPisOutPercAliquota; }
            set { _prodPisOutPercAliquota = value; }
        }

        public decimal Prod_Pis_Valor
        {
            get { return _prodPisValor; }
            set { _prodPisValor = value; }
        }

        /// <summary>
        /// PIS ST has its own base, rate and value, apart from Prod_Pis_Valor, so setting one group
        /// leaves the other unchanged.
        /// </summary>
        public decimal Prod_PisST_ValorBC
        {
            get { return _prodPisSTValorBC; }
            set { _prodPisSTValorBC = value; }
        }

        public decimal Prod_PisST_PercAliquota
        {
            get { return _prodPisSTPercAliquota; }
            set { _prodPisSTPercAliquota = value; }
        }

        public decimal Prod_PisST_Valor
        {
            get { return _prodPisSTValor; }
            set { _prodPisSTValor = value; }
        }

        /// <summary>
        /// COFINS mirrors the PIS layout with Aliq, Q, Out and ST sets and one Prod_Cofins_Valor.
        /// The names differ slightly, as in Prod_CofinsQ_ValorAliProd and Prod_CofinsOut_PercAliq.
        /// </summary>
        public decimal Prod_CofinsAliq_ValorBC
        {
            get { return _prodCofinsAliqValorBC; }
            set { _prodCofinsAliqValorBC = value; }
        }

        public decimal Prod_CofinsAliq_PercAliquota
        {
            get { return _prodCofinsAliqPercAliquota; }
            set { _prodCofinsAliqPercAliquota = value; }
        }

        public decimal Prod_CofinsQ_QuantBCProd
        {
            get { return _prodCofinsQQuantBCProd; }
            set { _prodCofinsQQuantBCProd = value; }
        }

        public decimal Prod_CofinsQ_ValorAliProd
        {
            get { return _prodCofinsQValorAliProd; }
            set { _prodCofinsQValorAliProd = value; }
        }

        public decimal Prod_CofinsOut_ValorBC
        {
            get { return _prodCofinsOutValorBC; }
            set { _prodCofinsOutValorBC = value; }
        }

        public decimal Prod_CofinsOut_PercAliq
        {
            get { return _prodCofinsOutPercAliq; }
            set { _prodCofinsOutPercAliq = value; }
        }

        /// <summary>
        /// Not derived from any of the COFINS bases or rates.
        /// </summary>
        public decimal Prod_Cofins_Valor
        {
            get { return _prodCofinsValor; }
            set { _prodCofinsValor = value; }
        }

        /// <summary>
        /// The COFINS ST fields are independent of Prod_Cofins_Valor and default to 0.
        /// </summary>
        public decimal Prod_CofinsST_ValorBC
        {
            get { return _prodCofinsSTValorBC; }
            set { _prodCofinsSTValorBC = value; }
        }

        public decimal Prod_CofinsST_PercAliquota
        {
            get { return _prodCofinsSTPercAliquota; }
            set { _prodCofinsSTPercAliquota = value; }
        }

        public decimal Prod_CofinsST_Valor
        {
            get { return _prodCofinsSTValor; }
            set { _prodCofinsSTValor = value; }
        }

        /// <summary>
        /// The ISSQN base, rate and amount are only stored. Setting them does not clear the ICMS
        /// fields, so the caller decides which groups are used.
        /// </summary>
        public decimal Prod_Issqn_ValorBC
        {
            get { return _prodIssqnValorBC; }
            set { _prodIssqnValorBC = value; }
        }

        public decimal Prod_Issqn_ValorAliquota
        {
            get { return _prodIssqnValorAliquota; }
            set { _prodIssqnValorAliquota = value; }
        }

        public decimal Prod_Issqn_Valor
        {
            get { return _prodIssqnValor; }
            set { _prodIssqnValor = value; }
        }

        /// <summary>
        /// Prod_IiValorBC, Prod_IiValorDespAdu, Prod_IiValor and Prod_IiValorOperFinanc are four
        /// independent decimals, each 0 until set, and none is computed from the others.
        /// </summary>
        public decimal Prod_IiValorBC
        {
            get { return _prodIiValorBC; }
            set { _prodIiValorBC = value; }
        }

        public decimal Prod_IiValorDespAdu
        {
            get { return _prodIiValorDespAdu; }
            set { _prodIiValorDespAdu = value; }
        }

        public decimal Prod_IiValor
        {
            get { return _prodIiValor; }
            set { _prodIiValor = value; }
        }

        public decimal Prod_IiValorOperFinanc
        {
            get { return _prodIiValorOperFinanc; }
            set { _prodIiValorOperFinanc = value; }
        }

        /// <summary>
        /// Returns the list object itself, so entries added through this property land in the item.
        /// If the setter was given null, this returns null.
        /// </summary>
        public List<NFeMedicamento> Medicamentos
        {
            get { return _medicamentos; }
            set { _medicamentos = value; }
        }

        /// <summary>
        /// Follows the same sharing rule as Medicamentos: a list assigned here is kept by
        /// reference, so later changes by the caller show up in the item.
        /// </summary>
        public List<NFeCombustivel> Combustiveis
        {
            get { return _combustiveis; }
            set { _combustiveis = value; }
        }

        /// <summary>
        /// Each entry is an NFeItemImportacao whose own constructor starts its ListaAdicao empty.
        /// </summary>
        public List<NFeItemImportacao> ListaDadosImportacao
        {
            get { return _listaDadosImportacao; }
            set { _listaDadosImportacao = value; }
        }

        /// <summary>
        /// Starts empty from the constructor, so an item with no export details simply keeps Count
        /// 0.
        /// </summary>
        public List<NFeItemExportacao> ListaDadosExportacao
        {
            get { return _listaDadosExportacao; }
            set { _listaDadosExportacao = value; }
        }

        #endregion
    }
}
