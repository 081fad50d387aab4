/*
 * Exception subclass that only passes its message to the base Exception.
 */
using SOLRELIO.GalreVik.Core.Properties;
using System;

namespace SOLRELIO.GalreVik.Core
{
    public class AppValidationException : Exception
    {
        public AppValidationException(string message) : base(message)
        { }
    }
}
