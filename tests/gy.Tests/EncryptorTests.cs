using Xunit;

namespace gy.Tests
{
    public class EncryptorTests
    {
        [Fact]
        public void JiamiThenJiemiGivesThePlainTextBack()
        {
            Encryptor en = new Encryptor();
            string mi = en.jiami("密码123");
            Assert.NotEqual("密码123", mi);
            Assert.Equal("密码123", en.jiemi(mi));
        }
    }
}
