namespace Syravo.Showcase
{
    using System;

    /// <summary>
    /// Exception to be thrown when color is invalid
    /// </summary>
    public class InvalidColorException : Exception
    {
        /// <summary>
        /// Initialize <see cref="InvalidColorException"/> class
        /// </summary>
        /// <param name="message"></param>
        public InvalidColorException(string message) : base(message) { }
    }
}
