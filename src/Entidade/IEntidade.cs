namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Marca as entidades de documentos fiscais tratadas pela biblioteca.
    /// </summary>
    public interface IEntidade
    {
    }
}
