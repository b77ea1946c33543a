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

        public SMSrepeatShieldEelement(int interval)
        {
            timer = new Timer(expire, null, interval * 60000L, Timeout.Infinite);
        }

        private void expire(object state)
        {
            Hashtable cache = SMTPandSMSEngine.SMSrepeatShieldCache;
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
