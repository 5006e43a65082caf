using System;

namespace DataTypes
{
    /// <summary>
    /// EntityCategory of an entity
    /// </summary>
    [Serializable]
    public struct OMSEntityCategory : IDBInterface
    {
        #region Variables
        /// <summary>
        /// Stored as short; the value range is -32768 to 32767 with no other check.
        /// </summary>
        private short m_nEntityCategory;
        #endregion

        //Makes an instance from a short as typecast
        public OMSEntityCategory(short nEntityCategory)
        {
            m_nEntityCategory = nEntityCategory;
        }
        //Convert from a short type to entity category
        public static implicit operator OMSEntityCategory(short nOMSEntityCategory)
        {
            return new OMSEntityCategory(nOMSEntityCategory);
        }

        //Convert from an entity category to a short
        public static implicit operator short(OMSEntityCategory stOMSEntityCategory)
        {
            return stOMSEntityCategory.m_nEntityCategory;
        }
        //Checks for null and if the entity category first defined is equal to the passed value
        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is OMSEntityCategory))
                return false;
            // Equality is on the numeric value only.
            return this.m_nEntityCategory == ((OMSEntityCategory)obj).m_nEntityCategory;
        }

        public override int GetHashCode()
        {
            return m_nEntityCategory.GetHashCode();
        }

        //Tests the equality of two Entity Categories
        public static bool operator ==(OMSEntityCategory stOMSEntityCat1, OMSEntityCategory stOMSEntityCat2)
        {
            return stOMSEntityCat1.m_nEntityCategory == stOMSEntityCat2.m_nEntityCategory;
        }

        //Tests the inequality of two entity categories
        public static bool operator !=(OMSEntityCategory stOMSEntityCat1, OMSEntityCategory stOMSEntityCat2)
        {
            return (stOMSEntityCat1.m_nEntityCategory != stOMSEntityCat2.m_nEntityCategory);
        }

        //Converting Entity Category to String
        public override string ToString()
        {
            // Formatting uses the current culture, while ToDBString uses short.ToString; both give
            // plain digits for a short.
            return String.Format("{0}", m_nEntityCategory);
        }

        public string ToDBString()
        {
            return (m_nEntityCategory.ToString());
        }
    }
}
