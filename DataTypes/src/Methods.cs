using System;

namespace DataTypes
{
	/// <summary>
	/// This is the Data Access Operation class for all OMS Types except for UniqueString.
	/// </summary>
	internal class Methods
	{
		/// <summary>
		/// A single shared instance with no state, so calls from several threads do not interfere.
		/// </summary>
		public static Methods Instance = new Methods();

		/// <summary>
		/// Makes a string from the Char array byteArray
		/// </summary>
		/// <returns>A system string object made up of the characters in the byteArray.</returns>
		public string ConvertToString(byte[] byteArray)
		{
			if(byteArray == null)
			{
				return String.Empty;
			}

			int nLength = 0;

			// Counts bytes up to the first zero. A buffer with no zero byte decodes all of its
			// bytes.
			System.Collections.IEnumerator myEnumerator = byteArray.GetEnumerator();
			myEnumerator.Reset();

			while (myEnumerator.MoveNext()) 
			{
				if((byte)myEnumerator.Current == '\0')
				{
					break;
				}
				nLength += 1;
			}

			// ASCII decoding turns bytes above 127 into '?'.
			return System.Text.Encoding.ASCII.GetString(byteArray, 0, nLength);
		}

		/// <summary>
		/// Retrives the substrec from the byte array
		/// </summary>
		/// <param name="byteArray">the array to be retrived from.</param>
		/// <param name="index">From where to retrive.</param>
		/// <param name="count">Till what count had to be retrived.</param>
		/// <returns>A substring from the Bytearray.</returns>
		public string SubString(byte[] byteArray, int index, int count)
		{
			if(byteArray == null)
			{
				return String.Empty;
			}

			int nLength = 0;

			// Begins scanning at index. An index past the end gives an empty string, and a
			// negative one throws.
			for(int i=index; i<byteArray.Length; i++)
			{
				if(byteArray[i] == '\0')
				{
					break;
				}
				nLength += 1;
				// A count of 0 or less never matches, so the scan runs to the zero byte or to the
				// end of the buffer.
				if(count == nLength)
				{
					break;
				}
			}

			return System.Text.Encoding.ASCII.GetString(byteArray, index, nLength);
		}

		/// <summary>
		/// Makes a byte array from the System.String str.
		/// </summary>
		/// <param name="byteArray">A reference to the byte array to be populated from the System.String object</param>
		/// <param name="str">A system.String object passed as value from which the CharArray is populated.</param>
		/// <param name="capacity">The restricted length of byte array.</param>
		public void ConvertToByteArray(ref byte[] byteArray, String str, int capacity)
		{
			if(str != null && str.Length > 0)
			{
				// Characters outside ASCII are encoded as '?', one byte each, so the capacity
				// counts bytes.
				byte[] tmpByte = System.Text.Encoding.ASCII.GetBytes(str);
				int length = Math.Min(tmpByte.Length, capacity);
				// Only the first length bytes are overwritten and the rest of the old contents
				// stay. A null target array throws.
				System.Array.Copy(tmpByte, 0, byteArray, 0, length);
			}
		}
	}
}
