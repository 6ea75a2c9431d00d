using Xunit;
using VELSATO;

namespace VELSATO.Tests
{
    public class DataRingBufferTests
    {
        [Fact]
        public void ReadsBackWhatWasAddedInOrder()
        {
            var buffer = new DataRingBuffer(4);
            Assert.Equal(0, buffer.AddData(new byte[] { 1, 2, 3 }, 3));
            byte[] outData = new byte[3];
            Assert.Equal(0, buffer.ReadData(ref outData, 3));
            Assert.Equal(new byte[] { 1, 2, 3 }, outData);
        }
    }
}
