/*
 * Asymmetric and symmetric key helpers. RSA encrypts with an RSAKey's public key and decrypts with
 * its private key, building and disposing a new crypto provider on each call. It uses OAEP padding
 * only when the two-argument constructor asks for it, and PKCS#1 v1.5 otherwise. Security creates
 * new AES keys, reads RSA key pairs from a named machine key container, and passes its own encrypt
 * and decrypt calls to the ISecurity that EncriptionFactory builds from its key.
 */
using System.Security.Cryptography;

namespace Octopus.Common
{
    public class RSA : ISecurity
    {
        public RSA(RSAKey keys)
        {
            this.keys = keys;
        }

        /// <summary>
        /// Passing true selects OAEP padding; with a 2048-bit key, one Encrypt call takes at most
        /// 214 bytes, against 245 with the default padding.
        /// </summary>
        public RSA(RSAKey keys, bool fOAEP)
        {
            this.keys = keys;
            this.fOAEP = fOAEP;
        }

        public byte[] Decrypt(byte[] data)
        {
            return RSADecrypt(data, keys.PrivateKey, fOAEP);
        }

        public byte[] Encrypt(byte[] data)
        {
            return RSAEncrypt(data, keys.PublicKey, fOAEP);
        }

        public byte[] Encrypt(string plainText)
        {
            byte[] input = StringByteExtension.StringToByteArray(plainText, null);
            return RSAEncrypt(input, keys.PublicKey, fOAEP);
        }

        private byte[] RSAEncrypt(byte[] DataToEncrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                // The imported parameters must suit the operation: Encrypt needs the modulus and
                // exponent, and Decrypt needs the private parts that GetRSAKey exports when
                // isPrivate is true.
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(RSAKeyInfo);
                    return rsa.Encrypt(DataToEncrypt, DoOAEPPadding);
                }
            }
            catch
            {
                throw;
            }
        }

        private byte[] RSADecrypt(byte[] DataToDecrypt, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(RSAKeyInfo);
                    return rsa.Decrypt(DataToDecrypt, DoOAEPPadding);
                }
            }
            catch
            {
                throw;
            }
        }

        private RSAKey keys;
        private bool fOAEP;
    }

    public class RSAKey : IKey
    {
        public RSAParameters PublicKey { get; set; }
        public RSAParameters PrivateKey { get; set; }
    }

    public class Security : ISecurity
    {
        private IKey key;

        public Security(IKey key)
        {
            this.key = key;
        }


        public static AESIVKey GenerateAESIVKey()
        {
            using (var aes = Aes.Create())
            {
                // Aes.Create makes a random key and IV; clones of both arrays are returned, and
                // the Aes object is disposed.
                return new AESIVKey() { IV = aes.IV.Clone() as byte[], Key = aes.Key.Clone() as byte[] };
            }
        }

        public static RSAKey GenerateRSAKey(string containerName)
        {
            return new RSAKey(){
                PublicKey = GetRSAKey(containerName),
                PrivateKey = GetRSAKey(containerName, true)
            };
        }

        private static RSAParameters GetRSAKey(string containerName, bool isPrivate = false)
        {
            // KeyNumber 1 is the key-exchange key pair, and the container is kept in the machine
            // key store rather than the current user's store.
            CspParameters cPara = new CspParameters
            {
                KeyContainerName = containerName,
                KeyNumber = 1,
                Flags = CspProviderFlags.UseMachineKeyStore
            };

            // A new container gets a 2048-bit key; one that already holds a key keeps it. The
            // provider is released, and the key stays in the container.
            using (RSACryptoServiceProvider RSAkey = new RSACryptoServiceProvider(2048, cPara))
            {
                ////2048 KEY LENGTH
                RSAkey.KeySize = 2048;

                if (string.IsNullOrEmpty(RSAkey.ToXmlString(isPrivate)))
                {
                    throw new System.NullReferenceException("KeyContainer is empty, you should set it first");
                }
                // Exports only the public part when isPrivate is false; both GenerateRSAKey calls
                // open the same container, so the two halves match.
                return RSAkey.ExportParameters(isPrivate);
            }
        }

        public byte[] Decrypt(byte[] data)
        {
            // A new ISecurity is requested from the factory on each call.
            return EncriptionFactory.Instance.CreateSecurity(key).Decrypt(data);
        }

        public byte[] Encrypt(byte[] data)
        {
            return EncriptionFactory.Instance.CreateSecurity(key).Encrypt(data);
        }

        public byte[] Encrypt(string plainText)
        {
            return EncriptionFactory.Instance.CreateSecurity(key).Encrypt(plainText);
        }
    }
}
