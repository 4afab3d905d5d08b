namespace EvraLix.NF_e.Entidade
{
    /// <summary>
    /// Modelo da impressora térmica em que o DANFE da NFC-e é impresso.
    /// </summary>
    public enum ModeloImpressora_NFCE
    {
        Bematech_32,
        Bematech_64
    }
}
