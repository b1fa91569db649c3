/*
 * Declares the analytics calls every reporter implements: Init with positional keys, named events
 * with string parameters, timed events paired by name through EventsBegin and EventsEnd,
 * purchases, item spending, quest progress and game exit. All values are strings.
 */
using System.Collections.Generic;

namespace BelviNia.EvviTec.Analyze
{
    /// <summary>
    /// 统计基类
    /// </summary>
    public abstract class AnalyzeBase
    {
        /// <summary>
        /// 按位置: 渠道, 友盟, TalkingData, 热云
        /// </summary>
        public abstract void Init(string[] keys);
        public abstract void Events(string eventName, Dictionary<string, string> dict);
        public abstract void EventsBegin(string eventName);
        public abstract void EventsEnd(string eventName);
        public abstract void Pay(string price, string productDes, string productAmount);
        public abstract void Economy(string itemName, string itemAmount, string itemTotalPrice);
        public abstract void Quest(string questId, string questStatu, string questType);
        public abstract void QuitGame();
    }
}
