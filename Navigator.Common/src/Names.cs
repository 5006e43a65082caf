namespace Navigator.Common
{
    /// <summary>Names of the running product; SetNavConfigProperty loads settings only when ProdID is set.</summary>
    public static class Names
    {
        public static string ProdID = string.Empty;
    }
}
