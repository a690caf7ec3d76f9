/*
 * Checks that each string codec round-trips a mixed Chinese and ASCII text, that both directions
 * of each codec turn whitespace-only input into an empty string, and that GetDogCode gives an
 * empty code both for an empty path and for a path where no dongle answers.
 */
using belbenor;
using Xunit;

namespace Security.Tests
{
    public class StringCipherTests
    {
        [Fact]
        public void EncryptThenDecryptGivesTheText()
        {
            // The sample mixes Chinese characters, a pipe, a space and digits, so the round trip
            // covers non-ASCII text.
            string cipher = StringCipher.Encrypt("创管|ERP 2010");

            // This only checks that the cipher differs from the input, not what form the cipher
            // takes.
            Assert.NotEqual("创管|ERP 2010", cipher);
            Assert.Equal("创管|ERP 2010", StringCipher.Decrypt(cipher));
        }

        [Fact]
        public void BlankInputGivesEmpty()
        {
            Assert.Equal("", StringCipher.Encrypt("  "));
            Assert.Equal("", StringCipher.Decrypt("  "));
        }
    }

    public class StringDecoderTests
    {
        [Fact]
        public void EncryptThenDecryptGivesTheText()
        {
            StringDecoder decoder = new StringDecoder();
            string cipher = decoder.EncryptText("创管|ERP 2010");

            Assert.NotEqual("创管|ERP 2010", cipher);
            Assert.Equal("创管|ERP 2010", decoder.DecryptText(cipher));
        }

        [Fact]
        public void BlankInputGivesEmpty()
        {
            StringDecoder decoder = new StringDecoder();

            Assert.Equal("", decoder.EncryptText("  "));
            Assert.Equal("", decoder.DecryptText("  "));
        }
    }

    public class GetDogCodeTests
    {
        [Fact]
        public void EmptyPathGivesEmpty()
        {
            Assert.Equal("", belbenor.App.GetDogCode(1, true, ""));
        }

        [Fact]
        public void PathWhereNoDongleAnswersGivesEmpty()
        {
            Assert.Equal("", belbenor.App.GetDogCode(1, true, "/dev/no-dongle"));
        }
    }
}
