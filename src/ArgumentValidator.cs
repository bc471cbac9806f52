using System;

namespace Encore.Utilities
{
    /// <summary>
    /// Checks the arguments that a method is given.
    /// </summary>
    public static class ArgumentValidator
    {
        /// <summary>
        /// Throws when a reference argument is null.
        /// </summary>
        /// <typeparam name="T">Type of the argument.</typeparam>
        /// <param name="value">Value of the argument.</param>
        /// <param name="parameterName">Name of the argument.</param>
        /// <exception cref="ArgumentNullException">The value is null.</exception>
        public static void CheckForNullReference<T>(T value, string parameterName) where T : class
        {
            if (value == null)
            {
                throw new ArgumentNullException(parameterName);
            }
        }
    }
}
