/*
 * Stand-in: substitui a impressora térmica Bematech e as DLLs do fabricante (MP2032.dll / mp2064.dll),
 * que são um dispositivo. Cada comando recebido é acrescentado ao arquivo de spool (variável de ambiente
 * BEMATECH_SPOOL, padrão bematech-spool.txt), para que um teste leia o que foi impresso; Le_Status
 * responde o valor da variável BEMATECH_STATUS (padrão 24, impressora pronta).
 * Compilar uma vez por modelo: gcc -shared -fPIC -DMODELO='"MP2032"' -o libMP2032.so bematech.c
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>

#ifndef MODELO
#define MODELO "MP2032"
#endif

static void registrar(const char *formato, ...)
{
    const char *spool = getenv("BEMATECH_SPOOL");
    FILE *arquivo = fopen(spool ? spool : "bematech-spool.txt", "a");
    va_list argumentos;
    if (!arquivo)
        return;
    fprintf(arquivo, "[%s] ", MODELO);
    va_start(argumentos, formato);
    vfprintf(arquivo, formato, argumentos);
    va_end(argumentos);
    fputc('\n', arquivo);
    fclose(arquivo);
}

int ConfiguraModeloImpressora(int modelo) { registrar("ConfiguraModeloImpressora %d", modelo); return 1; }
int IniciaPorta(const char *porta) { registrar("IniciaPorta %s", porta); return 1; }
int FechaPorta(void) { registrar("FechaPorta"); return 1; }
int AcionaGuilhotina(int modo) { registrar("AcionaGuilhotina %d", modo); return 1; }

int ImprimeBmpEspecial(const char *arquivo, int xScale, int yScale, int angulo)
{
    registrar("ImprimeBmpEspecial %d %d %d %s", xScale, yScale, angulo, arquivo);
    return 1;
}

int ImprimeCodigoQRCODE(int coluna, int tipo, int largura, int modulo, int nivel, const char *codigo)
{
    registrar("ImprimeCodigoQRCODE %d %d %d %d %d %s", coluna, tipo, largura, modulo, nivel, codigo);
    return 1;
}

int FormataTX(const char *texto, int letra, int italico, int sublinhado, int expandido, int enfatizado)
{
    registrar("FormataTX %d %d %d %d %d\n%s", letra, italico, sublinhado, expandido, enfatizado, texto);
    return 1;
}

int ComandoTX(const unsigned char *comando, int tamanho)
{
    char hex[3 * 256 + 1] = "";
    int i;
    for (i = 0; i < tamanho && i < 256; i++)
        sprintf(hex + 3 * i, " %02X", comando[i]);
    registrar("ComandoTX %d%s", tamanho, hex);
    return 1;
}

int Le_Status(void)
{
    const char *status = getenv("BEMATECH_STATUS");
    registrar("Le_Status");
    return status ? atoi(status) : 24;
}
