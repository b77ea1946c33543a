using System.Collections;
using System.Threading;

namespace quarania.alarm.mmsg
{
    /// <summary>
    /// 短信重复屏蔽: the value SMTPandSMSEngine keeps in SMSrepeatShieldCache for a device that has had
    /// its SMS. After the interval (minutes, from SMTPconfig.xml) it takes itself out of the cache, so
    /// the device's next alarm is texted again.
    /// </summary>
    public class SMSrepeatShieldEelement
    {
        private Timer timer;
        private readonly Hashtable cache;

        public SMSrepeatShieldEelement(int interval) : this(interval, SMTPandSMSEngine.SMSrepeatShieldCache)
        {
        }

        /// <summary>The same for another table that keeps the texted marks (009 MsgCenter).</summary>
        protected SMSrepeatShieldEelement(int interval, Hashtable cache)
        {
            this.cache = cache;
            timer = new Timer(expire, null, interval * 60000L, Timeout.Infinite);
        }

        private void expire(object state)
        {
            lock (cache)
            {
                foreach (DictionaryEntry e in cache)
                {
                    if (e.Value == this) { cache.Remove(e.Key); break; }
                }
            }
        }
    }
}
