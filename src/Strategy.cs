/*
 * Encrypts and decrypts strings through a swappable ISecurity strategy held by
 * MilitaryIntelligence6. Its Encrypt works on the stored ClassifiedInfomation, while Decrypt works
 * on the caller's text, and Security must be set before either is called. MD5 hashes one way, RSA
 * keeps its key pair per instance, and DES runs CBC with a key taken from SymmetricKey.
 */
using System;
using System.Text;
using Crypto = System.Security.Cryptography;

namespace Com.Design.Gof.Strategy
{
    /// <summary>
    /// 加密策略接口
    /// </summary>
    public interface ISecurity
    {
        string Encrypt(string text);

        string Decrypt(string text);
    }

    public class MilitaryIntelligence6
    {
        public ISecurity Security { get; set; }

        public string ClassifiedInfomation { get; set; }

        public string Encrypt()
        {
            return Security.Encrypt(ClassifiedInfomation);
        }

        public string Decrypt(string text)
        {
            return Security.Decrypt(text);
        }
    }

    public class MD5 : ISecurity
    {
        public string Encrypt(string text)
        {
            // Hashes the UTF-8 bytes and returns the 16-byte digest as 32 uppercase hex
            // characters.
            return Convert.ToHexString(Crypto.MD5.HashData(Encoding.UTF8.GetBytes(text)));
        }

        public string Decrypt(string text)
        {
            throw new NotSupportedException();
        }
    }

    public class RSA : ISecurity
    {
        /// <summary>
        /// Each instance makes its own 2048-bit key pair, so only the instance that encrypted a
        /// text can decrypt it. With OAEP SHA-1 padding the plaintext is limited to 214 UTF-8 bytes
        /// (256 - 2*20 - 2).
        /// </summary>
        readonly Crypto.RSA key = Crypto.RSA.Create(2048);

        public string Encrypt(string text)
        {
            return Convert.ToBase64String(key.Encrypt(Encoding.UTF8.GetBytes(text), Crypto.RSAEncryptionPadding.OaepSHA1));
        }

        public string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(key.Decrypt(Convert.FromBase64String(text), Crypto.RSAEncryptionPadding.OaepSHA1));
        }
    }

    public class DES : ISecurity
    {
        static readonly byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

        public string SymmetricKey { get; set; }

        public string Encrypt(string text)
        {
            return Convert.ToBase64String(Create().EncryptCbc(Encoding.UTF8.GetBytes(text), IV));
        }

        public string Decrypt(string text)
        {
            return Encoding.UTF8.GetString(Create().DecryptCbc(Convert.FromBase64String(text), IV));
        }

        Crypto.DES Create()
        {
            Crypto.DES des = Crypto.DES.Create();
            // Takes the first eight characters, which must each be one UTF-8 byte to give the
            // 8-byte key; a key shorter than eight characters throws.
            des.Key = Encoding.UTF8.GetBytes(SymmetricKey, 0, 8);
            return des;
        }
    }
}
