using System;
using System.ComponentModel;
using System.Reflection;

namespace EvraLix.NF_e.Util
{
    /// <summary>
    /// Métodos auxiliares para enumerados.
    /// </summary>
    public static class EnumeradosHelper
    {
        /// <summary>
        /// Retorna a descrição ([Description]) do item do enumerado, ou o nome do item quando ele não tem descrição.
        /// </summary>
        /// <param name="value">Item do enumerado</param>
        /// <param name="enumType">Tipo do enumerado</param>
        /// <returns>Descrição do item</returns>
        public static string RetornaDescricaoDoEnumerado(Enum value, Type enumType)
        {
            string nome = Enum.GetName(enumType, value);
            FieldInfo campo = enumType.GetField(nome);
            DescriptionAttribute descricao = (DescriptionAttribute)Attribute.GetCustomAttribute(campo, typeof(DescriptionAttribute));

            return descricao == null ? nome : descricao.Description;
        }
    }
}
