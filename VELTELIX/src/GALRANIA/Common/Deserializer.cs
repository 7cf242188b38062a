using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GALRANIA.Common
{
	/// <summary>
	/// Reads what Serializer wrote, in the same order; a stream that ends early throws.
	/// </summary>
	public class Deserializer : IDisposable
	{
		private readonly BinaryReader m_Reader;

		public Deserializer(Stream input)
		{
			m_Reader = new BinaryReader(input, Encoding.UTF8, true);
		}

		public int ReadInt32()
		{
			return m_Reader.ReadInt32();
		}

		public string ReadString()
		{
			return m_Reader.ReadString();
		}

		public bool ReadBoolean()
		{
			return m_Reader.ReadBoolean();
		}

		public Guid ReadGuid()
		{
			return new Guid(ReadBytes(16));
		}

		/// <summary>
		/// Each password read, with the protected form it was read in.
		/// </summary>
		internal static readonly Dictionary<string, byte[]> ProtectedPasswords = new Dictionary<string, byte[]>();

		public string ReadPassword()
		{
			byte[] data = ReadBytes(ReadInt32());
			string password = Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
			ProtectedPasswords[password] = data;
			return password;
		}

		private byte[] ReadBytes(int count)
		{
			byte[] data = m_Reader.ReadBytes(count);
			if (data.Length != count)
				throw new EndOfStreamException();
			return data;
		}

		public void Dispose()
		{
			m_Reader.Dispose();
		}
	}
}
