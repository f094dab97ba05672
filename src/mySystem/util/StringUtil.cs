namespace mySystem.util
{
    public class StringUtil
    {
        /// <summary>
        /// The text with every occurrence of from replaced by to.
        /// </summary>
        public static string replace(string text, string from, string to)
        {
            return text.Replace(from, to);
        }
        /// <summary>
        /// Fills the placeholder &lt;0&gt; of the text with arg.
        /// </summary>
        public static string replace(string text, string arg)
        {
            return replace(text, "<0>", arg);
        }
    }
}
