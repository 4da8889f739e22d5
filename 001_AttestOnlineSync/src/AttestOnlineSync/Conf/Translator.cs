namespace AttestOnlineSync.Conf
{
    /// <summary>
    /// Texter som visas i gränssnittet
    /// </summary>
    public static class Translator
    {
        public const string COMPANY = "Företag";
    }
}
