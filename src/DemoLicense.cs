/*
 * License whose key is the owner type's GUID as a string. A null owner is refused at construction,
 * the usage mode is ignored, and disposing releases nothing.
 */
using System;
using System.ComponentModel;

internal sealed class DemoLicense : System.ComponentModel.License
{
    #region Instance Fields
    private Type owner;
    #endregion


    #region Constructors

    public DemoLicense(Type owner, LicenseUsageMode mode)
    {
        if (owner == null) {
            throw new NullReferenceException();
        }

        this.owner = owner;
    }
    #endregion


    #region Properties

    public override String LicenseKey
    {
        get { return owner.GUID.ToString(); }
    }
    #endregion


    #region Methods

    public override void Dispose()
    {
    }
    #endregion
}
