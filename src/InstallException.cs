/*
 * Exception type carrying only a message, for install failures.
 */
using System;

namespace Taldeto.DeskSetup
{
    public class InstallException : Exception
    {
        public InstallException(string message) : base(message) { }
    }
}
