namespace Octopus.Common
{
	/// <summary>
	/// Security
	/// </summary>
	public interface ISecurity
	{
		/// <summary>
		/// Encrypt
		/// </summary>
		/// <param name="plainText">plainText</param>
		/// <returns>byte[]</returns>
		byte[] Encrypt(string plainText);

		/// <summary>
		/// Encrypt
		/// </summary>
		/// <param name="data">data</param>
		/// <returns>byte[]</returns>
		byte[] Encrypt(byte[] data);

		/// <summary>
		/// Decrypt
		/// </summary>
		/// <param name="data">data</param>
		/// <returns>byte[]</returns>
		byte[] Decrypt(byte[] data);
	}

	/// <summary>
	/// A key that Security encrypts with: an RSA key pair or an AES key with its IV.
	/// </summary>
	public interface IKey
	{
	}

	public class AESIVKey : IKey
	{
		public byte[] IV { get; set; }
		public byte[] Key { get; set; }
	}
}
