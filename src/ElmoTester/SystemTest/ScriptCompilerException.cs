/*
 * A serializable exception type with the usual constructors: empty, with a message, with a message
 * and a wrapped inner exception, and one for deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace AlraDex.ElmoTester.SystemTest
{
    [Serializable]
    public class ScriptCompilerException : Exception
    {
        public ScriptCompilerException()
        {
        }

        public ScriptCompilerException(string message) : base(message)
        {
        }

        public ScriptCompilerException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Rebuilds the exception from serialized data, which the Serializable attribute relies on.
        /// </summary>
        protected ScriptCompilerException(
          SerializationInfo info,
          StreamingContext context) : base(info, context)
        {
        }
    }
}
