/*
 * Stores a Uri as text by wrapping another serializer, the tail, which handles the string itself.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
    internal sealed class UriDecorator : ProtoDecoratorBase
    {
        private static readonly Type expectedType = typeof(Uri);

        public UriDecorator(TypeModel model, IProtoSerializer tail) : base(tail)
        {
        }

        public override Type ExpectedType
        {
            get { return expectedType; }
        }

        /// <summary>
        /// Reading ignores the previous value and returns either a new Uri or null.
        /// </summary>
        public override bool RequiresOldValue
        {
            get { return false; }
        }

        public override bool ReturnsValue
        {
            get { return true; }
        }

        public override void Write(object value, ProtoWriter dest)
        {
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }

        public override object Read(object value, ProtoReader source)
        {
            string uriText = (string)Tail.Read(null, source);
            // An empty string reads back as null; any other text goes to the Uri constructor,
            // which throws on invalid input.
            return uriText.Length == 0 ? null : new Uri(uriText);
        }
    }
}
