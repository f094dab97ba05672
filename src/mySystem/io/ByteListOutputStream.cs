/*
 * Collects written bytes in memory as a growing list of 256-byte chunks, so appending never moves
 * bytes already written. The write methods advance a cursor made of a chunk index and an offset in
 * that chunk. A chunk is added through _expand only when the cursor steps past the last one, and
 * count_ keeps the running total. toByteArray joins the chunks back into one array or copies out a
 * range.
 */
namespace mySystem.io
{
    //ソースは、システム毎に実装する
    public class ByteListOutputStream : OutputStream
    {
        protected byte[][] list_;
        protected static readonly int BUFFER_SIZE = 256;
        protected int count_;
        /// <summary>
        /// Cursor for the next byte: clst_ picks the chunk and cidx_ the offset in it. cidx_ may
        /// equal BUFFER_SIZE until the next write moves on.
        /// </summary>
        protected int clst_, cidx_;

        public ByteListOutputStream()
        {
            _init(1);
        }
        public ByteListOutputStream(int size)
        {
            // Rounds up to whole chunks: a size of 300 gives (300 + 255) / 256 = 2 chunks. A size
            // of 0 gives none, so the first write adds one.
            int listNum = (size + BUFFER_SIZE - 1) / BUFFER_SIZE;
            _init(listNum);
        }
        protected void _init(int listNum)
        {
            list_ = new byte[listNum][];
            for (int i = 0; i < list_.Length; i++)
            {
                list_[i] = new byte[BUFFER_SIZE];
            }
            count_ = 0;
            clst_ = cidx_ = 0;
        }
        public override void close()
        {
            for (int i = list_.Length - 1; i >= 1; i--)
            {
                list_[i] = null;
            }
            list_ = null;
            count_ = 0;
            clst_ = cidx_ = 0;
        }
        public void reset()
        {
            for (int i = list_.Length - 1; i >= 1; i--)
            {
                list_[i] = null;
            }
            // The first chunk is kept for reuse, where there is one.
            if (list_.Length > 0) list_ = new byte[][] { list_[0] };
            count_ = 0;
            clst_ = cidx_ = 0;
        }
        public int size()
        {
            return count_;
        }
        public byte[] toByteArray()
        {
            byte[] res = new byte[count_];
            // The last chunk is copied only in part: with count_ at 300, 256 bytes come from chunk
            // 0 and 44 from chunk 1.
            for (int i = 0, l = 0; l < list_.Length && i < res.Length; l++)
            {
                byte[] src = list_[l];
                int copyCount = res.Length - i;
                if (copyCount > src.Length) copyCount = src.Length;
                System.Array.Copy(src, 0, res, i, copyCount);
                i += copyCount;
            }
            return res;
        }
        public byte[] toByteArray(int index, int length)
        {
            return toByteArray(index, length, null);
        }
        public byte[] toByteArray(int index, int length, byte[] dst)
        {
            if (dst == null)
            {
                dst = new byte[length];
            }
            int lstIdx = index / BUFFER_SIZE;
            int bufIdx = index % BUFFER_SIZE;
            // Only the first chunk is read from bufIdx; later chunks start at 0. With index 250
            // and length 10, 6 bytes come from chunk 0 at offset 250, then 4 from chunk 1. If the
            // range runs past the last chunk, the rest of dst is left as it was.
            for (int i = 0, l = lstIdx; l < list_.Length && i < length; l++)
            {
                byte[] src = list_[l];
                int copyCount = length - i;
                if (copyCount > src.Length - bufIdx) copyCount = src.Length - bufIdx;
                System.Array.Copy(src, bufIdx, dst, i, copyCount);
                i += copyCount;
                bufIdx = 0;
            }
            return dst;
        }
        public override void write(byte[] b, int off, int len)
        {
            while (len > 0)
            {
                // The step to the next chunk happens at the start of a write, not after filling
                // one. A chunk filled exactly therefore allocates nothing until more bytes arrive.
                if (cidx_ >= BUFFER_SIZE)
                {
                    clst_++;
                    cidx_ = 0;
                }
                if (clst_ >= list_.Length)
                {
                    _expand();
                }
                int ncp = BUFFER_SIZE - cidx_;
                if (ncp > len) ncp = len;
                System.Array.Copy(b, off, list_[clst_], cidx_, ncp);
                cidx_ += ncp;
                count_ += ncp;
                len -= ncp;
                off += ncp;
            }
        }
        public override void write(byte[] b) {
            write(b, 0, b.Length);
        }
        public override void write(int b)
        {
            if (cidx_ >= BUFFER_SIZE)
            {
                clst_++;
                cidx_ = 0;
            }
            if (clst_ >= list_.Length)
            {
                _expand();
            }
            // Only the low 8 bits of b are kept.
            list_[clst_][cidx_] = (byte)(b & 0xff);
            cidx_++;
            count_++;
        }
        public void flush() { }
        protected void _expand()
        {
            // Grows by one chunk per call and copies only the chunk references, so the bytes
            // already written stay where they are.
            byte[][] tmp = new byte[list_.Length + 1][];
            System.Array.Copy(list_, 0, tmp, 0, list_.Length);
            tmp[tmp.Length - 1] = new byte[BUFFER_SIZE];
            list_ = tmp;
        }
    }
}
