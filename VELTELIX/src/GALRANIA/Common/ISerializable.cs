/*
 * Contract for objects carrying a type id and label that serialize themselves.
 */
using System;

namespace GALRANIA.Common
{
	public interface ISerializable
	{
		Guid TypeId { get; }
		string Label { get; }

		ISerializable Deserialize(Deserializer reader);
		void Serialize(Serializer writer);
	}
}
