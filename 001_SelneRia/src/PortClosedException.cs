/*
 * Exception raised for a closed port, keeping the caller's message and inner cause.
 */
using System;

namespace SelneRia {
    public class PortClosedException : Exception {
        public PortClosedException(string message, Exception innerException)
            : base(message, innerException) {
        }
    }
}
