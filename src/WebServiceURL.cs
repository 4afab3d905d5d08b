/*
 * Maps an emitting state's code and an environment flag to the web-service address used for each
 * electronic-invoice operation, with separate contingency variants for authorization, its result
 * and query. Every method is a static, stateless lookup: it casts the state code read from its
 * argument to Tipo_Cod_Estados_IBGE, switches on it, and picks one of two hard-coded strings by
 * whether the environment value equals 1. States that share a virtual SEFAZ host are grouped under
 * one branch, and the same groupings recur across methods, so moving a state means editing every
 * method that lists it. Apart from the download lookup, which has a default branch, a code that
 * matches no case yields string.Empty, never null. Callers therefore need to check for an empty
 * result before building a request.
 */
using EvraLix.NF_e.Entidade;


namespace EvraLix.NF_e
{
    /// <summary>
    /// Faz a busca da URL correta do WebService em homologação e produção de acordo com o estado e o serviço requisitado 
    /// </summary>
    public class WebServiceURL
    {
        /// <summary>
        /// Returns the authorization address used in contingency, when the state's normal service
        /// is replaced by one of two contingency hosts. The grouping is not the one
        /// DefineURLAutorizacao uses: RS, MG and SP, which normally have their own hosts, go to
        /// SVC-AN here, while AM, BA, CE and the other own-host states go to SVC-RS. The two groups
        /// together list 27 states, including ES, which the non-contingency NFe lookups leave out.
        /// A null nfe fails with NullReferenceException on the first property read.
        /// </summary>
        public static string DefineURLAutorizacaoContingencia(NFe nfe)
        {
            // Starts empty so that a code matching no case comes back as string.Empty rather than
            // null; the caller sees the same empty value for every unmapped state.
            string retorno = string.Empty;

            // Casting a number to the enum does not validate it, so an undefined value simply
            // fails every case label; this switch has no default branch, so the switch itself is
            // the only check on the state code.
            switch ((Tipo_Cod_Estados_IBGE)nfe.Ide_CodUFEmitente)
            {
                //webservice SVC-RS - Sefaz Virtual de Contingência do RS
                case Tipo_Cod_Estados_IBGE.AM:
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                case Tipo_Cod_Estados_IBGE.CE:
                case Tipo_Cod_Estados_IBGE.PE:
                case Tipo_Cod_Estados_IBGE.BA:
                case Tipo_Cod_Estados_IBGE.PR:
                case Tipo_Cod_Estados_IBGE.MS:
                case Tipo_Cod_Estados_IBGE.MT:
                case Tipo_Cod_Estados_IBGE.GO:
                    // Ide_Ambiente equal to 1 picks the production host; any other value, such as
                    // 2 or 0, picks the homologation host. Example: a GO emitter with Ide_Ambiente
                    // 2 gets the homologation SVC-RS authorization address.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx";
                    break;

                //webservice SVC-AN-Sefaz Virtual de Contingência Nacional - Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.MG:
                case Tipo_Cod_Estados_IBGE.ES:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SP:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.RS:
                case Tipo_Cod_Estados_IBGE.DF:
                    // RS, MG and SP sit in this group even though each has its own host in
                    // DefineURLAutorizacao, so during contingency these states are not served by
                    // their own SEFAZ. The environment rule is the same as in the SVC-RS branch.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://www.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx" : "https://hom.svc.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx";
                    break;
            }

            // Never null: either one of the two strings chosen above or the initial empty string.
            return retorno;
        }

        /// <summary>
        /// Contingency counterpart of DefineURLAutorizacaoRetorno, returning the address where the
        /// outcome of a contingency authorization is fetched. Its two groups match
        /// DefineURLAutorizacaoContingencia state for state, so a state sent to SVC-RS for
        /// authorization also gets its result address from SVC-RS, and likewise for SVC-AN. Moving
        /// a state in one of these two methods without the other would point the submission and the
        /// result lookup at different hosts.
        /// </summary>
        public static string DefineURLAutorizacaoRetornoContingencia(NFe nfe)
        {
            string retorno = string.Empty;

            // The same unvalidated cast as the other lookups; an unmatched code leaves retorno
            // empty.
            switch ((Tipo_Cod_Estados_IBGE)nfe.Ide_CodUFEmitente)
            {
                //webservice SVC-RS - Sefaz Virtual de Contingência do RS
                case Tipo_Cod_Estados_IBGE.AM:
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                case Tipo_Cod_Estados_IBGE.CE:
                case Tipo_Cod_Estados_IBGE.PE:
                case Tipo_Cod_Estados_IBGE.BA:
                case Tipo_Cod_Estados_IBGE.PR:
                case Tipo_Cod_Estados_IBGE.MS:
                case Tipo_Cod_Estados_IBGE.MT:
                case Tipo_Cod_Estados_IBGE.GO:
                    // Production versus homologation is decided only by Ide_Ambiente == 1, so when
                    // both contingency methods read the same nfe the result lookup stays in the
                    // same environment as the submission.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx";
                    break;

                //webservice SVC-AN-Sefaz Virtual de Contingência Nacional - Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.MG:
                case Tipo_Cod_Estados_IBGE.ES:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SP:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.RS:
                case Tipo_Cod_Estados_IBGE.DF:
                    // Same sixteen states as the SVC-AN branch of
                    // DefineURLAutorizacaoContingencia; a change to one list belongs in the other.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://www.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx" : "https://hom.svc.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx";
                    break;
            }

            // Empty only for a code outside both contingency groups.
            return retorno;
        }

        /// <summary>
        /// Returns the contingency address for querying an NF-e, with the same two-host split as
        /// the other contingency methods. On both hosts the query service lives under a different
        /// path from the authorization service, so each operation keeps its own full string instead
        /// of being built from a shared base address.
        /// </summary>
        public static string DefineURLConsultaContingencia(NFe nfe)
        {
            string retorno = string.Empty;

            // Same cast and fall-through behaviour as the other lookups: an unmatched code returns
            // string.Empty.
            switch((Tipo_Cod_Estados_IBGE) nfe.Ide_CodUFEmitente)
            {
                //webservice SVC-RS - Sefaz Virtual de Contingência do RS
                case Tipo_Cod_Estados_IBGE.AM:
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                case Tipo_Cod_Estados_IBGE.CE:
                case Tipo_Cod_Estados_IBGE.PE:
                case Tipo_Cod_Estados_IBGE.BA:
                case Tipo_Cod_Estados_IBGE.PR:
                case Tipo_Cod_Estados_IBGE.MS:
                case Tipo_Cod_Estados_IBGE.MT:
                case Tipo_Cod_Estados_IBGE.GO:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeConsulta/NfeConsulta2.asmx";
                    break;

                    //webservice SVC-AN-Sefaz Virtual de Contingência Nacional - Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.MG:
                case Tipo_Cod_Estados_IBGE.ES:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SP:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.RS:
                case Tipo_Cod_Estados_IBGE.DF:
                    // Worked example: an SP emitter with Ide_Ambiente 1 matches this branch and
                    // gets the production SVC-AN query address; with Ide_Ambiente 2 it gets the
                    // homologation one.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://www.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx" : "https://hom.svc.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx";
                    break;
            }

            // Empty only for a code outside both groups, since all listed states assign a
            // non-empty string.
            return retorno;
        }

        /// <summary>
        /// Returns the normal, non-contingency authorization address. States fall into three kinds:
        /// eleven with their own host, PA, MA and PI routed to the SVAN host, and twelve routed to
        /// the SVRS host. ES has no case, so for an ES emitter this lookup, like the other NFe
        /// lookups without a default branch, returns string.Empty; only the contingency methods map
        /// ES to an address.
        /// </summary>
        public static string DefineURLAutorizacao(NFe nfe)
        {
            string retorno = string.Empty;

            switch ((Tipo_Cod_Estados_IBGE)nfe.Ide_CodUFEmitente)
            {
                // Each own-host branch returns a complete URL taken as written; some end in .asmx
                // and others carry a ?wsdl query, so code that appends to the result must allow
                // for both shapes.
                case Tipo_Cod_Estados_IBGE.RS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx" : "https://homologacao.nfe.sefaz.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.AM:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.am.gov.br/services2/services/NfeAutorizacao" : "https://homnfe.sefaz.am.gov.br/services2/services/NfeAutorizacao";
                    break;
                case Tipo_Cod_Estados_IBGE.BA:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ba.gov.br/webservices/NfeAutorizacao/NfeAutorizacao.asmx" : "https://hnfe.sefaz.ba.gov.br/webservices/NfeAutorizacao/NfeAutorizacao.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.CE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeAutorizacao?wsdl" : "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeAutorizacao?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.GO:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeAutorizacao?wsdl" : "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeAutorizacao?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.MG:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeAutorizacao" : "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeAutorizacao";
                    break;
                case Tipo_Cod_Estados_IBGE.MS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.ms.gov.br/producao/services2/NfeAutorizacao" : "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeAutorizacao";
                    break;
                case Tipo_Cod_Estados_IBGE.MT:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao?wsdl" : "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeAutorizacao?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.PE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeAutorizacao?wsdl" : "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeAutorizacao?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.PR:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.pr.gov.br/nfe/NFeAutorizacao3?wsdl" : "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeAutorizacao3?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.SP:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao.asmx" : "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeautorizacao.asmx";
                    break;

                //Usa o SVAN - SEFAZ Virtual do Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                    // PA, MA and PI share one SVAN address; the environment flag still chooses
                    // between its production and homologation hosts.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://www.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx" : "https://hom.sefazvirtual.fazenda.gov.br/NfeAutorizacao/NfeAutorizacao.asmx";
                    break;

                //Usa o SVRS - SEFAZ Virtual do RS
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.DF:
                    // The SVRS states get the very string that DefineURLAutorizacaoContingencia
                    // returns for its SVC-RS group, but the members differ: here it is the twelve
                    // states without their own host, there it is the own-host states except RS, MG
                    // and SP, plus PA, MA and PI.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeAutorizacao/NFeAutorizacao.asmx";
                    break;
            }

            // Returns string.Empty for ES and for any code outside the listed states.
            return retorno;
        }

        /// <summary>
        /// Recupera a url do serviço de autorização para fazer o retorno da NFe enviada para autorização
        /// </summary>
        /// <param name="nfe"></param>
        /// <returns></returns>
        public static string DefineURLAutorizacaoRetorno(NFe nfe)
        {
            // The state grouping mirrors DefineURLAutorizacao exactly, so the result is fetched
            // from the same host that took the submission. For every branch the path differs from
            // the authorization path only by Ret in the service name, which is a quick check when
            // adding or changing a state in both methods.
            string retorno = string.Empty;

            switch ((Tipo_Cod_Estados_IBGE) nfe.Ide_CodUFEmitente)
            {
                case Tipo_Cod_Estados_IBGE.RS:
                    // Worked example: an RS emitter with Ide_Ambiente 1 gets RS's own production
                    // result address; the same nfe with Ide_Ambiente 2 gets the homologation one.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx" : "https://homologacao.nfe.sefaz.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.AM:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao" : "https://homnfe.sefaz.am.gov.br/services2/services/NfeRetAutorizacao";
                    break;
                case Tipo_Cod_Estados_IBGE.BA:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ba.gov.br/webservices/NfeRetAutorizacao/NfeRetAutorizacao.asmx" : "https://hnfe.sefaz.ba.gov.br/webservices/NfeRetAutorizacao/NfeRetAutorizacao.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.CE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeRetAutorizacao?wsdl" : "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeRetAutorizacao?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.GO:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeRetAutorizacao?wsdl" : "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeRetAutorizacao?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.MG:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeRetAutorizacao" : "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeRetAutorizacao";
                    break;
                case Tipo_Cod_Estados_IBGE.MS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.ms.gov.br/producao/services2/NfeRetAutorizacao" : "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeRetAutorizacao";
                    break;
                case Tipo_Cod_Estados_IBGE.MT:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao?wsdl" : "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeRetAutorizacao?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.PE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeRetAutorizacao?wsdl" : "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeRetAutorizacao?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.PR:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.pr.gov.br/nfe/NFeRetAutorizacao3?wsdl" : "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeRetAutorizacao3?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.SP:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.sp.gov.br/ws/nferetautorizacao.asmx" : "https://homologacao.nfe.fazenda.sp.gov.br/ws/nferetautorizacao.asmx";
                    break;

                // Usa o SVAN - SEFAZ Virtual do Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                    // SVAN branch, matching the PA, MA and PI group of DefineURLAutorizacao.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://www.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx" : "https://hom.sefazvirtual.fazenda.gov.br/NfeRetAutorizacao/NfeRetAutorizacao.asmx";
                    break;

                // Usa o SVRS - SEFAZ Virtual do RS
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.DF:
                    // Twelve states, identical to the SVRS list in DefineURLAutorizacao.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeRetAutorizacao/NFeRetAutorizacao.asmx";
                    break;
            }

            // As in DefineURLAutorizacao, ES and unmatched codes yield string.Empty.
            return retorno;
        }

        /// <summary>
        /// Método para obter a URL de acesso para o serviço de recepção de eventos
        /// </summary>
        /// <param name="nfe">Tipo NFe </param>
        /// <returns>URL encontrado conforme logica!</returns>
        public static string DefineURLEvento(NFe nfe)
        {
            // Event reception uses the same three-way grouping and the same environment rule as
            // authorization; ES and unlisted codes come back empty. Folder names and letter case
            // vary between states, for instance a lower-case recepcaoevento folder on the RS
            // hosts, so each string is kept verbatim.
            string retorno = string.Empty;

            switch ((Tipo_Cod_Estados_IBGE)nfe.Ide_CodUFEmitente)
            {
                case Tipo_Cod_Estados_IBGE.RS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx" : "https://homologacao.nfe.sefaz.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.AM:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.am.gov.br/services2/services/RecepcaoEvento" : "https://homnfe.sefaz.am.gov.br/services2/services/RecepcaoEvento";
                    break;
                case Tipo_Cod_Estados_IBGE.BA:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ba.gov.br/webservices/sre/recepcaoevento.asmx" : "https://hnfe.sefaz.ba.gov.br/webservices/sre/recepcaoevento.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.CE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ce.gov.br/nfe2/services/RecepcaoEvento?wsdl" : "https://nfeh.sefaz.ce.gov.br/nfe2/services/RecepcaoEvento?wsdl";

                    break;
                case Tipo_Cod_Estados_IBGE.GO:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.go.gov.br/nfe/services/v2/RecepcaoEvento?wsdl" : "https://homolog.sefaz.go.gov.br/nfe/services/v2/RecepcaoEvento?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.MG:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.mg.gov.br/nfe2/services/RecepcaoEvento" : "https://hnfe.fazenda.mg.gov.br/nfe2/services/RecepcaoEvento";
                    break;
                case Tipo_Cod_Estados_IBGE.MS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.ms.gov.br/producao/services2/RecepcaoEvento" : "https://homologacao.nfe.ms.gov.br/homologacao/services2/RecepcaoEvento";
                    break;
                case Tipo_Cod_Estados_IBGE.MT:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento?wsdl" : "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/RecepcaoEvento?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.PE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.pe.gov.br/nfe-service/services/RecepcaoEvento" : "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/RecepcaoEvento";
                    break;
                case Tipo_Cod_Estados_IBGE.PR:
                    // For PR the production and homologation strings differ in more than the host
                    // prefix, so neither half of this ternary can be derived from the other; both
                    // must be edited separately.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe2.fazenda.pr.gov.br/nfe-evento/NFeRecepcaoEvento?wsdl" : "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeRecepcaoEvento?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.SP:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.sp.gov.br/ws/recepcaoevento.asmx" : "https://homologacao.nfe.fazenda.sp.gov.br/ws/recepcaoevento.asmx";
                    break;

                // Usa o SVAN - SEFAZ Virtual do Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                    // SVAN event address for PA, MA and PI, split only by environment.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://www.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx" : "https://hom.sefazvirtual.fazenda.gov.br/RecepcaoEvento/RecepcaoEvento.asmx";
                    break;

                // Usa o SVRS - SEFAZ Virtual do RS
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.DF:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/recepcaoevento/recepcaoevento.asmx";
                    break;
            }

            // Never null; empty for ES and any code that matches no case.
            return retorno;
        }

        public static string DefineURLConsulta(NFe nfe)
        {
            // Queries follow the same grouping as authorization, but CE is matched and still
            // returns an empty string, so an empty result means either CE or a code with no case;
            // callers cannot tell the two apart from the value alone.
            string retorno = string.Empty;

            switch ((Tipo_Cod_Estados_IBGE)nfe.Ide_CodUFEmitente)
            {
                case Tipo_Cod_Estados_IBGE.RS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.rs.gov.br/ws/nfeconsulta/NfeConsulta2.asmx" : "https://homologacao.nfe.sefaz.rs.gov.br/ws/nfeconsulta/NfeConsulta2.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.AM:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.am.gov.br/services2/services/NfeConsulta2" : "https://homnfe.sefaz.am.gov.br/services2/services/NfeConsulta2";
                    break;
                case Tipo_Cod_Estados_IBGE.BA:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ba.gov.br/webservices/nfenw/NfeConsulta2.asmx" : "https://hnfe.sefaz.ba.gov.br/webservices/nfenw/NfeConsulta2.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.CE:
                    retorno = "";          //ainda ñ implementado no portal
                    break;
                case Tipo_Cod_Estados_IBGE.GO:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeConsulta2?wsdl" : "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeConsulta2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.MG:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeConsulta2" : "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeConsulta2";
                    break;
                case Tipo_Cod_Estados_IBGE.MS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.ms.gov.br/producao/services2/NfeConsulta2" : "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeConsulta2";
                    break;
                case Tipo_Cod_Estados_IBGE.MT:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta2?wsdl" : "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeConsulta2?wsdl";

                    break;
                case Tipo_Cod_Estados_IBGE.PE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeConsulta2" : "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeConsulta2";
                    break;
                case Tipo_Cod_Estados_IBGE.PR:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe2.fazenda.pr.gov.br/nfe/NFeConsulta2?wsdl" : "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeConsulta3?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.SP:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.sp.gov.br/ws/nfeconsulta2.asmx" : "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeconsulta2.asmx";
                    break;

                //Usa o SVAN - SEFAZ Virtual do Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                    // Worked example: a PI emitter with Ide_Ambiente 2 lands here and gets the
                    // SVAN homologation query address.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://www.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx" : "https://hom.sefazvirtual.fazenda.gov.br/NfeConsulta2/NfeConsulta2.asmx";
                    break;

                // Usa o SVRS - SEFAZ Virtual do RS
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.DF:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/nfeconsulta/NfeConsulta2.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeconsulta/NfeConsulta2.asmx";
                    break;
            }

            // Empty for CE, ES and any unmatched code.
            return retorno;
        }

        /// <summary>
        /// Reads CodUF and Ambiente from an NFeDownload instead of an NFe, with the same rule that
        /// 1 selects production. This is the only lookup here with a default branch: RS and CE keep
        /// their own hosts, PA, MA and PI use SVAN, and every other code, including ES and any
        /// undefined number, falls to the national environment host, so the result is never empty.
        /// </summary>
        public static string DefineURLDownload(NFeDownload nfe)
        {
            string retorno = string.Empty;

            switch ((Tipo_Cod_Estados_IBGE)nfe.CodUF)
            {
                case Tipo_Cod_Estados_IBGE.RS:
                    retorno = nfe.Ambiente == 1 ? "https://nfe.sefaz.rs.gov.br/ws/nfeDownloadNF/nfeDownloadNF.asmx" : "https://homologacao.nfe.sefaz.rs.gov.br/ws/nfeDownloadNF/nfeDownloadNF.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.CE:
                    retorno = nfe.Ambiente == 1 ? "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeDownloadNF?wsdl" : "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeDownloadNF?wsdl";
                    break;

                // Usa o SVAN - SEFAZ Virtual do Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                    retorno = nfe.Ambiente == 1 ? "https://www.sefazvirtual.fazenda.gov.br/NfeDownloadNF/NfeDownloadNF.asmx" : "https://hom.sefazvirtual.fazenda.gov.br/NfeDownloadNF/NfeDownloadNF.asmx";
                    break;
                // Worked example: an SP request with Ambiente 2 matches no named case and receives
                // the national homologation address.
                default:
                    retorno = nfe.Ambiente == 1 ? "https://www.nfe.fazenda.gov.br/NfeDownloadNF/NfeDownloadNF.asmx" : "https://hom.nfe.fazenda.gov.br/NfeDownloadNF/NfeDownloadNF.asmx";
                    break;
            }
            // Always one of the strings assigned above, because every path through the switch
            // assigns a non-empty value.
            return retorno;
        }

        /// <summary>
        /// Returns the address for the inutilização service, reading the property CodUf (spelled
        /// this way on InutilizacaoNumeracaoNFe) and Ambiente. Grouping and environment rule match
        /// DefineURLAutorizacao, so ES and unmatched codes give string.Empty.
        /// </summary>
        public static string DefineURLInutilizacao(InutilizacaoNumeracaoNFe inutilNumNfe)
        {
            string retorno = string.Empty;

            switch ((Tipo_Cod_Estados_IBGE)inutilNumNfe.CodUf)
            {
                case Tipo_Cod_Estados_IBGE.RS:
                    // The RS production and homologation paths differ in letter case as well as
                    // host; both are sent exactly as written.
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.sefaz.rs.gov.br/ws/NfeInutilizacao/NfeInutilizacao2.asmx" : "https://homologacao.nfe.sefaz.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.AM:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.sefaz.am.gov.br/services2/services/NfeInutilizacao2" : "https://homnfe.sefaz.am.gov.br/services2/services/NfeInutilizacao2";
                    break;
                case Tipo_Cod_Estados_IBGE.BA:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.sefaz.ba.gov.br/webservices/nfenw/nfeinutilizacao2.asmx" : "https://hnfe.sefaz.ba.gov.br/webservices/nfenw/nfeinutilizacao2.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.CE:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeInutilizacao2?wsdl" : "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeInutilizacao2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.GO:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeInutilizacao2?wsdl" : "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeInutilizacao2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.MG:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeInutilizacao2" : "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeInutilizacao2";
                    break;
                case Tipo_Cod_Estados_IBGE.MS:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.fazenda.ms.gov.br/producao/services2/NfeInutilizacao2" : "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeInutilizacao2";
                    break;
                case Tipo_Cod_Estados_IBGE.MT:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao2?wsdl" : "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeInutilizacao2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.PE:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeInutilizacao2" : "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeInutilizacao2";
                    break;
                case Tipo_Cod_Estados_IBGE.PR:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe2.fazenda.pr.gov.br/nfe/NFeInutilizacao2?wsdl" : "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeInutilizacao3?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.SP:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.fazenda.sp.gov.br/ws/nfeinutilizacao2.asmx" : "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfeinutilizacao2.asmx";
                    break;

                // Usa o SVAN - SEFAZ Virtual do Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                    // SVAN branch for PA, MA and PI; the same 1-means-production rule applies to
                    // Ambiente.
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://www.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx" : "https://hom.sefazvirtual.fazenda.gov.br/NfeInutilizacao2/NfeInutilizacao2.asmx";
                    break;


                // Usa o SVRS - SEFAZ Virtual do RS
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.DF:
                    retorno = inutilNumNfe.Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/nfeinutilizacao/nfeinutilizacao2.asmx";
                    break;
            }

            // Empty for ES and for any code outside the listed states.
            return retorno;
        }

        /// <summary>
        /// Returns the service-status address for the emitter's state, using the same grouping and
        /// environment rule as DefineURLAutorizacao. It takes a whole NFe, so a status check needs
        /// an NFe instance with Ide_CodUFEmitente and Ide_Ambiente set, although no other field is
        /// read.
        /// </summary>
        public static string DefineURConsultaStatus(NFe nfe)
        {
            string retorno = string.Empty;

            switch ((Tipo_Cod_Estados_IBGE)nfe.Ide_CodUFEmitente)
            {
                case Tipo_Cod_Estados_IBGE.RS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx" : "https://homologacao.nfe.sefaz.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.AM:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.am.gov.br/services2/services/NfeStatusServico2" : "https://homnfe.sefaz.am.gov.br/services2/services/NfeStatusServico2";
                    break;
                case Tipo_Cod_Estados_IBGE.BA:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ba.gov.br/webservices/NfeStatusServico/NfeStatusServico.asmx" : "https://hnfe.sefaz.ba.gov.br/webservices/NfeStatusServico/NfeStatusServico.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.CE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.ce.gov.br/nfe2/services/NfeStatusServico2?wsdl" : "https://nfeh.sefaz.ce.gov.br/nfe2/services/NfeStatusServico2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.GO:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.go.gov.br/nfe/services/v2/NfeStatusServico2?wsdl" : "https://homolog.sefaz.go.gov.br/nfe/services/v2/NfeStatusServico2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.MG:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.mg.gov.br/nfe2/services/NfeStatus2" : "https://hnfe.fazenda.mg.gov.br/nfe2/services/NfeStatusServico2";
                    break;
                case Tipo_Cod_Estados_IBGE.MS:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.ms.gov.br/producao/services2/NfeStatusServico2" : "https://homologacao.nfe.ms.gov.br/homologacao/services2/NfeStatusServico2";
                    break;
                case Tipo_Cod_Estados_IBGE.MT:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico2?wsdl" : "https://homologacao.sefaz.mt.gov.br/nfews/v2/services/NfeStatusServico2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.PE:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefaz.pe.gov.br/nfe-service/services/NfeStatusServico2" : "https://nfehomolog.sefaz.pe.gov.br/nfe-service/services/NfeStatusServico2";
                    break;
                case Tipo_Cod_Estados_IBGE.PR:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.pr.gov.br/nfe/NFeStatusServico3?wsdl" : "https://homologacao.nfe.fazenda.pr.gov.br/nfe/NFeStatusServico3?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.SP:
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.fazenda.sp.gov.br/ws/nfestatusservico2.asmx" : "https://homologacao.nfe.fazenda.sp.gov.br/ws/nfestatusservico2.asmx";
                    break;


                //Usa o SVAN - SEFAZ Virtual do Ambiente Nacional
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.MA:
                case Tipo_Cod_Estados_IBGE.PI:
                    // SVAN branch: one status address for PA, MA and PI, split only by
                    // environment.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://www.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx" : "https://hom.sefazvirtual.fazenda.gov.br/NfeStatusServico2/NfeStatusServico2.asmx";
                    break;


                //Usa o SVRS - SEFAZ Virtual do RS
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.DF:
                    // Same twelve SVRS states as the other non-contingency NFe lookups; ES again
                    // has no case and returns empty.
                    retorno = nfe.Ide_Ambiente == 1 ? "https://nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx" : "https://homologacao.nfe.sefazvirtual.rs.gov.br/ws/NfeStatusServico/NfeStatusServico2.asmx";
                    break;
            }

            return retorno;
        }

        /// <summary>
        /// Returns the taxpayer registry query address for cc.CodUF. No environment value is read,
        /// so each state has one fixed address whatever environment the rest of the request uses.
        /// The grouping also differs from the other lookups: MA has its own host instead of joining
        /// PA and PI, PA and PI get an empty string, the SVRS list is the same twelve states, and
        /// ES or an unmatched code also yields string.Empty.
        /// </summary>
        public static string DefineURLConsultaCadastro(CadastroContribuinte cc)
        {
            string retorno = string.Empty;

            switch ((Tipo_Cod_Estados_IBGE)cc.CodUF)
            {
                case Tipo_Cod_Estados_IBGE.RS:
                    retorno = "https://sef.sefaz.rs.gov.br/ws/cadconsultacadastro/cadconsultacadastro2.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.AM:
                    retorno = "https://nfe.sefaz.am.gov.br/services2/services/cadconsultacadastro2";
                    break;
                case Tipo_Cod_Estados_IBGE.BA:
                    retorno = "https://nfe.sefaz.ba.gov.br/webservices/nfenw/CadConsultaCadastro2.asmx";
                    break;
                case Tipo_Cod_Estados_IBGE.CE:
                    retorno = "https://nfe.sefaz.ce.gov.br/nfe2/services/CadConsultaCadastro2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.GO:
                    retorno = "https://nfe.sefaz.go.gov.br/nfe/services/v2/CadConsultaCadastro2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.MG:
                    retorno = "https://nfe.fazenda.mg.gov.br/nfe2/services/cadconsultacadastro2";
                    break;
                // MA is routed to its own state host here, unlike the other NFe lookups where it
                // shares the SVAN branch with PA and PI.
                case Tipo_Cod_Estados_IBGE.MA:
                    retorno = "https://sistemas.sefaz.ma.gov.br/wscadastro/CadConsultaCadastro2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.MS:
                    retorno = "https://nfe.fazenda.ms.gov.br/producao/services2/CadConsultaCadastro2";
                    break;
                case Tipo_Cod_Estados_IBGE.MT:
                    retorno = "https://nfe.sefaz.mt.gov.br/nfews/v2/services/CadConsultaCadastro2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.PE:
                    retorno = "https://nfe.sefaz.pe.gov.br/nfe-service/services/CadConsultaCadastro2";
                    break;
                case Tipo_Cod_Estados_IBGE.PR:
                    retorno = "https://nfe2.fazenda.pr.gov.br/nfe/CadConsultaCadastro2?wsdl";
                    break;
                case Tipo_Cod_Estados_IBGE.SP:
                    retorno = "https://nfe.fazenda.sp.gov.br/nfeweb/services/cadconsultacadastro2.asmx";
                    break;

                //Ainda não tem implementação, SVAN não tem esse metodo...
                case Tipo_Cod_Estados_IBGE.PA:
                case Tipo_Cod_Estados_IBGE.PI:
                    // Same value as the initial string.Empty, so PA and PI are indistinguishable
                    // in the result from an unmapped code.
                    retorno = "";
                    break;


                //Usa o SVRS - SEFAZ Virtual do RS
                case Tipo_Cod_Estados_IBGE.RO:
                case Tipo_Cod_Estados_IBGE.AC:
                case Tipo_Cod_Estados_IBGE.RR:
                case Tipo_Cod_Estados_IBGE.AP:
                case Tipo_Cod_Estados_IBGE.TO:
                case Tipo_Cod_Estados_IBGE.RN:
                case Tipo_Cod_Estados_IBGE.PB:
                case Tipo_Cod_Estados_IBGE.AL:
                case Tipo_Cod_Estados_IBGE.SE:
                case Tipo_Cod_Estados_IBGE.RJ:
                case Tipo_Cod_Estados_IBGE.SC:
                case Tipo_Cod_Estados_IBGE.DF:
                    // The SVRS registry address uses a different host name from the SVRS host in
                    // the other lookups, so a change to that shared host elsewhere does not carry
                    // over here.
                    retorno = "https://svp-ws.sefazvirtual.rs.gov.br/ws/CadConsultaCadastro/CadConsultaCadastro2.asmx";
                    break;
            }

            // An empty result here covers PA, PI, ES and any code outside the listed states.
            return retorno;
        }
    }
}
