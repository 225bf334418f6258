using System;

namespace Modules.Exceptions.V3
{
    /// <summary>
    /// An error the licensing cannot recover from: what was being done, and what the user is told.
    /// </summary>
    public class FatalErrorException : Exception
    {
        public FatalErrorException(Exception innerException, string info, string displayMessage)
            : base(info + " " + displayMessage, innerException)
        {
        }
    }
}
