using LorroVel.App;
using Xunit;

namespace Omnia.Tests
{
    public class LorroVelTests
    {
        [Fact]
        public void RegistryPasswordIsScrambledAndUnscrambledByTheSameXor()
        {
            // even positions XOR 26, odd positions XOR 3, after trimming
            string scrambled = Security.Crypt(" ab ");
            Assert.Equal(new string(new[] { (char)('a' ^ 26), (char)('b' ^ 3) }), scrambled);
            Assert.Equal("secret", Security.Decrypt(Security.Crypt("secret")));
        }
    }
}
