/*
 * Prints two looked-up texts, one with a filled placeholder, then fills a byte buffer with 300
 * writes and prints its size and a six-byte slice, and finally bumps a run counter kept in scratch
 * pad 0.
 */
using mySystem.io;
using system;

namespace example
{
    public class Program
    {
        public static void Main()
        {
            System.Console.WriteLine(BririlinText.LT("信息"));
            System.Console.WriteLine(BririlinText.LT("券超过了上限<0>张。", 5));

            ByteListOutputStream buffer = new ByteListOutputStream();
            for (int i = 0; i < 300; i++)
            {
                buffer.write(i);
            }
            System.Console.WriteLine("buffer size " + buffer.size() + ", bytes 254..259: "
                + System.BitConverter.ToString(buffer.toByteArray(254, 6)));

            // An unwritten pad reads as 0, so the first run stores and prints 1.
            int runs = ScratchPad.readInt(0, 0) + 1;
            ScratchPad.writeInt(0, 0, runs);
            System.Console.WriteLine("run " + runs + ", scratch pad 0 holds " + ScratchPad.getSPSize(0) + " bytes");
        }
    }
}
