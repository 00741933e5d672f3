/*
 * Exception type with an extra settable Code string, which is written into serialization data
 * alongside the base exception fields.
 */
namespace IxreVik.Common
{
    using System;
    using System.Runtime.Serialization;

    public class BrException : Exception
    {
        public virtual string Code { get; set; }

        public BrException()
        {
        }

        public BrException(string message) : base(message)
        {
        }

        public BrException(string message, Exception innerException) : base(message, innerException)
        {
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Stored under the key "Code"; a null Code is added as a null value.
            info.AddValue("Code", Code);
        }
    }
}
