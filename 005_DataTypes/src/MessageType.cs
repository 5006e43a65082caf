namespace DataTypes
{
    /// <summary>
    /// Message types of the files the program converts. An IFN type carries its number as its
    /// value, and is parsed from "IFN" followed by that number.
    /// </summary>
    public enum MessageType
    {
        Data,
        Deal,
        Bookings,
        BookingResponses,
        Liquidity4,
        MT103 = 103,
        IFN515 = 515,
        IFN540 = 540,
        IFN598 = 598
    }
}
