namespace mySystem.io
{
    /// <summary>
    /// Reads big-endian numbers from a stream, as java.io.DataInputStream does.
    /// </summary>
    public class DataInputStream
    {
        protected System.IO.Stream stream_;

        public DataInputStream(System.IO.Stream stream)
        {
            stream_ = stream;
        }
        /// <summary>
        /// Throws EndOfStreamException when the stream ends before 4 bytes.
        /// </summary>
        public int readInt()
        {
            int v = 0;
            for (int i = 0; i < 4; i++)
            {
                int b = stream_.ReadByte();
                if (b < 0) throw new System.IO.EndOfStreamException();
                v = (v << 8) | b;
            }
            return v;
        }
        public long readLong()
        {
            return ((long)readInt() << 32) | (readInt() & 0xffffffffL);
        }
        public void close()
        {
            stream_.Close();
        }
    }
}
