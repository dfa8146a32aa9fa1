using System;
using System.ComponentModel;

namespace ProtoBuf
{
	/// <summary>
	/// Indicates code that should be invoked prior to serialization of an instance
	/// of the target type.
	/// </summary>
	/// <remarks>This can be useful if some serialization-time state cleanup is required.</remarks>
	/// <seealso cref="ProtoAfterDeserializationAttribute"/>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
	[ImmutableObject(true)]
	public sealed class ProtoBeforeSerializationAttribute : Attribute { }
}
