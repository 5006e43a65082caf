using System;

namespace DataTypes
{
    /// <summary>
    /// Order Quantity of an order/trade
    /// </summary>
    [Serializable]
    public struct OMSOrderQuantity : IDBInterface
    {
        #region Variables

        /// <summary>
        /// Plain int with no range check; negative and zero quantities are accepted.
        /// </summary>
        private int m_nOrderQuantity;

        #endregion

        //Matching order quantity to an int 
        public OMSOrderQuantity(int nOrderquantity)
        {
            m_nOrderQuantity = nOrderquantity;
        }

        //Implicit conversion from int type to order quantity
        public static implicit operator OMSOrderQuantity(int nOrderQuantity)
        {
            return (new OMSOrderQuantity(nOrderQuantity));
        }

        //Implicit conversion from order quantity to an int
        public static implicit operator int(OMSOrderQuantity stOMSOrderQuantity)
        {
            return (stOMSOrderQuantity.m_nOrderQuantity);
        }

        //Checks for null and if two order quantities are equal
        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is OMSOrderQuantity))
                return false;

            return this.m_nOrderQuantity == ((OMSOrderQuantity)obj).m_nOrderQuantity;
        }

        public override int GetHashCode()
        {
            return m_nOrderQuantity.GetHashCode();
        }

        //Testing the equality of two order quantity
        public static bool operator ==(OMSOrderQuantity stOMSOrderQty1, OMSOrderQuantity stOMSOrderQty2)
        {
            return (stOMSOrderQty1.m_nOrderQuantity == stOMSOrderQty2.m_nOrderQuantity);
        }

        //Tests the inequality of two order quantity
        public static bool operator !=(OMSOrderQuantity stOMSOrderQty1, OMSOrderQuantity stOMSOrderQty2)
        {
            return (stOMSOrderQty1.m_nOrderQuantity != stOMSOrderQty2.m_nOrderQuantity);
        }

        //Adding two order quantities
        public static OMSOrderQuantity operator +(OMSOrderQuantity stOMSOrderQty1, OMSOrderQuantity stOMSOrderQty2)
        {
            // Addition is unchecked in the default build context, so a sum beyond int.MaxValue
            // wraps to a negative value.
            int nTotalOrderQuantity = stOMSOrderQty1.m_nOrderQuantity + stOMSOrderQty2.m_nOrderQuantity;
            return new OMSOrderQuantity(nTotalOrderQuantity);
        }

        //Subtracting order quantities
        public static OMSOrderQuantity operator -(OMSOrderQuantity stOMSOrderQty1, OMSOrderQuantity stOMSOrderQty2)
        {
            int nTotalOrderQuantity = stOMSOrderQty1.m_nOrderQuantity - stOMSOrderQty2.m_nOrderQuantity;
            return new OMSOrderQuantity(nTotalOrderQuantity);
        }

        //Multiplying quantities
        public static OMSOrderQuantity operator *(OMSOrderQuantity stOMSOrderQty1, OMSOrderQuantity stOMSOrderQty2)
        {
            // Product wraps silently on overflow, e.g. 100000 * 100000 does not give
            // 10,000,000,000.
            int nTotalOrderQuantity = stOMSOrderQty1.m_nOrderQuantity * stOMSOrderQty2.m_nOrderQuantity;
            return new OMSOrderQuantity(nTotalOrderQuantity);
        }

        //Divide
        public static OMSOrderQuantity operator /(OMSOrderQuantity stOMSOrderQty1, OMSOrderQuantity stOMSOrderQty2)
        {
            // Integer division truncates toward zero, e.g. 7 / 2 gives 3; a zero divisor throws
            // DivideByZeroException.
            int nTotalOrderQuantity = stOMSOrderQty1.m_nOrderQuantity / stOMSOrderQty2.m_nOrderQuantity;
            return new OMSOrderQuantity(nTotalOrderQuantity);
        }

        //Converting Order Quantity to String
        public override string ToString()
        {
            // Formatting uses the current culture, while ToDBString uses int.ToString; both give
            // plain digits for an int.
            return String.Format("{0}", m_nOrderQuantity);
        }

        //Convert to dbstring
        public string ToDBString()
        {
            return m_nOrderQuantity.ToString();
        }
    }
}
