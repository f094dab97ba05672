/*
 * Turns a source-language text into the text to show by trying three sources in turn. LT first
 * asks mySystem.util.Language.translateText and keeps any answer that differs from the input.
 * Otherwise, if Language.japanese() is true, it returns the input unchanged. Failing both, it
 * looks the text up in TRANSLATE_TABLE, whose rows pair a key with the string to show. Before the
 * first table lookup the table cells are rewritten in place with StringUtil.replace, and a static
 * flag keeps this to once. The overloads with an argument pass the looked-up text on to
 * StringUtil.replace together with that argument.
 */
namespace system {
    //下記の文字列をgettext化対象にする場合は
    //  LT( "テキスト" )
    //とする。

    //それ以外の日本語テキストをgettext化する場合は
    //テキストが定数の場合は
    //  "<po=c>テキスト"
    //テキストが変数の場合は
    //  "<po=n>"+変数
    //とする。
    public class BririlinText {
        /// <summary>
        /// Set to true after the first pass over TRANSLATE_TABLE, so the in-place rewrite of the
        /// cells runs once per process. It stays false while every call returns earlier, for
        /// example when translateText gives a different string or Language.japanese() is true. A
        /// run that never reaches the table therefore never rewrites it.
        /// </summary>
        private static bool convertTranslateTable_ = false;

        /// <summary>
        /// Each row holds a key in column 0 and the string LT returns in column 1. Keys are matched
        /// whole and exactly, so spaces count: "昵称" and "昵称 " with a trailing space are separate
        /// rows giving "Nickname" and "nickname". Some keys repeat, and the scan stops at the first
        /// matching row, so "申请" always gives "Friend Request" and the later "Request" row is
        /// returned by no lookup. Markup inside a key, such as &lt;co=...&gt; or &lt;br&gt;, must
        /// be present in the text passed to LT for the row to match. The same markup in column 1 is
        /// returned as written.
        /// </summary>
        private static string[][] TRANSLATE_TABLE = new string[][]{
            new string[]{
                "画面变宽，<br>并且可以<co=60,100,200>横向旋转</co>了！",
                "<po=c>The display area is now larger and can also be viewed in <co=3366ff>landscape mode</co>!"
            },
            new string[]{
                "广告显示解除了！",
                "You've successfully removed ads from the game!"
            },
            new string[]{
                "另外还追加了画面的旋转！！在｢系统｣-｢设定变更｣处可以切换横向旋转的开或者关。",
                "You can also rotate the display if your device supports it! Toggle this on or off via \"System\" > \"Options.\""
            },
            new string[]{
                "改变画面，以一种新的心情<br>经营景区吧！",
                "Maybe the new display will offer fresh perspectives on the game! Enjoy!"
            },
            new string[]{
                "请在允许通信的前提下确认信号状况后重新启动。\r\n关闭通信的话会导致部分功能无法使用。",
                "Please ensure connections are enabled, check your signal, and restart the app. Some features may be inaccessible with connections disabled."
            },
            new string[]{
                "信息",
                "Message"
            },
            new string[]{
                "信息",
                "Message"
            },
            new string[]{
                "通信中",
                "Transmitting"
            },
            new string[]{
                "了解",
                "OK"
            },
            new string[]{
                "欢迎光临",
                "Welcome!"
            },
            new string[]{
                "卖完了",
                "Sold Out"
            },
            new string[]{
                "呵呵呵呵。\r\n要哪个呢？",
                "Heh heh. Which do you want?"
            },
            new string[]{
                "通信失败了",
                "A communication error occurred."
            },
            new string[]{
                "购买道具",
                "Buy Items"
            },
            new string[]{
                "阅读使用规约（必读）",
                "Read Terms of Use (Required)"
            },
            new string[]{
                "同意规约并移动至市场",
                "Accept terms and go to Google Play."
            },
            new string[]{
                "购买后重新开启游戏后获得",
                "Restart after purchase to claim items."
            },
            new string[]{
                "去买",
                "Proceed"
            },
            new string[]{
                "同意规约后去买",
                "Accept terms and proceed"
            },
            new string[]{
                "报告",
                "Alert"
            },
            new string[]{
                "道具顺利送到了",
                "Your purchase is here!"
            },
            new string[]{
                "要进哪家店呢？",
                "Select a Shop"
            },
            new string[]{
                "南瓜商会",
                "Pumpkin Products"
            },
            new string[]{
                "券商店",
                "Ticket Shop"
            },
            new string[]{
                "啊……<br>与本部的<co=60,100,200>通信失败</co>了。",
                "Oh, dear... We <co=60,100,200>can't seem to contact</co> corporate HQ."
            },
            new string[]{
                "在确认信号和通信状况后<br>再到店里来……",
                "Come back to the shop after checking your signal and communications status."
            },
            new string[]{
                "原本就有的超赞商品就会陈列出来了。",
                "Our usual impressive selection of products should be available to you then."
            },
            new string[]{
                "所以说……<br>我等候您的下次光临。",
                "We'll be waiting!"
            },
            new string[]{
                "这里是贩卖这个世上超稀有的<br>券的商店。",
                "Here we sell tickets--premium items not easily found anywhere else in the world."
            },
            new string[]{
                "这些东西都是很贵的，一定要考虑清楚再买。",
                "They're a bit pricey, so think carefully before buying, okay?"
            },
            new string[]{
                "呵呵呵。",
                "Heh heh."
            },
            new string[]{
                "呵呵呵，<br>欢迎光临。",
                "Welcome!"
            },
            new string[]{
                "啊，真是遗憾。<br>这个已经<co=60,100,200>卖完了</co>。<br>看看其他商品吧。",
                "Ah, unfortunately we're <co=60,100,200>sold out</co> of that, but please have a look at our other offerings."
            },
            new string[]{
                "券超过了上限<0>张。",
                "You can't exceed <0> tickets."
            },
            new string[]{
                "嗯？您的眼光很高啊。",
                "Ah, an excellent choice."
            },
            new string[]{
                "这是<co=60,100,200>要用现实中的钱购买的</co>超赞商品。",
                "This wonderful item can only be purchased with <co=60,100,200>actual, real-life money</co>."
            },
            new string[]{
                "小孩子要在得到<co=60,100,200>监护人</co>同意的情况下才能购买哦，呵呵呵。",
                "Children must check with a <co=60,100,200>parent or guardian</co> before making purchases."
            },
            new string[]{
                "本店会一直开在这里，有什么需要的话尽管过来吧。",
                "This shop will be open at all times now, so stop by anytime."
            },
            new string[]{
                "呵呵呵，<br>等待你下次再来哦。",
                "Come again!"
            },
            new string[]{
                "<0>",
                "<0>"
            },
            new string[]{
                "游戏 <0>小时<1>分",
                "Play time: <0> hr <1> min"
            },
            new string[]{
                "申请",
                "Friend Request"
            },
            new string[]{
                "你可以登录<br>最多<0>个全世界范围内的玩家<br>作为自己的好友。<br>好友的合计游戏时间达到<br>一定程度，游戏时就能获得<br>奖励。询问ID，向你的朋友<br>申请成为游戏中的好友吧。",
                "You can register up to five<br>friends. You'll earn bonuses<br>at game startup based on their<br>total play time. Ask friends for<br>their IDs to add them."
            },
            new string[]{
                "昵称",
                "Nickname"
            },
            new string[]{
                "昵称 ",
                "nickname"
            },
            new string[]{
                "请输入昵称",
                "Enter a nickname."
            },
            new string[]{
                "请在空白之外的地方输入",
                "Nickname cannot include spaces."
            },
            new string[]{
                "有不能使用的和谐字",
                "Contains one or more unusable characters."
            },
            new string[]{
                "好友的ID",
                "Friend's ID"
            },
            new string[]{
                "好友的ID ",
                "friend's ID"
            },
            new string[]{
                "请输入好友的ID",
                "Enter your friend's ID."
            },
            new string[]{
                "恭喜您！<br>您登陆了新的<co=60,100,200>好友</co>，获得了奖励！！",
                "Congratulations! You get a bonus for registering a new <co=60,100,200>friend</co>!"
            },
            new string[]{
                "只要你们一起玩，今后还会获得其他的奖励！",
                "If you both continue playing, you'll earn more bonuses in the future!"
            },
            new string[]{
                "顺便说一句，<co=255,0,0>不要删除游戏</co>。一旦删除了，所有好友信息都将清零。",
                "By the way, <co=255,0,0>don't delete this app</co> or all of your friend data will be lost for good."
            },
            new string[]{
                "在开始游戏之前",
                "Getting Started"
            },
            new string[]{
                "输入您的昵称吧",
                "Please enter your nickname."
            },
            new string[]{
                "触摸这里",
                "Tap here"
            },
            new string[]{
                "※可以之后再变更※",
                "It can be changed later."
            },
            new string[]{
                "OK",
                "OK"
            },
            new string[]{
                "输入新的昵称吧",
                "Enter a new nickname."
            },
            new string[]{
                "<0>  <1>小时 <2>分",
                "<0>  <1> hr <2> min"
            },
            new string[]{
                "上次启动时",
                "Last Played"
            },
            new string[]{
                "累计",
                "Total:"
            },
            new string[]{
                "<0>小时<1>分",
                "<0> hr <1> min"
            },
            new string[]{
                "发来申请。",
                "has sent a friend request."
            },
            new string[]{
                "其他<0>件",
                "<0> other(s)"
            },
            new string[]{
                "寻找好友",
                "Find a friend"
            },
            new string[]{
                "好友说明",
                "Help"
            },
            new string[]{
                "告知ID",
                "Share ID"
            },
            new string[]{
                "你的ID在这里（触摸）",
                "Your ID (tap to share)"
            },
            new string[]{
                "搜素在这里",
                "Search here"
            },
            new string[]{
                "在这里输入",
                "Enter here"
            },
            new string[]{
                "搜索",
                "Search"
            },
            new string[]{
                "确认",
                "Message"
            },
            new string[]{
                "获得认可还需要一定的时间",
                "Approval may take time."
            },
            new string[]{
                "申请",
                "Request"
            },
            new string[]{
                "取消",
                "Cancel"
            },
            new string[]{
                "申请了。",
                "Friend request sent to"
            },
            new string[]{
                "在同意之前请耐心等待",
                "Please wait for approval."
            },
            new string[]{
                "通知朋友",
                "Message"
            },
            new string[]{
                "关闭",
                "Close"
            },
            new string[]{
                "反映需要一点时间",
                "Updates may take time."
            },
            new string[]{
                "同意",
                "Approve"
            },
            new string[]{
                "拒绝",
                "Decline"
            },
            new string[]{
                "同意好友",
                "Friend Added"
            },
            new string[]{
                "增加好友",
                "New Friend"
            },
            new string[]{
                "同意<co=0070FF><0></co><br>的申请。",
                "<co=0070FF><0></co><br>added."
            },
            new string[]{
                "随着游戏的进行，也许还会有奖励。",
                "You may receive bonuses."
            },
            new string[]{
                "※无法通知对方※",
                "The player will not be notified."
            },
            new string[]{
                "删除",
                "Delete"
            },
            new string[]{
                "返回",
                "Back"
            },
            new string[]{
                "要删除\r\n<0>吗？",
                "Delete<br><0>?"
            },
            new string[]{
                "关于好友",
                "About Friends"
            },
            new string[]{
                "好友奖励(每<0>分)",
                "Friend Bonus (every <0> min)"
            },
            new string[]{
                "从好友处获得 <co=254,233,1><0></co>小时<co=254,233,1><1></co>分",
                "You got a friend bonus of <co=254,233,1><0></co> hr <co=254,233,1><1></co> min."
            },
            new string[]{
                "(最大)",
                "(Max)"
            },
            new string[]{
                "收取",
                "Claim"
            },
            new string[]{
                "下次",
                "Next Time"
            },
            new string[]{
                "获得好友奖励",
                "Friend Bonus"
            },
            new string[]{
                "<co=0070FF>券<0>张</co><br>入手。",
                "You got<br><co=0070FF><0> tickets</co>."
            },
            new string[]{
                "好友奖励",
                "Friend Bonus"
            },
            new string[]{
                "好友增加了<co=254,233,1><0>人</co>！",
                "New friends: <co=254,233,1><0></co>"
            },
            new string[]{
                "<co=0,128,255><0></co><br>成为了好友！",
                "You've added<br><co=0,128,255><0></co>!"
            },
            new string[]{
                "无法通信。|请在确认设定无误后|过一段时间在挑战。&好友最多可以登录<friend_max>人",
                "Transmission failed. Check your settings and try again later."
            },
            new string[]{
                "客服专用\r\n请输入商店码",
                "请输入商店码"
            },
            new string[]{
                "商店码",
                "商店码"
            },
            new string[]{
                "接收存档",
                "接收存档"
            },
            new string[]{
                "客服专用\r\n请输入咨询码",
                "客服专用\r\n请输入咨询码"
            },
            new string[]{
                "咨询码",
                "咨询码"
            },
            new string[]{
                "推荐游戏情报",
                "Recommended Apps"
            },
            new string[]{
                "返回标题画面",
                "Go to Title Screen"
            },
            new string[]{
                "向朋友推荐这款游戏",
                "Invite your friends!"
            },
            new string[]{
                "OP无法登陆。",
                "You can't register 0 points."
            },
            new string[]{
                "<0>无法登陆。",
                "You can't register <0>."
            },
            new string[]{
                "对游戏进行版本更新",
                "对游戏进行版本更新",
            }
        };

        /// <summary>
        /// Returns a translation of text, or text itself when no source has one. The checks run in
        /// a fixed order: translateText wins over everything, the Japanese check wins over the
        /// table, and the table is consulted last.
        /// </summary>
        public static string LT( string text ) {
            // This result is compared by value on the next line. An answer equal to the input
            // counts as no translation, so the table can still supply one.
            string translateText = mySystem.util.Language.translateText(text);
            if (translateText != text) return translateText;

            // When Language.japanese() returns true the table is neither searched nor rewritten.
            // The input comes back unchanged even if a table row would match it.
            if ( mySystem.util.Language.japanese() ) return text;

            // The rewrite changes the static table itself, so every later lookup compares against
            // converted keys and returns converted values. Only "\n" is replaced, so a key written
            // with "\r\n", such as "要删除\r\n<0>吗？", becomes "要删除\r<br><0>吗？". The text being looked
            // up gets the same treatment before the search, so a caller passing the original
            // "\r\n" form still matches.
            if ( ! convertTranslateTable_ ) {
                //テーブルの改行を<br>に変換しつつ探索しやすく
                for ( int i = 0 ; i < TRANSLATE_TABLE.Length ; i++ ) {
                    // Rows are walked by their own length, so every cell of a row is converted,
                    // not just the key.
                    for ( int j = 0 ; j < TRANSLATE_TABLE[i].Length ; j++ ) {
                        TRANSLATE_TABLE[i][j] = mySystem.util.StringUtil.replace( TRANSLATE_TABLE[i][j] , "\n" , "<br>" );
                    }
                }
                // The flag is set only after every cell of every row has been rewritten.
                convertTranslateTable_ = true;
            }

            // The input goes through the same replacement as the table, so a caller may pass a
            // real newline or <br> where a key has one. For example, "改变画面，以一种新的心情\n经营景区吧！" and
            // the table's own <br> form both match the same row. text itself is left untouched for
            // the fallback return.
            string target = mySystem.util.StringUtil.replace( text , "\n" , "<br>" );
            // column is the column to return. It also sets the minimum row length, 2, a row must
            // have to be a candidate.
            for ( int i = 0 , column = 1 ; i < TRANSLATE_TABLE.Length ; i++ ) {
                // string.Equals here is an ordinal, case-sensitive comparison with no trimming or
                // culture rules. The length test comes first, so a row with fewer than two cells
                // is skipped before column 1 is read. The scan is linear: it costs one comparison
                // per row and stops at the first match.
                if ( column < TRANSLATE_TABLE[i].Length && TRANSLATE_TABLE[i][0].Equals( target ) ) {
                    // The returned value already carries <br> in place of any "\n", because the
                    // table was rewritten above.
                    return TRANSLATE_TABLE[i][column];
                }
            }
            // No row matched, so the original text is returned with any "\n" still in it, not
            // target.
            return text;
        }
        
        /// <summary>
        /// Only text goes through LT; the argument itself is not translated. The lookup happens
        /// before the argument is applied, so text must be the key with its marker, such as
        /// "券超过了上限&lt;0&gt;张。". The translated string, with markers like &lt;0&gt; as in "You can't
        /// exceed &lt;0&gt; tickets.", then goes to StringUtil.replace along with arg.
        /// </summary>
        public static string LT( string text , string arg ) {
            return mySystem.util.StringUtil.replace( LT( text ) , arg );
        }

        /// <summary>
        /// Works like the string overload, with arg formatted by int.ToString() under the current
        /// culture. For ordinary integers such as 5 or -3 this yields "5" or "-3".
        /// </summary>
        public static string LT( string text , int arg ) {
            return mySystem.util.StringUtil.replace( LT( text ) , arg.ToString() );
        }
    }
}
