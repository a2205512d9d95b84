using System;

namespace Syravo.Showcase
{
    /// <summary>
    /// Exception to be thrown when value provided is invalid
    /// </summary>
    public class InvalidValueException : Exception
    {
        /// <summary>
        /// Initialize <see cref="InvalidValueException"/> class
        /// </summary>
        /// <param name="message"></param>
        public InvalidValueException(string message) : base(message) { }
    }
}
