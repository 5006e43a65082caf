using System;
using Interfaces;
using Common;

namespace Navigator.Common
{
    /// <summary>
    /// hashtable for the detail section that keeps track of terminals
    /// .. that send full CSV details for cfm report
    /// </summary>
    public class CSVDetailHash
    {
        //
        // Singleton for this object

        public static CSVDetailHash Instance;

        /// <summary>
        /// Get/set for the detail hash
        /// </summary>
        private IStoreDict fCSVDetailsHash;
        public IStoreDict CSVDetailsHash
        {
            get { return fCSVDetailsHash; }
            // Replacing the store here swaps it for every holder of Instance.
            set { fCSVDetailsHash = value; }
        } //CSVDetailsHash


        /// <summary>
        /// Constructor
        /// </summary>
        public CSVDetailHash()
        {
            try
            {
                // Each new CSVDetailHash gets its own store built from the SelectionZip setting;
                // only Instance is shared.
                this.fCSVDetailsHash =
                   (IStoreDict)StoreFactory.CreateHashLockStore(
                                        EncoreConfigInfo.GetEncoreConfigInfo().SelectionZip);
            }
            catch (Exception e)
            {
                // Rethrowing this way resets the exception's stack trace to this line.
                throw e;
            } //catch
        }//CSVDetailHash

        /// <summary>
        /// Creates the single shared instance
        /// </summary>
        static CSVDetailHash()
        {
            // Runs once per AppDomain on first access; if the store creation throws, the type
            // becomes unusable with TypeInitializationException.
            Instance = new CSVDetailHash();
        }//CSVDetailHash
    }
}
