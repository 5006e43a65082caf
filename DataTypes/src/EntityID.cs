/*
 * Wraps a 16-bit integer as an identifier with implicit conversions to and from Int16, value
 * equality and ordering. The struct is serializable and laid out sequentially with one-byte
 * packing, so it marshals as a bare short. Equality, hashing, text output and comparison all read
 * its one field.
 */
using System;
using System.Runtime.InteropServices;
using Common;

namespace DataTypes
{
	[Serializable()]
    [StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi, Pack=1)]
    public struct EntityID : IDBInterface, IUniqueKey, IComparable
	{
        #region Public Members
        /// <summary>
        /// The only state. A default EntityID holds 0.
        /// </summary>
        short m_nOMSEntityID;

        #region Constructors
        /// <summary>
        /// Only constructor of the class.
        /// </summary>
        /// <param name="nOMSEntityID"></param>
        public EntityID(Int16 nOMSEntityID)
        {
            m_nOMSEntityID = nOMSEntityID;
        }
        #endregion //Constructors

        #region Casting Operators
        public static implicit operator EntityID(Int16 nOMSEntityID)
        {
            return new EntityID(nOMSEntityID);
        }

        public static implicit operator Int16(EntityID stOMSEntityID)
        {
            return stOMSEntityID.m_nOMSEntityID;
        }
        #endregion //Casting Operators

        #region Overloaded Operators
        public override bool Equals(System.Object obj)
        {
            if ((obj == null) || !(obj is EntityID))
            {
                return false;
            }

            return (m_nOMSEntityID == ((EntityID)obj).m_nOMSEntityID);
        }

        public override int GetHashCode()
        {
            return m_nOMSEntityID.GetHashCode();
        }

        public static bool operator==(EntityID stEntityID, EntityID stOMSEntityID2)
        {
            return stEntityID.m_nOMSEntityID == stOMSEntityID2.m_nOMSEntityID;
        }

        public static bool operator!=(EntityID stEntityID, EntityID stOMSEntityID2)
        {
            return stEntityID.m_nOMSEntityID != stOMSEntityID2.m_nOMSEntityID;
        }
        #endregion //Overloaded Operators

        public override string ToString()
        {
            return string.Format("{0}", m_nOMSEntityID);
        }

        #region Implementation of IDBInterface
        public string ToDBString()
        {
            return m_nOMSEntityID.ToString();
        }
        #endregion

        #region Implementation of IComparable
        public int CompareTo(object obj)
        {
            EntityID stOMSEntityID;

            // Only an EntityID or a boxed Int64 gets past this check. Null is rejected, and so are
            // boxed Int16 or Int32 values, so callers comparing against raw numbers must box them
            // as long.
            if ((obj == null) || (!(obj is EntityID) && !(obj is Int64)))
            {
                throw new InvalidCastException("object is not a OMSEntityID.");
            }
            else
            {
                if (obj is Int64)
                {
                    // The Int64 is unboxed first, then narrowed to Int16 and converted through the
                    // implicit operator. Unboxing straight to Int16 would throw, because the box
                    // holds a long.
                    stOMSEntityID = (EntityID) (Int16) (Int64) obj;
                }
                else
                {
                    stOMSEntityID = (EntityID) obj;
                }

                // Ordering follows Int16.CompareTo, so 5 compared with 12 gives a negative result
                // and equal values give 0.
                return (m_nOMSEntityID.CompareTo(stOMSEntityID.m_nOMSEntityID));
            }
        }
        #endregion IComparable
        #endregion //Public Members
    }
}
