using System;

namespace Studio.Core.Exceptions
{
    /// <summary>
    /// Sign-up with an e-mail address that another account already holds.
    /// </summary>
    public class UserAlreadyExistException : Exception
    {
        public UserAlreadyExistException(string message) : base(message) { }
    }
}
