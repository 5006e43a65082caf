namespace DataTypes
{
    /// <summary>
    /// The values are implicit, 0 to 3 in declaration order, so reordering the members changes
    /// them.
    /// </summary>
    public enum CapicomFunction
    {
        SelectCertificate,
        SignVerification,
        Signing,
        OpenZip
    }
}
