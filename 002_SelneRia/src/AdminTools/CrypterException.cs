/*
 * Declares an exception type that adds only a message-only constructor to Exception.
 */
using System;

namespace SelneRia.AdminTools
{
    public class CrypterException : Exception
    {
        public CrypterException(string message)
            : base(message)
        { }
    }
}
