/*
 * Wraps a 16-bit number in a serializable value type that implements IDBInterface, so callers can
 * pass it where a short is expected and back again through the implicit conversions without casts.
 * Equality, hashing and both text forms all read only that one number, so two instances built from
 * the same short are interchangeable.
 */
using System;

namespace DataTypes
{
    /// <summary>
    /// OMSCompressionTechnique
    /// </summary>
    [Serializable]
    public struct OMSCompressionTechnique : IDBInterface
    {
        /// <summary>
        /// Sole state; a default instance holds 0 and compares equal to one built from 0.
        /// </summary>
        private short baseVar;

        public OMSCompressionTechnique(short compTech)
        {
            baseVar = compTech;
        }

        public static implicit operator OMSCompressionTechnique(short compTech)
        {
            return new OMSCompressionTechnique(compTech);
        }

        public static implicit operator short(OMSCompressionTechnique omsCompTechnique)
        {
            return omsCompTechnique.baseVar;
        }

        public override bool Equals(Object obj)
        {
            if (obj == null || !(obj is OMSCompressionTechnique))
            {
                return false;
            }
            return this.baseVar == ((OMSCompressionTechnique)obj).baseVar;
        }

        public override int GetHashCode()
        {
            return this.baseVar.GetHashCode();
        }

        public static bool operator ==(OMSCompressionTechnique omsCompTechnique1, OMSCompressionTechnique omsCompTechnique2)
        {
            return omsCompTechnique1.baseVar == omsCompTechnique2.baseVar;
        }

        public static bool operator !=(OMSCompressionTechnique omsCompTechnique1, OMSCompressionTechnique omsCompTechnique2)
        {
            return omsCompTechnique1.baseVar != omsCompTechnique2.baseVar;
        }

        public override string ToString()
        {
            return String.Format("{0}", baseVar);
        }

        /// <summary>
        /// Gives the plain decimal text of the number, e.g. 7 becomes "7", the same text ToString
        /// produces.
        /// </summary>
        public string ToDBString()
        {
            return baseVar.ToString();
        }
    }
}
