using RalleRia;
using Xunit;

namespace RalleRia.Tests
{
    public class AddressTests
    {
        [Fact]
        public void IPAdress_ReadDataIn_TakesTwoHexDigitsPerByte()
        {
            var ip = new IPAdress();
            // Eight hex digits, two per byte: C0 gives 192 and A8 gives 168.
            ip.ReadDataIn("C0A80001");
            Assert.Equal(new byte[] { 192, 168, 0, 1 }, ip.IPadressGet);
            Assert.True(ip.Normal());
        }
    }
}
