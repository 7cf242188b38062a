using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GALRANIA.Common
{
	/// <summary>
	/// Writes settings values to a stream that stays open; the password is written protected for
	/// the current user, so the stream holds no readable password.
	/// </summary>
	public class Serializer : IDisposable
	{
		private readonly BinaryWriter m_Writer;

		public Serializer(Stream output)
		{
			m_Writer = new BinaryWriter(output, Encoding.UTF8, true);
		}

		public void Write(int value)
		{
			m_Writer.Write(value);
		}

		public void Write(string value)
		{
			m_Writer.Write(value ?? string.Empty);
		}

		public void Write(bool value)
		{
			m_Writer.Write(value);
		}

		public void Write(Guid value)
		{
			m_Writer.Write(value.ToByteArray());
		}

		/// <summary>
		/// A password that was read is written in the protected form it was read in, so that
		/// unchanged settings are written as they were.
		/// </summary>
		public void WritePassword(string password)
		{
			password = password ?? string.Empty;
			if (!Deserializer.ProtectedPasswords.TryGetValue(password, out byte[] data))
				data = ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser);
			m_Writer.Write(data.Length);
			m_Writer.Write(data);
		}

		public void Dispose()
		{
			m_Writer.Dispose();
		}
	}
}
