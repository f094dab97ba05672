/*
 * Provides numbered scratch pads, each a file, as byte stores read and written at a byte offset.
 * Every helper goes through open, which positions a FileStream at pos. Reads copy the range into a
 * memory buffer and close the file before the data is decoded. openDataOutputStream instead hands
 * the still-open file to the caller inside a DataOutputStream.
 */
namespace mySystem.io
{
    //システム毎に、これを実装する
    public class ScratchPad
    {
        protected ScratchPad() { }
        /// <summary>
        /// Scratch pad spid is the file scratchpad&lt;spid&gt;.bin in the program's folder, made on
        /// first use. Bytes never written read as 0.
        /// </summary>
        public static DataInputStream openDataInputStream(int spid, int pos, int length)
        {
            return new DataInputStream(new System.IO.MemoryStream(readByteArray(spid, pos, length)));
        }
        public static DataOutputStream openDataOutputStream(int spid, int pos, int length)
        {
            return new DataOutputStream((System.IO.Stream)open(spid, pos, length, 2));
        }
        public static object open(int spid, int pos, int length, int mode)
        {
            // mode is the FileAccess: 1 read, 2 write, 3 both.
            System.IO.FileStream fs = new System.IO.FileStream(
                System.IO.Path.Combine(System.AppContext.BaseDirectory, "scratchpad" + spid + ".bin"),
                System.IO.FileMode.OpenOrCreate, (System.IO.FileAccess)mode);
            // OpenOrCreate means that even a read creates an empty file when none exists yet.
            fs.Position = pos;
            return fs;
        }
        public static byte[] readByteArray(int spid, int pos, int length)
        {
            byte[] data = new byte[length];
            using (System.IO.Stream fs = (System.IO.Stream)open(spid, pos, length, 1))
            {
                // With throwOnEndOfStream false, a read past the end of the file stops early. The
                // rest of data keeps the zeros it was created with.
                fs.ReadAtLeast(data, length, false);
            }
            return data;
        }
        public static void writeByteArray(int spid, int pos, byte[] data)
        {
            using (System.IO.Stream fs = (System.IO.Stream)open(spid, pos, data.Length, 2))
            {
                fs.Write(data, 0, data.Length);
            }
        }
        public static int readInt(int spid, int pos)
        {
            // Reads the 4 bytes into memory first, then decodes them with DataInputStream.readInt.
            DataInputStream dis = openDataInputStream(spid, pos, 4);
            int data = dis.readInt();
            dis.close();
            return data;
        }
        public static void writeInt(int spid, int pos, int data)
        {
            DataOutputStream dos = openDataOutputStream(spid, pos, 4);
            dos.writeInt(data);
            dos.close();
        }
        public static long readLong(int spid, int pos)
        {
            DataInputStream dis = openDataInputStream(spid, pos, 8);
            long data = dis.readLong();
            dis.close();
            return data;
        }
        public static void writeLong(int spid, int pos, long data)
        {
            DataOutputStream dos = openDataOutputStream(spid, pos, 8);
            dos.writeLong(data);
            dos.close();
        }
        public static int getSPSize(int spid)
        {
            // Returns the pad's length in bytes, narrowed from long to int. Position and length 0
            // with mode 1 open the file for reading only.
            using (System.IO.Stream fs = (System.IO.Stream)open(spid, 0, 0, 1))
            {
                return (int)fs.Length;
            }
        }
    }
}
