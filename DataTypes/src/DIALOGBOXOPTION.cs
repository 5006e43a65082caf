/*
 * Flags enum of message-box options with one bit each, from 1 up to 128, and each member is tagged
 * through ButtonHotKey with a one-letter string.
 */
using System;

namespace DataTypes
{

    //---------------------------------------------------------------------------------------------
    // ' EnumDescription '
    // EnumName		: DIALOGBOXOPTION
    // Description	: List of all possible options in a standard MessageBox.
    //---------------------------------------------------------------------------------------------
    #region --ENUM-- (DIALOGBOXOPTION)
    [Flags]
    public enum DIALOGBOXOPTION : int
    {
        /// <summary>
        /// NONE takes the bit value 1, not 0, so options combine by OR (OK | CANCEL is 6) and a
        /// value of 0 names no member.
        /// </summary>
        [ButtonHotKey("E")]
        NONE = 1,
        [ButtonHotKey("K")]
        OK = 1 << 1,
        [ButtonHotKey("N")]
        CANCEL = 1 << 2,
        [ButtonHotKey("I")]
        IGNORE = 1 << 3,
        [ButtonHotKey("R")]
        RETRY = 1 << 4,
        [ButtonHotKey("A")]
        ABORT = 1 << 5,
        [ButtonHotKey("Y")]
        YES = 1 << 6,
        /// <summary>
        /// NO is 1 &lt;&lt; 7, which is 128 and the highest bit used, so every combination fits in
        /// the low byte.
        /// </summary>
        [ButtonHotKey("O")]
        NO = 1 << 7
    }
    #endregion  // --ENUM-- (DIALOGBOXOPTION)
}
