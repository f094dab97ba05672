/*
 * Sends bytes and big-endian ints and longs straight to the wrapped stream. Every multi-byte write
 * goes through write(int), which keeps only the low eight bits.
 */
namespace mySystem.io
{
    /// <summary>
    /// Writes bytes and big-endian numbers to a stream, as java.io.DataOutputStream does.
    /// </summary>
    public class DataOutputStream : OutputStream
    {
        protected System.IO.Stream stream_;

        public DataOutputStream(System.IO.Stream stream)
        {
            stream_ = stream;
        }
        public override void write(int b)
        {
            stream_.WriteByte((byte)(b & 0xff));
        }
        public override void write(byte[] b, int off, int len)
        {
            stream_.Write(b, off, len);
        }
        public void writeInt(int v)
        {
            // Each shift puts the wanted byte lowest and the mask drops the rest, so 0x01020304
            // comes out as 01 02 03 04, sign bits included.
            write(v >> 24);
            write(v >> 16);
            write(v >> 8);
            write(v);
        }
        public void writeLong(long v)
        {
            // High half first, then low half, so all eight bytes are big-endian.
            writeInt((int)(v >> 32));
            writeInt((int)v);
        }
        public override void close()
        {
            stream_.Close();
        }
    }
}
