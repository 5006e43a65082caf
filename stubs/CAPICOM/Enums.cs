// Stand-in for the CAPICOM COM library (capicom.dll, Windows only), written from its callers in
// this repository: only the enum members they name, with CAPICOM's values.
namespace CAPICOM
{
    public enum CAPICOM_STORE_LOCATION
    {
        CAPICOM_CURRENT_USER_STORE = 2
    }

    public enum CAPICOM_STORE_OPEN_MODE
    {
        CAPICOM_STORE_OPEN_READ_ONLY = 0
    }

    public enum CAPICOM_SIGNED_DATA_VERIFY_FLAG
    {
        CAPICOM_VERIFY_SIGNATURE_AND_CERTIFICATE = 1
    }

    public enum CAPICOM_ENCODING_TYPE
    {
        CAPICOM_ENCODE_ANY = -1
    }

    public enum CAPICOM_ATTRIBUTE
    {
        CAPICOM_ATTRIBUTE_SIGNING_TIME = 0
    }

    public enum CAPICOM_HASH_ALGORITHM
    {
        CAPICOM_HASH_ALGORITHM_SHA1 = 0
    }
}
