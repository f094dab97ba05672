/*
 * Tests ByteListOutputStream by comparing its output with known byte runs: single-byte writes,
 * offset slices, ranged reads, size and reset. It also covers a stream built with capacity zero.
 */
using System.Linq;
using mySystem.io;
using Xunit;

namespace tests
{
    public class ByteListOutputStreamTest
    {
        private static byte[] bytes(int start, int count)
        {
            // The (byte) cast wraps, so bytes(0, 400) gives 0..255, then 0..143.
            return Enumerable.Range(start, count).Select(i => (byte)i).ToArray();
        }

        [Fact]
        public void writesAcrossChunksAndResets()
        {
            ByteListOutputStream stream = new ByteListOutputStream();
            byte[] expected = bytes(0, 400);
            // Mixing 250 single writes with a 150-byte slice from offset 250 yields the 400
            // expected bytes only if both paths append in order.
            for (int i = 0; i < 250; i++)
            {
                stream.write(expected[i]);
            }
            stream.write(expected, 250, 150);
            Assert.Equal(expected, stream.toByteArray());
            // The ranged read must match bytes 300 to 379 of the whole.
            Assert.Equal(expected.Skip(300).Take(80).ToArray(), stream.toByteArray(300, 80));

            // After reset, new writes must start from index 0 rather than follow the old 400
            // bytes.
            stream.reset();
            Assert.Equal(0, stream.size());
            stream.write(bytes(7, 3));
            Assert.Equal(bytes(7, 3), stream.toByteArray());
        }

        [Fact]
        public void sizeZeroStreamTakesWritesAndReset()
        {
            // Capacity zero must still grow on the first write and on a 300-byte array.
            ByteListOutputStream stream = new ByteListOutputStream(0);
            stream.write(9);
            stream.write(bytes(0, 300));
            Assert.Equal(new byte[] { 9 }.Concat(bytes(0, 300)).ToArray(), stream.toByteArray());

            ByteListOutputStream empty = new ByteListOutputStream(0);
            empty.reset();
            Assert.Equal(0, empty.size());
            empty.write(5);
            Assert.Equal(new byte[] { 5 }, empty.toByteArray());
        }
    }
}
