namespace ControlLibrary
{
    /// <summary>
    /// Input types defined. Used by numerical decorator.
    /// </summary>
    [System.Flags]
    public enum AllowedInputTypes : short
    {
        /// <summary>
        /// Members take implicit values from zero in declaration order, stored as short, so
        /// inserting or reordering members changes the numbers of every later member.
        /// </summary>
        SHORT,
        INT,
        LONG,
        FLOAT,
        DECIMAL,
        DOUBLE,
        STRING,
        NUMERIC,
        // The text boxes' kinds (bits, combined with |): letters, digits, or both.
        Alphabetic = 0x100, Alphabets = Alphabetic, Char = Alphabetic,
        Digit = 0x200, Numbers = Digit, Numeric = Digit, DateTime = Digit,
        AlphaNumeric = Alphabetic | Digit, Alphabets_AllCases_and_Numbers = AlphaNumeric, Text = AlphaNumeric, URL = AlphaNumeric
    }

    public enum DateFormat
    {
        TWELVE,
        TWENTY_FOUR,
        // Read back by name (OMSTimeStampWrapper.TimeFormat): any name but TWENTY_FOUR is 12-hour.
        DateTime, None, Time12Hrs = TWELVE, yyyy_MM_dd_hh_mm_ss = TWELVE
    }

    public enum DateProfile
    {
        MMDDYYYY,
        MMDDDYYYY
    }

    public enum TextUpdateMode
    {
        AllowOnlyExisting,
        AllowNew
    }

    /// <summary>
    /// User entered data format. Used by TextBoxFormatted controls.
    /// </summary>
    public enum UserDataFormat
    {
        VALUE,
        DATE,
        TIME
    }

    /// <summary>
    /// Used by miscellaneous TextBoxFormatted controls. Display price, in L(long format), or M(medium format).
    /// </summary>
    public enum ValueFormat
    {
        /// <summary>
        /// L is 0 here but 1 in ValueProfile, so converting between the two enums by numeric cast
        /// maps wrongly; convert by name instead.
        /// </summary>
        L,      // Long Format
        M,     // Medium Format
        // Names the host grids set; OMSValue.Format itself is built from GridControlConfiguration.
        Numeric, None, Absolute, EnhancedWithoutPrecision
    }

    /// <summary>
    /// Used by TextBoxFormatted controls. Display price, in A(All format), L(long format),in M (medium format).
    /// </summary>
    public enum ValueProfile
    {
        /// <summary>
        /// A holds 0, so a default-initialized ValueProfile field is A, not L.
        /// </summary>
        A,      // All Format
        L,      // Long Format
        M,     // Medium Format
        Type2, None, Consider, RoundWithSuccessor
    }
}
