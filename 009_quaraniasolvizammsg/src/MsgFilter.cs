using System.Collections;
using System.Threading;

namespace quarania.solviza.mmsg
{
    /// <summary>
    /// The value MsgCenter keeps in myHashtable for an alarm mark that has had its SMS. After the
    /// interval (minutes, from SMTPconfig.xml) it takes itself out of the table, so the mark's next
    /// alarm is texted again.
    /// </summary>
    public class MsgFilter
    {
        private Timer timer;

        public MsgFilter(int interval)
        {
            timer = new Timer(expire, null, interval * 60000L, Timeout.Infinite);
        }

        private void expire(object state)
        {
            Hashtable table = MsgCenter.myHashtable;
            lock (table)
            {
                foreach (DictionaryEntry e in table)
                {
                    if (e.Value == this) { table.Remove(e.Key); break; }
                }
            }
        }
    }
}
