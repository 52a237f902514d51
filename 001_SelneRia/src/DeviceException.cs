/*
 * Defines a device error exception whose text is built from a numeric ErrorCodeEnum value rather
 * than from the message handed to the base class.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using Brivono;

namespace SelneRia {
    public class DeviceException : Exception {
        public ErrorCodeEnum ErrorCode { get; private set; }

        public DeviceException(ErrorCodeEnum errorCode)
            : base(EnumHelper.GetName(typeof(ErrorCodeEnum), errorCode)) {
            ErrorCode = errorCode;
        } // Constructor

        [SecuritySafeCritical]
        protected DeviceException(SerializationInfo info, StreamingContext context)
            : base(info, context) {
        } // Constructor

        public DeviceException(ErrorCodeEnum errorCode, Exception innerException)
            : base("", innerException) {
            ErrorCode = errorCode;
        } // Constructor

        /// <summary>
        /// Formats the code as four uppercase hex digits plus its enum name, e.g. a code of 18
        /// gives 0x0012; since this override supplies Message, the empty base message from the
        /// inner-exception constructor does not show.
        /// </summary>
        public override string Message {
            get {
                return string.Format("Device Error：0x{0:X4} {1}", ((ushort)ErrorCode), EnumHelper.GetName(typeof(ErrorCodeEnum), ErrorCode));
            }
        }
    }
}
