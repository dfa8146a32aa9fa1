using System;
using System.ComponentModel;

namespace ProtoBuf
{
	/// <summary>
	/// Indicates code that should be invoked prior to deserialization of an instance
	/// of the target type
	/// </summary>
	/// <seealso cref="ProtoAfterDeserializationAttribute"/>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    [ImmutableObject(true)]
	public sealed class ProtoBeforeDeserializationAttribute : Attribute { }
}
