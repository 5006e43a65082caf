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
        IFN541 = 541,
        IFN542 = 542,
        IFN543 = 543,
        IFN544 = 544,
        IFN545 = 545,
        IFN546 = 546,
        IFN547 = 547,
        IFN548 = 548,
        IFN598 = 598
    }
}
