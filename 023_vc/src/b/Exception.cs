/*
 * An exception type that adds nothing to System.Exception. Its constructors pass the message,
 * inner exception or serialization data straight to the base class.
 */
namespace b
{
    [System.Serializable]
    internal class Exception : System.Exception
    {
        protected Exception(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        public Exception(string message, System.Exception innerException) : base(message, innerException)
        {
        }

        public Exception(string message) : base(message)
        {
        }
    }
}
