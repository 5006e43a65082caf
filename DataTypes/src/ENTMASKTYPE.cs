/*
 * Each member is a distinct single bit, so a licence value can hold any combination and each is
 * tested with a bitwise AND.
 */
using System;

namespace DataTypes
{
    /// <summary>Sub-menu bits of a licence, tested against LicenseConstants.SubMenu.</summary>
    [Flags]
    public enum ENTMASKTYPE
    {
        ENTMASKRMEXTCAPTURE = 0x01,
        ENTMASKCLICLMTHIRDPARTYCONNECTOR = 0x02,
        ENTMASKPSMTHIRDPARTYCONNECTOR = 0x04,
        ENTMASKELGRMEXTCAPTURE = 0x08,
        ENTMASKELGATOMEDANAMENCOUNTEROP = 0x10,
        ENTMASKELGATOMEDANAMOUTPATIENTENCOUNTER = 0x20
    }
}
