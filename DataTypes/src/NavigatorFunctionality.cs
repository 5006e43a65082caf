using System;

namespace DataTypes
{
    /// <summary>Bit flags of the Navigator subscription.</summary>
    [Flags]
    public enum NavigatorFunctionality : short
    {
        None = 0,
        // The digital-signature subscription: set, the certificate is not picked on the form.
        STP_DIGITAL_SIGNATURE = 0x01
    }
}
