/*
 * Handles ulong fields: Write unboxes the value and hands it to ProtoWriter.WriteUInt64, and Read
 * returns the result of ProtoReader.ReadUInt64 boxed as object.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    internal sealed class UInt64Serializer : IProtoSerializer
    {
        private static readonly Type expectedType = typeof(ulong);

        public UInt64Serializer(TypeModel model)
        {
        }

        public Type ExpectedType
        {
            get { return expectedType; }
        }

        bool IProtoSerializer.RequiresOldValue
        {
            get { return false; }
        }

        bool IProtoSerializer.ReturnsValue
        {
            get { return true; }
        }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt64();
        }

        /// <summary>
        /// The cast needs the boxed value to be exactly a ulong; any other boxed numeric type
        /// throws InvalidCastException.
        /// </summary>
        public void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt64((ulong)value, dest);
        }
    }
}
