/*
 * Defines a DeviceException subtype for license failures so callers can catch them apart from
 * other device errors; each constructor forwards unchanged to the matching DeviceException one,
 * keeping the same code-based Message.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace SelneRia {
    public class DeviceLicenseException : DeviceException {
        public DeviceLicenseException(ErrorCodeEnum errorCode) : base(errorCode) { }

        [SecuritySafeCritical]
        protected DeviceLicenseException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        } // Constructor

        public DeviceLicenseException(ErrorCodeEnum errorCode, Exception innerException)
            : base(errorCode, innerException) {
        } // Constructor
    }
}
