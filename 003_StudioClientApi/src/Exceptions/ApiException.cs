using System;

namespace Studio.Client.Api.Exceptions
{
    /// <summary>
    /// A call to the API failed: no answer, an error status or a body that could not be read.
    /// </summary>
    public class ApiException : Exception
    {
        public ApiException(string message, Exception inner = null) : base(message, inner) { }
    }

    /// <summary>
    /// The server refused a login; the message is the reason it gave.
    /// </summary>
    public class ApiLoginException : Exception
    {
        public ApiLoginException(string message) : base(message) { }
    }

    /// <summary>
    /// The server answered 401: the access token is missing, expired or revoked.
    /// </summary>
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException() : base("Unauthorized") { }
    }
}
