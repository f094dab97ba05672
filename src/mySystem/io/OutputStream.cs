namespace mySystem.io
{
    /// <summary>
    /// Base of the byte output streams, in the shape of java.io.OutputStream.
    /// </summary>
    public abstract class OutputStream
    {
        public abstract void write(int b);
        public virtual void write(byte[] b)
        {
            write(b, 0, b.Length);
        }
        public virtual void write(byte[] b, int off, int len)
        {
            for (int i = 0; i < len; i++)
            {
                write(b[off + i]);
            }
        }
        public virtual void close() { }
    }
}
