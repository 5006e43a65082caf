/*
 * Signs and verifies text content with CAPICOM's SignedData COM object, and pulls display fields
 * from the signer's certificate. VerifySign reads a content file and a detached signature file,
 * then checks both the signature and the certificate, turning any failure into a message string
 * chosen by how far it got. VerifyAndGetCertificateDetails verifies content and a signature held
 * in memory, then wraps the first embedded certificate in a CertificateDetails, whose constructor
 * keeps only the CN parts of the issuer and subject names. SignFile finds a certificate by serial
 * number in the current user's personal store and produces a detached signature stamped with the
 * signing time.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Navigator.Common
{
    public class VerifySignature
    {
        /// <summary>
        /// iMode records the last step reached before an exception, so the catch can pick a
        /// message: 1 while reading the content file, 2 while reading the signature file, 3 during
        /// verification, and 0 appends the exception text. "Success" is returned only when the
        /// detached branch completes; when bDetached is false nothing runs and the empty string is
        /// returned.
        /// </summary>
        public static string VerifySign(string strISOContentPath, string strISOSignaturePath, bool bDetached, string strSerialNo)
        {
            int iMode = 0;
            string strContent = "", strSignature = "";
            string strReturn = "";
            CAPICOM.SignedData objSignedData;
            objSignedData = new CAPICOM.SignedDataClass();
            try
            {
                if (bDetached)
                {
                    iMode = 1;
                    strContent = GenericFunctions.ReadFileData(strISOContentPath);
                    iMode = 2;
                    strSignature = GenericFunctions.ReadFileData(strISOSignaturePath);
                    // Content must be set before Verify, because a detached signature is checked
                    // against this content rather than against data inside the signature.
                    objSignedData.Content = strContent;
                    iMode = 3;
                    // This flag validates the signer's certificate as well as the signature, so an
                    // invalid certificate also throws here and produces the mode-3 message.
                    objSignedData.Verify(strSignature, true, CAPICOM.CAPICOM_SIGNED_DATA_VERIFY_FLAG.CAPICOM_VERIFY_SIGNATURE_AND_CERTIFICATE);
                    strReturn = "Success";
                }
            }
            catch (Exception objExe)
            {
                if (iMode == 1)
                {
                    strReturn = "Error while verifying the export ISO message Signature. Export ISO file or Signature may have tampered";
                    return strReturn;
                }
                else if (iMode == 2)
                {
                    strReturn = "Error while verifying the export ISO message Signature. Signature file may have tampered";
                    return strReturn;
                }
                else if (iMode == 3)
                {
                    strReturn = "Error while verifying the export ISO message Signature. Export ISO file may have tampered";
                    return strReturn;
                }
                else
                {
                    strReturn = "Error while verifying the export ISO message Signature. " + objExe.ToString();
                    return strReturn;
                }

            }

            return strReturn;
        }

        /// <summary>
        /// Returns null when verification throws, since the empty catch discards the exception, and
        /// also when the signed data carries no certificates; a non-null result means verification
        /// passed.
        /// </summary>
        public static CertificateDetails VerifyAndGetCertificateDetails(string strISOContent, string strISOSignature, bool bDetached)
        {
            CertificateDetails objCertificateDetails;
            CAPICOM.SignedData objSignedData;
            CAPICOM.Certificate objCertificate;
            objCertificateDetails = null;
            objSignedData = new CAPICOM.SignedDataClass();
            try
            {
                objSignedData.Content = strISOContent;
                objSignedData.Verify(strISOSignature, bDetached, CAPICOM.CAPICOM_SIGNED_DATA_VERIFY_FLAG.CAPICOM_VERIFY_SIGNATURE_AND_CERTIFICATE);
                if (objSignedData.Certificates.Count > 0)
                {
                    // CAPICOM collections are 1-based, so index 1 is the first certificate carried
                    // in the signed message.
                    objCertificate = (CAPICOM.Certificate)objSignedData.Certificates[1];
                    objCertificateDetails = new CertificateDetails(objCertificate.IssuerName, objCertificate.SerialNumber, objCertificate.SubjectName, objCertificate.Thumbprint);
                }
            }
            catch (Exception)
            {
            }
            return objCertificateDetails;
        }

        /// <summary>
        /// Returns "Success" and sets strSignature; returns a message and leaves strSignature
        /// untouched when no certificate matches; returns "Fail" on any exception.
        /// </summary>
        public static string SignFile(string strContent, string strSerialNo, ref string strSignature)
        {
            CAPICOM.Store objStore;
            CAPICOM.Signer objSigner;
            CAPICOM.SignedData objSignedData;
            CAPICOM.Certificates objCertifictes;
            CAPICOM.Attribute objAttribute;
            bool boolFlag;
            string strReturn = "";
            objStore = new CAPICOM.StoreClass();
            objSignedData = new CAPICOM.SignedDataClass();
            objSigner = new CAPICOM.SignerClass();
            objAttribute = new CAPICOM.AttributeClass();
            try
            {
                objStore.Open(CAPICOM.CAPICOM_STORE_LOCATION.CAPICOM_CURRENT_USER_STORE, "MY", CAPICOM.CAPICOM_STORE_OPEN_MODE.CAPICOM_STORE_OPEN_READ_ONLY);
                objCertifictes = (CAPICOM.Certificates)objStore.Certificates;
                boolFlag = false;
                if (objCertifictes.Count > 0)
                {
                    foreach (CAPICOM.Certificate objCert in objCertifictes)
                    {
                        // Serial numbers are compared after ToUpper, so "0a1b" matches "0A1B"; the
                        // first match in store order is used.
                        if (objCert.SerialNumber.ToUpper() == strSerialNo.ToUpper())
                        {
                            objSigner.Certificate = objCert;
                            boolFlag = true;
                            break;
                        }
                    }
                }
                if (!boolFlag)
                {
                    // Reached both when the store is empty and when no serial number matches.
                    strReturn = "There are not certificates available in the store.";
                    return strReturn;
                }
                objCertifictes = null;
                objSignedData.Content = strContent;
                // The signing time is added as an authenticated attribute, so it is covered by the
                // signature itself.
                objAttribute.Name = CAPICOM.CAPICOM_ATTRIBUTE.CAPICOM_ATTRIBUTE_SIGNING_TIME;
                objAttribute.Value = DateTime.Now;
                objSigner.AuthenticatedAttributes.Add(objAttribute);
                // True requests a detached signature, so strContent is not embedded and
                // verification needs the same content supplied separately, as VerifySign does.
                strSignature = objSignedData.Sign(objSigner, true, CAPICOM.CAPICOM_ENCODING_TYPE.CAPICOM_ENCODE_ANY);
                strReturn = "Success";
            }
            catch (Exception)
            {
                strReturn = "Fail";
            }
            return strReturn;
        }
    }

    /// <summary>
    /// Issuer and subject are reduced to their CN values only in the constructor; the property
    /// setters store whatever they are given.
    /// </summary>
    public class CertificateDetails
    {
        private string _sIssuerName = string.Empty;
        private string _sSerialNumber = string.Empty;
        private string _sSubjectName = string.Empty;
        private string _sThumbPrint = string.Empty;
        public CertificateDetails(string issuerName, string serialNumber, string subjectName, string thumbPrint)
        {
            _sIssuerName = NameReceipient(issuerName);
            _sSerialNumber = serialNumber;
            _sSubjectName = NameReceipient(subjectName);
            _sThumbPrint = thumbPrint;
        }

        /// <summary>
        /// Splits a distinguished name on commas and joins, with no separator, the value of every
        /// part that starts with "CN=" after trimming. Example: "CN=A, O=Org, CN=B" splits to
        /// "CN=A", " O=Org", " CN=B"; for " CN=B" IndexOf("=") is 3, so four characters are
        /// removed, leaving "B", and the result is "AB". A name with no CN part yields the empty
        /// string.
        /// </summary>
        private string NameReceipient(string Text)
        {
            string[] sAddress;
            string sAddress1 = string.Empty;
            int Count;
            sAddress = Text.Split(",".ToCharArray());
            for (Count = 0; Count < sAddress.Length; Count++)
            {
                if (sAddress[Count].Trim().StartsWith("CN=") == true)
                {
                    sAddress1 = sAddress1 + sAddress[Count].Remove(0, sAddress[Count].IndexOf("=") + 1);
                }
            }
            return sAddress1;
        }

        public string IssuerName
        {
            get
            {
                return _sIssuerName;
            }
            set
            {
                _sIssuerName = value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return _sSerialNumber;
            }
            set
            {
                _sSerialNumber = value;
            }
        }

        public string SubjectName
        {
            get
            {
                return _sSubjectName;
            }
            set
            {
                _sSubjectName = value;
            }
        }

        public string ThumbPrint
        {
            get
            {
                return _sThumbPrint;
            }
            set
            {
                _sThumbPrint = value;
            }
        }
    }
}
