/*
 * Prints a consumer receipt (DANFCE) for an NFC-e on a receipt printer, driving it through the
 * MP2032 or MP2064 wrapper chosen by the stored printer model. ImprimirNFCE takes the model from
 * the note itself, opens the port, then sends the text in several FormataTX blocks: header,
 * issuer, optional item table, totals and payments, footer with access key and consumer, then the
 * QR code and, outside contingency, the protocol. It finishes by cutting the paper and closing the
 * port. Each public wrapper returns the library's integer result, or 0 when the model matches
 * neither case. AbreGaveta, Centraliza, Descentraliza and StatusPapel take the model as an
 * argument instead of reading the field.
 */
using System;
using System.IO;
using System.Reflection;
using System.Drawing.Imaging;
using System.Text;
using EvraLix.NF_e.ImpressaoNFCe.Impressoras;
using EvraLix.NF_e.Entidade;
using EvraLix.NF_e.Util;


namespace EvraLix.NF_e.ImpressaoNFCe
{
    /// <summary>
    /// Classe para impressão de documentos NFCe
    /// </summary>
    public class Impressao
    {
        /// <summary>
        /// Backing field for the printer model read by every wrapper's switch; the parameterless
        /// constructor leaves it at the enum default, and ImprimirNFCE overwrites it from the note.
        /// </summary>
        private ModeloImpressora_NFCE tm;
        private ModeloImpressora_NFCE modeloImpressora_NFCE
        {
            get { return this.tm; }
            set { this.tm = value; }
        }

        /// <summary>
        /// Inicializa o objeto Impressao vazio.
        /// </summary>
        public Impressao()
        {
        }

        /// <summary>
        /// Inicializa o objeto Impressao informando o modelo da impressora a ser utilizada.
        /// </summary>
        /// <param name="modeloImpressora_NFCe">Modelo da impressora de cupom fiscal</param>
        public Impressao(ModeloImpressora_NFCE modeloImpressora_NFCe)
        {
            modeloImpressora_NFCE = modeloImpressora_NFCe;
        }

        /// <summary>
        /// Imprime o documento (DANFCE) de Modelo 65
        /// </summary>
        /// <param name="emContigencia">Indica se documento está sendo emitido em contigencia (sem transmissão do XML)</param>
        /// <param name="comDetalhamento">Indica se o DANFCE será impresso com os itens da NFCe</param>
        /// <param name="via">Via do documento</param>
        public void ImprimirNFCE(NFe nfce, bool emContigencia, bool comDetalhamento, string via = "Consumidor")
        {
            //Trata com o modelo de impressora passado
            modeloImpressora_NFCE = nfce.modeloImpressora_NFCE;

            // Counts every item in the note, so the totals line shows the full count even when
            // comDetalhamento is false and no table is printed.
            string QTD_TOTAL_ITENS = nfce.ListaItens.Count.ToString();
            string strApplicationPath = Assembly.GetExecutingAssembly().Location;
            strApplicationPath = Path.GetDirectoryName(strApplicationPath);

            // The port is always "USB" here; ret keeps only the latest call's result and no branch
            // reads it, so the later steps run whatever the printer returns.
            int ret = IniciaPorta("USB");

            // Replaces null with "" and writes the value back into the caller's note object, so
            // the note is changed by printing.
            nfce.Emit_InscricaoMunicipal = (string.IsNullOrEmpty(nfce.Emit_InscricaoMunicipal)) ? "" : nfce.Emit_InscricaoMunicipal;
            nfce.Emit_InscricaoEstadual = (string.IsNullOrEmpty(nfce.Emit_InscricaoEstadual)) ? "" : nfce.Emit_InscricaoEstadual;
            nfce.Info_Complementares = (string.IsNullOrEmpty(nfce.Info_Complementares)) ? "" : nfce.Info_Complementares;

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat(" {0}\n\r", nfce.Emit_NomeRazaoSocial);
            sb.AppendFormat(" {0}-{1} {2}-{3}\n\r", nfce.Emit_Logradouro, nfce.Emit_Numero, nfce.Emit_NomeMunicipio, nfce.Emit_SiglaUF);
            // Name and address go out as TipoLetra 2 with enfatizado set, unlike the smaller lines
            // that follow.
            ret = FormataTX(sb.ToString(), 2, 0, 0, 0, 1);

            sb = new StringBuilder();
            // PadLeft(18) right-aligns each label in an 18-character field: "IE: 1234567" (11
            // chars) gets 7 leading spaces; longer values are not cut.
            string strIM = ("IM: " + nfce.Emit_InscricaoMunicipal).PadLeft(18, ' ');
            string strIE = ("IE: " + nfce.Emit_InscricaoEstadual).PadLeft(18, ' ');
            sb.AppendFormat(" CNPJ:{0} {1} {2}\n\r", nfce.Emit_CNPJ, strIE, strIM);
            ret = FormataTX(sb.ToString(), 1, 0, 0, 0, 0);

            sb = new StringBuilder();
            sb.Append("-------------------------------------------------------------------\n\r");
            sb.Append("              DANFE NFC-e - Documento Auxiliar da \n\r");
            sb.Append("             Nota Fiscal de Consumidor Eletrônica \n\r");
            sb.Append("          Não permite aproveitamento de crédito ICMS\n\r");
            sb.Append("-------------------------------------------------------------------\n\r");
            ret = FormataTX(sb.ToString(), 1, 0, 0, 0, 1);

            sb = new StringBuilder();
            //Itens da NFCE
            if (comDetalhamento)
            {
                // Sends the still-empty builder with TipoLetra 2 before the table is built.
                ret = FormataTX(sb.ToString(), 2, 0, 0, 0, 0);
                sb = new StringBuilder();
                sb.Append("Item  Codigo      Descricao          Qtde    Un   Vl Unit  Vl Total\n\r");
                sb.Append("-------------------------------------------------------------------\n\r");

                int numeroItem = 0;
                decimal somaItens = 0;

                foreach (NFeItem item in nfce.ListaItens)
                {
                    numeroItem++;
                    somaItens = somaItens + item.Prod_ValorTotalProdutos;
                    // EAN codes are zero-filled to 14 characters and internal codes to 6: internal
                    // code "42" becomes "000042"; longer codes are left as they are.
                    string codProd = (!string.IsNullOrEmpty(item.Prod_CodigoEAN)) ? item.Prod_CodigoEAN.PadLeft(14, '0') : item.Prod_Codigo.PadLeft(6, '0');
                    string descProd = item.Prod_Descricao;
                    if (!string.IsNullOrEmpty(item.Prod_InfoAdicionais))
                        descProd = descProd + " - " + item.Prod_InfoAdicionais;
                    // Unit is cut to two characters ("UNID" becomes "UN") so the numeric columns
                    // stay aligned.
                    string unidadeMComercial = (item.Prod_UnidadeComercial.Length > 2) ? item.Prod_UnidadeComercial.Substring(0, 2) : item.Prod_UnidadeComercial;
                    // The printed description column holds code plus description, so the code
                    // counts toward the 32-character limit.
                    descProd = string.Format("{0} {1}", codProd, descProd);

                    // Long texts wrap in 60-character lines while at least 32 characters remain,
                    // and the remainder sits in the 32-wide column beside the numbers. Example
                    // with 75 characters: the first line gets chars 0-59, then 15 remain (<32),
                    // the loop breaks and chars 60-74 print beside the values.
                    if (descProd.Length > 32)
                    {
                        sb.Append(numeroItem.ToString().PadLeft(3, '0'));
                        int n1 = 0;
                        int n2 = 60;
                        while (n1 < descProd.Length)
                        {
                            // n2 becomes the remaining length, capped at 60; after a break it
                            // still holds that remainder for the final Substring.
                            n2 = descProd.Length - n1;
                            if (n2 > 60) n2 = 60;
                            if (n2 < 32)
                            {
                                break;
                            }
                            else
                            {
                                if (n1 == 0)
                                    sb.AppendFormat(" {0}\n\r", descProd.Substring(n1, n2));
                                else
                                    sb.AppendFormat("    {0}\n\r", descProd.Substring(n1, n2));
                                n1 = n1 + n2;
                            }

                        }
                        // When the whole text was printed in full lines, n1 equals the length and
                        // n2 is the last chunk size, so Substring(n1, n2) would throw. Resetting
                        // both gives an empty, space-padded description. Example with 40
                        // characters: one 40-char line, then a row with only the values.
                        if (n1 - descProd.Length == 0)
                        {
                            n1 = 0;
                            n2 = 0;
                        }
                        sb.AppendFormat("    {0} {1} {2} {3} {4}\n\r",
                            descProd.Substring(n1, n2).PadRight(32, ' '),
                            item.Prod_QuantidadeComercial.ToString("n2").PadLeft(7, ' '),
                            unidadeMComercial,
                            item.Prod_ValorUnitario.ToString("n2").PadLeft(9, ' '),
                            item.Prod_ValorTotalProdutos.ToString("n2").PadLeft(9, ' '));
                    }
                    else
                    {
                        // Short descriptions fit one row: 3-digit item number, 32-wide
                        // description, quantity in 7, unit, unit and total values in 9 each,
                        // formatted "n2" by the current culture.
                        sb.AppendFormat("{0} {1} {2} {3} {4} {5}\n\r",
                            numeroItem.ToString().PadLeft(3, '0'),
                            descProd.PadRight(32, ' '),
                            item.Prod_QuantidadeComercial.ToString("n2").PadLeft(7, ' '),
                            unidadeMComercial,
                            item.Prod_ValorUnitario.ToString("n2").PadLeft(9, ' '),
                            item.Prod_ValorTotalProdutos.ToString("n2").PadLeft(9, ' '));
                    }
                }

                // The whole item table is sent in a single FormataTX call.
                ret = FormataTX(sb.ToString(), 1, 0, 0, 0, 0);
            }


            sb = new StringBuilder();
            sb.Append("-------------------------------------------------------------------\n\r");
            // The value's padding shrinks as the count gains digits, keeping the line width fixed:
            // 3 items pad to 12, 12 items to 11.
            sb.AppendFormat(" Qtd. total de itens: {0}                   Valor Total:{1}\n\r", QTD_TOTAL_ITENS, nfce.Icms_ValorNF.ToString("n2").PadLeft(13 - QTD_TOTAL_ITENS.Length, ' '));
            //Formas de pagamento
            sb.Append(" Forma de Pagamento                                     Valor Pago \n\r");
            foreach (NFeFormaPagamento formPag in nfce.ListaFormasPagamento)
            {
                // Codes the helper does not list give an empty description, so only the padding
                // and value print.
                string formaPagamento = NotaFiscalHelper.RetornaDescricaoFormaPagamento(formPag.FormaPagamento);
                sb.AppendFormat(" {0}{1}\n\r", formaPagamento.PadRight(60, ' '), formPag.Valor.ToString("n2"));
            }
            sb.Append("-------------------------------------------------------------------\n\r");
            sb.AppendFormat(" Valor aprox. de Tributos{0}\n\r", nfce.Icms_ValorTatalAproxTrib.ToString("n2").PadLeft(41, ' '));
            sb.Append("-------------------------------------------------------------------\n\r");
            if (!string.IsNullOrEmpty(nfce.Info_Complementares))
            {
                sb.AppendFormat("{0}\n\r", nfce.Info_Complementares);
                sb.Append("-------------------------------------------------------------------\n\r");
            }
            // Ambiente 2 adds the no-fiscal-value warning; emContigencia adds its own line
            // independently.
            if (nfce.Ide_Ambiente == 2)
            {
                sb.Append("       EMITIDA EM AMBIENTE DE HOMOLOGAÇÃO SEM VALOR FISCAL\n\r");
            }
            if (emContigencia)
                sb.Append("                     EMITIDA EM CONTIGÊNCIA\n\r");
            // Number padded to 9 digits and series to 3: number 123, series 1 gives "NF:000000123
            // Serie:001".
            string numNotaSerie = "NF:" + nfce.Ide_NumeroNF.ToString().PadLeft(9, '0') + " Serie:" + nfce.Ide_Serie.ToString().PadLeft(3, '0');
            sb.AppendFormat("             {0} - Via {1}\n\r", numNotaSerie, via);
            string dtHora = "Emissão:" + nfce.Ide_DataHoraEmissao.ToString("dd/MM/yyyy HH:mm:ss");
            sb.AppendFormat("         {0}\n\r", dtHora.PadLeft(37, ' '));
            sb.Append("               Consulta pela chave de acesso em\n\r");
            // The helper returns an empty string for states it has no case for, leaving a blank
            // line.
            string URL_CONSULTA_NFCE = new NotaFiscalHelper().RetornarSiteConsultaNFCe(nfce);
            sb.AppendFormat("         {0}\n\r", URL_CONSULTA_NFCE);
            sb.Append("                        CHAVE DE ACESSO\n\r");
            // RightToLeft makes the regex split into 4-character groups counted from the end, with
            // a space before each group except at the start. A 44-digit key becomes 11 groups and
            // 54 characters.
            string result = System.Text.RegularExpressions.Regex.Replace(nfce.Ide_ChaveAcessoNFe, "(?!^).{4}", " $0", System.Text.RegularExpressions.RegexOptions.RightToLeft);
            // The first 29 characters are exactly six groups with their five spaces; the rest
            // starts with a space and holds the last five groups. A result shorter than 29
            // characters makes Substring throw.
            string linha1ChaveAcesso = result.Substring(0, 29);
            string linha2ChaveAcesso = result.Substring(29, result.Length - 29);

            sb.AppendFormat("         {0}\n\r", linha1ChaveAcesso.PadLeft(38, ' '));
            sb.AppendFormat("         {0}\n\r", linha2ChaveAcesso.PadLeft(35, ' '));
            sb.Append("-------------------------------------------------------------------\n\r");
            // The consumer is treated as unidentified only when both CNPJ and CPF are empty.
            if (string.IsNullOrEmpty(nfce.Dest_CNPJ) && string.IsNullOrEmpty(nfce.Dest_CPF))
                sb.Append("                     CONSUMIDR NÃO IDENTIFICADO\n\r");
            else
            {
                sb.Append("                           CONSUMIDOR\n\r");
                // When both are filled, CNPJ takes precedence over CPF.
                string cpfCnpj = (!string.IsNullOrEmpty(nfce.Dest_CNPJ)) ? "CNPJ - " + nfce.Dest_CNPJ : "CPF - " + nfce.Dest_CPF;
                string destinatario = cpfCnpj + " " + nfce.Dest_NomeRazaoSocial;
                sb.AppendFormat(" {0}\n\r", destinatario);

                if (!string.IsNullOrEmpty(nfce.Dest_Logradouro))
                {
                    string endereco = string.Format("{0} {1} {2}", nfce.Dest_Logradouro, nfce.Dest_Numero, nfce.Dest_Bairro);
                    sb.AppendFormat(" {0}\n\r", endereco);
                }
            }

            //Imprimi QR-Code
            sb.Append("-------------------------------------------------------------------\n\r");
            // No line break after this label, so the next printer output starts on the same line.
            sb.Append("                         QR CODE");
            ret = FormataTX(sb.ToString(), 1, 0, 0, 0, 0);


            QRCodeHelper qrCodeHelper = new QRCodeHelper();
            // An empty QR value skips the QR print but still continues to the protocol and cut.
            string codeQr = qrCodeHelper.CalcularValorQRCode(nfce);

            if (!string.IsNullOrEmpty(codeQr))
            {
                ret = ImprimeCodigoQRCode(codeQr);

            }

            // The authorization protocol and its date are printed only for notes not emitted in
            // contingency.
            if (!emContigencia)
            {
                sb = new StringBuilder();
                string dthrAut = ConversorHelper.FormataDataHora(nfce.DataHoraAutorizacao);
                sb.AppendFormat("   Protocolo {0} {1}", nfce.Protocolo, dthrAut);
                ret = FormataTX(sb.ToString(), 2, 0, 0, 0, 0);
            }
            // Cut and port close run unconditionally as the last two steps, regardless of earlier
            // results.
            ret = AcionaGuilhotina();
            ret = FechaPorta();
        }

        /// <summary>
        /// Passes 7 to the library's model configuration for either model; returns 0 when the model
        /// matches neither case.
        /// </summary>
        private int ConfiguraModeloImpressora()
        {
            int iRetorno = 0;

            switch (modeloImpressora_NFCE)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.ConfiguraModeloImpressora(7);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.ConfiguraModeloImpressora(7);
                    break;
            }
            return iRetorno;
        }

        /// <summary>
        /// Inicializa a porta da impressora
        /// </summary>
        /// <param name="porta">Porta da comunicação (COMx = Serial, USB = USB)</param>
        /// <returns></returns>
        public int IniciaPorta(string porta)
        {
            int iRetorno = 0;

            // Opens the port through the library matching the stored model; any other model value
            // leaves 0 and opens nothing.
            switch (modeloImpressora_NFCE)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.IniciaPorta(porta);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.IniciaPorta(porta);
                    break;
            }
            return iRetorno;
        }

        /// <summary>
        /// Encerra a porta de comunicação da impressora
        /// </summary>
        /// <returns></returns>
        public int FechaPorta()
        {
            int iRetorno = 0;

            switch (modeloImpressora_NFCE)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.FechaPorta();
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.FechaPorta();
                    break;
            }
            return iRetorno;
        }

        /// <summary>
        /// Forwards the bitmap file name, scales and angle to the library of the stored model.
        /// </summary>
        private int ImprimeBmpEspecial(string sFileName, int xScale, int yScale, int iAngle)
        {
            int iRetorno = 0;

            switch (modeloImpressora_NFCE)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.ImprimeBmpEspecial(sFileName, xScale, yScale, iAngle);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.ImprimeBmpEspecial(sFileName, xScale, yScale, iAngle);
                    break;
            }
            return iRetorno;
        }

        /// <summary>
        /// All QR settings are fixed here and passed positionally in this order; only the content
        /// varies.
        /// </summary>
        private int ImprimeCodigoQRCode(string codeQr)
        {
            int posColuna = 1;
            int tipoCodigoQR = 4;
            int larguraPersonal = 0;
            int larguraModulo = 10;
            int errorLevel = 1;

            int iRetorno = 0;

            switch (modeloImpressora_NFCE)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.ImprimeCodigoQRCODE(posColuna, tipoCodigoQR, larguraPersonal, larguraModulo, errorLevel, codeQr);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.ImprimeCodigoQRCODE(posColuna, tipoCodigoQR, larguraPersonal, larguraModulo, errorLevel, codeQr);
                    break;
            }
            return iRetorno;
        }

        /// <summary>
        /// Imprimi uma linha de texto
        /// </summary>
        /// <param name="texto">Texto a ser impresso</param>
        /// <param name="TipoLetra">Tipo de formatação da linha de texto (1 a 7) </param>
        /// <param name="italico">Opção para imprimir em generito itálico</param>
        /// <param name="sublinhado">Opção para imprimir somente em texto com sublinhado</param>
        /// <param name="expandido">Opção para imprimir impressão expandida (grossa)</param>
        /// <param name="enfatizado">Opção para imprimir enfatizado</param>
        /// <returns></returns>
        public int FormataTX(string texto, int TipoLetra, int italico = 0, int sublinhado = 0, int expandido = 0, int enfatizado = 0)
        {
            int iRetorno = 0;

            // Every text block printed by ImprimirNFCE passes through this switch, so an unmatched
            // model prints nothing and returns 0.
            switch (modeloImpressora_NFCE)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.FormataTX(texto, TipoLetra, italico, sublinhado, expandido, enfatizado);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.FormataTX(texto, TipoLetra, italico, sublinhado, expandido, enfatizado);
                    break;
            }
            return iRetorno;
        }

        /// <summary>
        /// Comando de acionamento da guilhotina para o corte do documento impresso.
        /// </summary>
        public int AcionaGuilhotina()
        {
            int iRetorno = 0;

            // Passes 0 to the library's cut call for either model.
            switch (modeloImpressora_NFCE)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.AcionaGuilhotina(0);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.AcionaGuilhotina(0);
                    break;
            }
            return iRetorno;
        }

        /// <summary>
        /// Comando que aciona a abertura da Gaveta de Dinheiro conectada a impressora.
        /// </summary>
        public int AbreGaveta(ModeloImpressora_NFCE modeloImpressora)
        {
            int coman1b = 27;
            int coma76 = 118;
            int leng1 = 140;

            char cmd1 = Convert.ToChar(coman1b);
            char cmd2 = Convert.ToChar(coma76);
            char cmd3 = Convert.ToChar(leng1);

            // The three values become a 3-character string sent raw through ComandoTX with its
            // length.
            string comando = string.Concat(cmd1, cmd2, cmd3);
            int iRetorno = 0;

            // Uses the model argument, not the stored field, so it works on an instance created
            // without a model.
            switch (modeloImpressora)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.ComandoTX(comando, comando.Length);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.ComandoTX(comando, comando.Length);
                    break;
            }

            return iRetorno;
        }

        /// <summary>
        /// Centraliza a exibição da mensagem
        /// </summary>
        /// <param name="modeloImpressora"></param>
        /// <returns></returns>
        public int Centraliza(ModeloImpressora_NFCE modeloImpressora)
        {
            int coman1b = 27;
            int coma61 = 97;
            int leng1 = 1;

            char cmd1 = Convert.ToChar(coman1b);
            char cmd2 = Convert.ToChar(coma61);
            char cmd3 = Convert.ToChar(leng1);

            // Same byte sequence as Descentraliza except the third value, 1 here and 0 there.
            string comando = string.Concat(cmd1, cmd2, cmd3);
            int iRetorno = 0;

            switch (modeloImpressora)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.ComandoTX(comando, comando.Length);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.ComandoTX(comando, comando.Length);
                    break;
            }

            return iRetorno;
        }

        /// <summary>
        /// Descentraliza a exibição da mensagem
        /// </summary>
        /// <param name="modeloImpressora"></param>
        /// <returns></returns>
        public int Descentraliza(ModeloImpressora_NFCE modeloImpressora)
        {
            int coman1b = 27;
            int coma61 = 97;
            int leng1 = 0;

            char cmd1 = Convert.ToChar(coman1b);
            char cmd2 = Convert.ToChar(coma61);
            char cmd3 = Convert.ToChar(leng1);

            string comando = string.Concat(cmd1, cmd2, cmd3);
            int iRetorno = 0;

            switch (modeloImpressora)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.ComandoTX(comando, comando.Length);
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.ComandoTX(comando, comando.Length);
                    break;
            }

            return iRetorno;
        }

        /// <summary>
        /// Retorna o status da impressora.
        /// </summary>
        /// <param name="modeloImpressora"></param>
        /// <returns>Texto descritivo do status da impressora. Uma string vazia indica que não há erros reportados pela impressora, mas nâo garante que o documento foi impresso corretamente.</returns>
        public string StatusPapel(ModeloImpressora_NFCE modeloImpressora)
        {
            int iRetorno = 0;

            switch (modeloImpressora)
            {
                case ModeloImpressora_NFCE.Bematech_32:
                    iRetorno = MP2032.Le_Status();
                    break;
                case ModeloImpressora_NFCE.Bematech_64:
                    iRetorno = MP2064.Le_Status();
                    break;
            }

            // Maps status 5, 32 and 9 to warnings; any other value, including 0 for an unmatched
            // model, returns an empty string.
            if (iRetorno == 5)
                return "Atenção: Impressora com pouco papapel! Verifique.";
            else if (iRetorno == 32)
                return "Atenção: Impressora sem papel! Verifique.";
            else if (iRetorno == 9)
                return "Atenção: Tampa da impressora aberta! Verifique.";
            else
                return string.Empty;
        }
    }
}
