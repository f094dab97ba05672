namespace mySystem.io
{
    //システム毎に、これを実装する
    public class ScratchPad
    {
        /// <summary>
        /// Protected constructor: the members are static, and subclasses may still derive from it.
        /// </summary>
        protected ScratchPad() { }
        /// <summary>
        /// All members here are empty. Opens return null, reads return null or zero, writes do
        /// nothing, and the size is 0. Callers must tolerate these values.
        /// </summary>
        public static DataInputStream openDataInputStream(int spid, int pos, int length)
        {
            return null;
        }
        public static DataOutputStream openDataOutputStream(int spid, int pos, int length)
        {
            return null;
        }
        public static object open(int spid, int pos, int length, int mode)
        {
            return null;
        }
        public static byte[] readByteArray(int spid, int pos, int length)
        {
            return null;
        }
        public static void writeByteArray(int spid, int pos, byte[] data)
        {
        }
        public static int readInt(int spid, int pos)
        {
            return 0;
        }
        public static void writeInt(int spid, int pos, int data)
        {
        }
        public static long readLong(int spid, int pos)
        {
            return 0L;
        }
        public static void writeLong(int spid, int pos, long data)
        {
        }
        public static int getSPSize(int spid)
        {
            return 0;
        }
    }
}
