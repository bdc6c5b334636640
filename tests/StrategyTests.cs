/*
 * Runs the strategies through a MilitaryIntelligence6 whose text is "abc". xUnit creates a new
 * test class instance for each test, so the Security set in one test never reaches another.
 */
using Com.Design.Gof.Strategy;
using Xunit;

namespace Com.Design.Gof.Test
{
    public class StrategyTests
    {
        private readonly MilitaryIntelligence6 intelligence = new MilitaryIntelligence6 { ClassifiedInfomation = "abc" };

        [Fact]
        public void MD5EncryptsToHexDigest()
        {
            intelligence.Security = new MD5();
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", intelligence.Encrypt());
        }

        [Fact]
        public void RSADecryptsItsOwnCipherText()
        {
            intelligence.Security = new RSA();
            string cipherText = intelligence.Encrypt();
            Assert.NotEqual("abc", cipherText);
            // The round trip works only because the same RSA instance holds the private key.
            Assert.Equal("abc", intelligence.Decrypt(cipherText));
        }

        [Fact]
        public void DESDecryptsWithFirstEightKeyCharacters()
        {
            intelligence.Security = new DES() { SymmetricKey = "AfricaArea" };
            // Only the first eight key characters are used.
            Assert.Equal("abc", intelligence.Decrypt("mUZW/X/fLkY="));
        }
    }
}
