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
        OpenZip,
        // frmMain's names for signing files and verifying signatures.
        Sign = Signing,
        Verifiy = SignVerification,
        // frmSigning's names for its modes, and the callers' names for its certificate picker.
        SelectCert = SelectCertificate, Select = SelectCertificate, SignCertificate = SelectCertificate, ALL = SelectCertificate,
        File = Signing, Verify = SignVerification, IndividualZipContents = OpenZip
    }
}
