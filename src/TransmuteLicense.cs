/*
 * A License carrying owner, edition, seat count, product and key details that can be built only
 * from data whose DSA signature verifies. The constructor rejects a null type, then seat counts
 * outside 0 to 999, then a failed signature check, throwing in each case, so every instance that
 * exists has passed verification. VerifySignature also sets the limited flag from the edition, so
 * fields must be assigned before it runs. The get methods only read the fields after that.
 */
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text;

internal sealed class TransmuteLicense : License
{
    private System.Type licensedType;
    private string owner = string.Empty;
    private string email = string.Empty;
    private string organization = string.Empty;
    private LicenseEdition edition;
    /// <summary>
    /// Replaced in the constructor; an instance cannot keep -1, because seat counts below 0 throw.
    /// </summary>
    private int seatCount = -1;
    private string productName;
    private string productVersion;
    private string licenseKey;
    private bool enabled = true;
    /// <summary>
    /// Set only inside VerifySignature, from the edition.
    /// </summary>
    private bool limited;

    public TransmuteLicense(System.Type type, string ownerName, string emailAddress, string organizationName, LicenseEdition licenseEdition, int seats, string product, string version, string key, string data, string signature, bool isEnabled)
    {
        if (type == null)
        {
            // Thrown before any field is assigned.
            throw new System.NullReferenceException();
        }
        // For example, 0 and 999 pass, while -1 and 1000 go to the else branch and throw.
        if (seats >= 0 && seats <= 999)
        {
            licensedType = type;
            owner = ownerName;
            email = emailAddress;
            organization = organizationName;
            edition = licenseEdition;
            seatCount = seats;
            productName = product;
            productVersion = version;
            licenseKey = key;
            enabled = isEnabled;
            // Runs after edition is assigned, because VerifySignature reads it to compute limited.
            if (!VerifySignature(data, signature))
            {
                throw new LicenseException(type);
            }
        }
        else
        {
            throw new LicenseException(type);
        }
    }

    public override string LicenseKey
    {
        get { return licenseKey; }
    }

    public string GetOwner()
    {
        return owner;
    }

    public string GetEmail()
    {
        return email;
    }

    public string GetOrganization()
    {
        return organization;
    }

    public LicenseEdition GetEdition()
    {
        return edition;
    }

    public int GetSeatCount()
    {
        return seatCount;
    }

    public string GetProductName()
    {
        return productName;
    }

    public string GetProductVersion()
    {
        return productVersion;
    }

    public bool IsEnabled()
    {
        return enabled;
    }

    public bool IsLimited()
    {
        return limited;
    }

    public override void Dispose()
    {
    }

    public bool VerifySignature(string data, string signature)
    {
        DSAParameters dsaParameters = new DsaKeyBuilder(IntegrityCheckData.smethod_1(), true).method_4();
        CspParameters cspParameters = new CspParameters();
        cspParameters.ProviderType = CryptoSettings.FirstValue;
        cspParameters.KeyNumber = CryptoSettings.ThirdValue;
        // Any of the low three bits set makes this true: an edition value of 3 gives true, and 8
        // gives false.
        limited = System.Convert.ToBoolean((int)edition & 7);
        DSACryptoServiceProvider dsacryptoServiceProvider = new DSACryptoServiceProvider(cspParameters);
        dsacryptoServiceProvider.ImportParameters(dsaParameters);
        // ISO-8859-1 turns each character into one byte, so the bytes checked match the text one
        // for one.
        byte[] bytes = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(data);
        byte[] rgbSignature = ByteArrayUtil.ToConcatenatedSignature(StringHelpers.HexToBytes(signature));
        // Returns false when the signature does not match the data under the imported public
        // parameters.
        bool result = dsacryptoServiceProvider.VerifyData(bytes, rgbSignature);
        dsacryptoServiceProvider.Clear();
        return result;
    }
}
