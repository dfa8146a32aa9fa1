/*
 * Reads and writes ushort values for the protobuf serializer pipeline, handing the work to
 * ProtoReader.ReadUInt16 and ProtoWriter.WriteUInt16.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    internal class UInt16Serializer : IProtoSerializer
    {
        private static readonly Type expectedType = typeof(ushort);

        public UInt16Serializer(TypeModel model)
        {
        }

        public virtual Type ExpectedType
        {
            get { return expectedType; }
        }

        /// <summary>
        /// The old value is ignored on read, and Read returns the new value for the caller to
        /// store.
        /// </summary>
        bool IProtoSerializer.RequiresOldValue
        {
            get { return false; }
        }

        bool IProtoSerializer.ReturnsValue
        {
            get { return true; }
        }

        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }

        public virtual void Write(object value, ProtoWriter dest)
        {
            ProtoWriter.WriteUInt16((ushort)value, dest);
        }
    }
}
