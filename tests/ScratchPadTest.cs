/*
 * Tests ScratchPad storage keyed by an integer id. freshPad deletes the file scratchpad<id>.bin
 * beside the program before each test, and each test uses its own id. The checks cover typed reads
 * and writes at offsets, zeros where nothing was written, size, and offset-bounded data streams.
 */
using System;
using System.IO;
using mySystem.io;
using Xunit;

namespace tests
{
    public class ScratchPadTest
    {
        private static int freshPad(int spid)
        {
            // File.Delete does nothing when the file is absent, so a first run still works.
            File.Delete(Path.Combine(AppContext.BaseDirectory, "scratchpad" + spid + ".bin"));
            return spid;
        }

        [Fact]
        public void keepsWhatWasWritten()
        {
            int spid = freshPad(11);
            ScratchPad.writeInt(spid, 0, 123456789);
            // The long occupies offsets 4 to 11, right after the int.
            ScratchPad.writeLong(spid, 4, -2L);
            ScratchPad.writeByteArray(spid, 20, new byte[] { 1, 2, 3 });
            Assert.Equal(123456789, ScratchPad.readInt(spid, 0));
            Assert.Equal(-2L, ScratchPad.readLong(spid, 4));
            Assert.Equal(new byte[] { 1, 2, 3 }, ScratchPad.readByteArray(spid, 20, 3));
            // The furthest write ends at 20 + 3 = 23, which the test expects as the size.
            Assert.Equal(23, ScratchPad.getSPSize(spid));
        }

        [Fact]
        public void unwrittenPadReadsZero()
        {
            int spid = freshPad(12);
            // Offset 8 was never written, yet the read returns 0 instead of failing.
            Assert.Equal(0, ScratchPad.readInt(spid, 8));
            Assert.Equal(new byte[4], ScratchPad.readByteArray(spid, 0, 4));
            Assert.Equal(0, ScratchPad.getSPSize(spid));
        }

        [Fact]
        public void dataStreamsAreBigEndianAndBounded()
        {
            int spid = freshPad(13);
            // The window starts at offset 2 and is 12 bytes long, which the int (4) and long (8)
            // fill exactly.
            DataOutputStream output = ScratchPad.openDataOutputStream(spid, 2, 12);
            output.writeInt(0x01020304);
            output.writeLong(0x0A0B0C0D0E0F1011L);
            output.close();
            // Offsets 0 and 1 lie before the window and stay zero.
            Assert.Equal(new byte[] { 0, 0, 1, 2, 3, 4 }, ScratchPad.readByteArray(spid, 0, 6));

            DataInputStream input = ScratchPad.openDataInputStream(spid, 2, 12);
            Assert.Equal(0x01020304, input.readInt());
            Assert.Equal(0x0A0B0C0D0E0F1011L, input.readLong());
            // A third read would pass the 12-byte window, so it throws.
            Assert.Throws<EndOfStreamException>(() => input.readInt());
            input.close();
        }
    }
}
