// Stand-in for the CAPICOM COM library (capicom.dll, Windows only), written from its callers in
// this repository: the certificate store and its certificates, handed on to X509Store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace CAPICOM
{
    /// <summary>A certificate store; CAPICOM's Store interface and its StoreClass in one.</summary>
    public class Store
    {
        private Certificates m_Certificates = new Certificates();

        public Certificates Certificates
        {
            get { return m_Certificates; }
        }

        /// <summary>Opens a store of the current user ("My" in any case) and reads its certificates.</summary>
        public void Open(CAPICOM_STORE_LOCATION StoreLocation, string StoreName, CAPICOM_STORE_OPEN_MODE OpenMode)
        {
            if (StoreLocation != CAPICOM_STORE_LOCATION.CAPICOM_CURRENT_USER_STORE)
                throw new ArgumentException("Store location not supported: " + StoreLocation);
            // Windows store names ignore case, Mono's store folders don't: "MY" is the "My" store.
            StoreName knownName;
            X509Store store = Enum.TryParse(StoreName, true, out knownName)
                ? new X509Store(knownName, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser)
                : new X509Store(StoreName, System.Security.Cryptography.X509Certificates.StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                m_Certificates = new Certificates(store.Certificates);
            }
            finally
            {
                store.Close();
            }
        }
    }

    public class StoreClass : Store
    {
    }

    /// <summary>A read-only, 1-based collection of certificates.</summary>
    public class Certificates : IEnumerable
    {
        private readonly List<Certificate> m_Items = new List<Certificate>();

        internal Certificates()
        {
        }

        internal Certificates(X509Certificate2Collection certificates)
        {
            foreach (X509Certificate2 certificate in certificates)
                m_Items.Add(new Certificate(certificate));
        }

        public int Count
        {
            get { return m_Items.Count; }
        }

        public Certificate this[int Index]
        {
            get { return m_Items[Index - 1]; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }
    }

    public class Certificate
    {
        internal Certificate(X509Certificate2 certificate)
        {
            X509 = certificate;
        }

        internal X509Certificate2 X509 { get; private set; }

        public string IssuerName
        {
            get { return X509.Issuer; }
        }

        public string SubjectName
        {
            get { return X509.Subject; }
        }

        /// <summary>Hexadecimal, most significant byte first, as CAPICOM shows it.</summary>
        public string SerialNumber
        {
            get { return X509.SerialNumber; }
        }

        public string Thumbprint
        {
            get { return X509.Thumbprint; }
        }
    }
}
