// Stand-in for the CAPICOM COM library (capicom.dll, Windows only), written from its callers in
// this repository: detached CMS signing and verifying, handed on to SignedCms. As in CAPICOM, the
// content is the string's UTF-16 bytes and the signature is Base64 text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace CAPICOM
{
    public class SignedData
    {
        private Certificates m_Certificates = new Certificates();

        public string Content { get; set; }

        /// <summary>The certificates carried by the last message signed or verified.</summary>
        public Certificates Certificates
        {
            get { return m_Certificates; }
        }

        public string Sign(Signer pSigner, bool bDetached, CAPICOM_ENCODING_TYPE EncodingType)
        {
            if (pSigner == null || pSigner.Certificate == null)
                throw new CryptographicException("No signer certificate.");
            SignedCms cms = new SignedCms(new ContentInfo(Encoding.Unicode.GetBytes(Content ?? "")), bDetached);
            CmsSigner cmsSigner = new CmsSigner(SubjectIdentifierType.IssuerAndSerialNumber, pSigner.Certificate.X509);
            cmsSigner.IncludeOption = X509IncludeOption.EndCertOnly;
            foreach (Attribute attribute in pSigner.AuthenticatedAttributes)
            {
                if (attribute.Name == CAPICOM_ATTRIBUTE.CAPICOM_ATTRIBUTE_SIGNING_TIME)
                    cmsSigner.SignedAttributes.Add(new Pkcs9SigningTime(Convert.ToDateTime(attribute.Value)));
            }
            cms.ComputeSignature(cmsSigner);
            m_Certificates = new Certificates(cms.Certificates);
            return Convert.ToBase64String(cms.Encode());
        }

        /// <summary>Throws when the signature does not match the content or the signer's certificate is not valid.</summary>
        public void Verify(string SignedMessage, bool bDetached, CAPICOM_SIGNED_DATA_VERIFY_FLAG VerifyFlag)
        {
            SignedCms cms = bDetached
                ? new SignedCms(new ContentInfo(Encoding.Unicode.GetBytes(Content ?? "")), true)
                : new SignedCms();
            cms.Decode(Convert.FromBase64String(SignedMessage));
            cms.CheckSignature(VerifyFlag != CAPICOM_SIGNED_DATA_VERIFY_FLAG.CAPICOM_VERIFY_SIGNATURE_AND_CERTIFICATE);
            if (!bDetached)
                Content = Encoding.Unicode.GetString(cms.ContentInfo.Content);
            m_Certificates = new Certificates(cms.Certificates);
        }
    }

    public class SignedDataClass : SignedData
    {
    }

    public class Signer
    {
        private readonly Attributes m_AuthenticatedAttributes = new Attributes();

        public Certificate Certificate { get; set; }

        public Attributes AuthenticatedAttributes
        {
            get { return m_AuthenticatedAttributes; }
        }
    }

    public class SignerClass : Signer
    {
    }

    public class Attribute
    {
        public CAPICOM_ATTRIBUTE Name { get; set; }

        public object Value { get; set; }
    }

    public class AttributeClass : Attribute
    {
    }

    public class Attributes : IEnumerable
    {
        private readonly List<Attribute> m_Items = new List<Attribute>();

        public void Add(Attribute pVal)
        {
            m_Items.Add(pVal);
        }

        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }
    }
}
