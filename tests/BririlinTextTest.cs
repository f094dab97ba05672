/*
 * Checks BririlinText.LT under several UI cultures by running each lookup inside inCulture. The
 * cases cover French falling back to a table, Japanese returning the text unchanged, English
 * taking a catalog value over the table, and an argument filling <0>.
 */
using System;
using System.Globalization;
using system;
using Xunit;

namespace tests
{
    public class BririlinTextTest
    {
        private static string inCulture(string name, Func<string> lookup)
        {
            CultureInfo saved = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = new CultureInfo(name);
            try
            {
                return lookup();
            }
            finally
            {
                // Restored in finally so a switched culture never leaks into other tests, even
                // when the lookup throws.
                CultureInfo.CurrentUICulture = saved;
            }
        }

        [Fact]
        public void otherLanguagesGetTheTable()
        {
            Assert.Equal("Message", inCulture("fr", () => BririlinText.LT("信息")));
            // Only the part after the \r\n is expected back.
            Assert.Equal("请输入商店码", inCulture("fr", () => BririlinText.LT("客服专用\r\n请输入商店码")));
            // Text missing from the table comes back as given.
            Assert.Equal("没有的文字", inCulture("fr", () => BririlinText.LT("没有的文字")));
        }

        [Fact]
        public void japaneseKeepsTheText()
        {
            Assert.Equal("信息", inCulture("ja", () => BririlinText.LT("信息")));
        }

        [Fact]
        public void catalogWinsOverTheTable()
        {
            // The same key gives "Message" under French, so the English result must come from
            // elsewhere.
            Assert.Equal("Notice", inCulture("en", () => BririlinText.LT("信息")));
            Assert.Equal("Transmitting", inCulture("en", () => BririlinText.LT("通信中")));
        }

        [Fact]
        public void argumentFillsThePlaceholder()
        {
            // The int argument is turned into text before it fills <0>.
            Assert.Equal("You can't exceed 5 tickets.", inCulture("fr", () => BririlinText.LT("券超过了上限<0>张。", 5)));
            Assert.Equal("You can't register Bob.", inCulture("fr", () => BririlinText.LT("<0>无法登陆。", "Bob")));
        }
    }
}
