using System.ComponentModel;

namespace EvraLix.NF_e
{
    /// <summary>
    /// Tipo do arquivo XML salvo; a descrição é o sufixo do nome do arquivo, após a chave.
    /// </summary>
    public enum Tipo_Prefixo_Arquivo_NFE
    {
        [Description("-env")]
        env_,
        [Description("-can")]
        can_,
        [Description("-can-ret")]
        can_ret_,
        [Description("-cart")]
        cart_,
        [Description("-cart-ret")]
        cart_ret_,
        [Description("-inut")]
        inut_,
        [Description("-inut-ret")]
        inut_ret
    }
}
