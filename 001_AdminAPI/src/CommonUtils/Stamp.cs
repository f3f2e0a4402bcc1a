using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;

namespace CommonUtils
{
    /// <summary>
    /// Class used for debugging code to print time stamp of the code run
    /// </summary>
    public class Stamp
    {
        /// <summary>
        /// The static ID counter used for generating monotonically increasing collection
        /// of ID's and thus providing some discrete timestamp enough to track operations in 
        /// server-client communication
        /// </summary>
        private static int counter = 0;

        /// <summary>
        /// The flag which marks whether the stamp should remove the timestamp from the
        /// collection; behaves like stack - if _flag is true then push else pop
        /// </summary>
        private static bool _flag = false;

        /// <summary>
        /// Collection of names (strings) and DateTime names
        /// </summary>
        private static Dictionary<String, DateTime> _stamps = new Dictionary<string, DateTime>();

        /// <summary>
        /// Property of Continuation of the timestamp measurement
        /// </summary>
        public static bool Continuous
        {
            // True: a repeated tag reports the time since its previous stamp and restarts. False:
            // the second stamp closes the measurement and removes the tag.
            get { return _flag; }
            set { _flag = value; }
        }

        /// <summary>
        /// Returns timestamp in HH:mm:ss.fff format
        /// </summary>
        public static String Now
        {
            get
            {
                // returns current time in the format HH:mm{sep}ss.fff; NEVER MODIFY!
                return DateTime.Now.ToString("HH:mm:ss.fff");
            }
        }

        /// <summary>
        /// Resets the time stamp
        /// </summary>
        /// <param name="continuous"></param>
        /// <returns></returns>
        public static Boolean Reset(Boolean continuous)
        {
            Stamp._flag = continuous;
            // All open tags are dropped by replacing the dictionary.
            _stamps = new Dictionary<string, DateTime>();
            return _flag;
        }

        /// <summary>
        /// Resets the timestamp
        /// </summary>
        /// <returns></returns>
        public static Boolean Reset()
        {
            // Keeps the current Continuous setting.
            _stamps = new Dictionary<string, DateTime>();
            return _flag;
        }

        /// <summary>
        /// Takes stamps and collects them
        /// </summary>
        /// <param name="tag">Description to be displayed on the debug console</param>
        /// <returns>Returns info on what should be displayed on the console</returns>
        public static String It(String tag)
        {
            // ">>" opens a tag, "<<" closes it, "==" marks an intermediate stamp in continuous
            // mode.
            string sign = ">>";
            DateTime dt = DateTime.Now;
            TimeSpan ts1;
            long ms = 0;
            if (_stamps.ContainsKey(tag))
            {
                ts1 = dt - _stamps[tag];
                // Δ is in 100 ns ticks: a 250 ms gap prints Δ=2500000. A tag's first stamp prints
                // Δ=0.
                ms = ts1.Ticks;
                if (!Continuous)
                {
                    _stamps.Remove(tag);
                    sign = "<<";
                }
                else
                {
                    _stamps[tag] = dt;
                    sign = "==";
                }
            }
            else
            {
                _stamps[tag] = dt;
            }
            return String.Format("{1}[{0}] {2}|Δ={3}", tag, sign, dt.ToString("HH:mm:ss.fff"), ms);
        }

        /// <summary>
        /// Returns the invocation list for instance with the given event name.
        /// </summary>
        public static string GetInvocationList(object instance, string eventName)
        {
            string delim = " # ";
            Type type = instance.GetType();
            // Finds only a backing field named like the event; private fields declared in base
            // classes are not returned for the runtime type.
            FieldInfo field = type.GetField(
               eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null)
            {
                Delegate eventDelegate = field.GetValue(instance) as Delegate;
                if (eventDelegate != null)
                {
                    Delegate[] invocationList = eventDelegate.GetInvocationList();
                    StringBuilder sb = new StringBuilder(invocationList.Length * 2);
                    foreach (Delegate subscriber in invocationList)
                    {
                        // The delimiter follows every name, including the last.
                        sb.Append(subscriber.Method.Name);
                        sb.Append(delim);
                    }
                    return sb.ToString();
                }
            }
            return "null";
        }

        /// <summary>
        /// Next available count for msgid
        /// </summary>
        public static int Counter
        {
            // Post-increment: returns the current value, then advances; the first read after reset
            // to 0 returns 0.
            get { return counter++; }
            set { counter = value; }
        }
    }
}
