/*
 * Presents an internal license object through .NET types. It maps the internal expiration variants
 * onto the public Expiration enum, extracts an expiration date only for the available variant, and
 * forwards JSON output.
 */
using System;
using Java.Util;
using Evsanix.DataCapture.Core.Additions;
using Evsanix.DataCapture.Core.Additions.Internal;

namespace Evsanix.DataCapture.Core.License
{
    public sealed class LicenseInfo
    {
        /// <summary>
        /// Set once, at construction, after the ArgumentValidation check.
        /// </summary>
        private readonly Com.Evsanix.DataCapture.Core.Internal.License.LicenseInfo nativeLicenseInfo;

        internal LicenseInfo(Com.Evsanix.DataCapture.Core.Internal.License.LicenseInfo nativeObj)
        {
            nativeLicenseInfo = ArgumentValidation.RequireNotNull(nativeObj);
        }

        public Expiration Expiration
        {
            get
            {
                // Matches on the variant's runtime type. Any other variant, including null, falls
                // to NotAvailable.
                switch (nativeLicenseInfo.Expiration)
                {
                    case Com.Evsanix.DataCapture.Core.Internal.License.Expiration.Available _:
                        return Expiration.Available;
                    case Com.Evsanix.DataCapture.Core.Internal.License.Expiration.Perpetual _:
                        return Expiration.Perpetual;
                    default:
                        return Expiration.NotAvailable;
                }
            }
        }

        public DateTime? Date
        {
            get
            {
                // A perpetual or missing expiration yields null.
                if (!(nativeLicenseInfo.Expiration is Com.Evsanix.DataCapture.Core.Internal.License.Expiration.Available expiration))
                    return null;
                // An available expiration without a Java Date also yields null.
                if (!(expiration.DateInternal() is Java.Util.Date javaDate))
                    return null;
                return javaDate.ToUniversalDateTime();
            }
        }

        public string ToJson()
        {
            return nativeLicenseInfo.ToJson();
        }
    }
}
