/*
 * Static helpers for trace output: time stamps, elapsed time between paired calls per tag, the
 * method names subscribed to an event, and a running counter. All tags share one static
 * dictionary. The Continuous flag decides whether a second call with a tag ends the measurement or
 * restarts it.
 */
using System;
using System.Text;
using System.Reflection;

namespace CommonUtils
{
  public class Stamp
  {
    static int counter = 0;
    static System.Collections.Generic.Dictionary<string,DateTime> stamps = new System.Collections.Generic.Dictionary<string, DateTime>();

    static bool continuous = false;

    public static bool Continuous
    {
      get { return continuous; }
      set { continuous = value; }
    }

    /* Time Differences Methods */
    #region Time Difference Methods

    /// <summary>
    /// Generate time stamp for Now.
    /// </summary>
    public static string Now
    {
      get { return DateTime.Now.ToString ( "HH:mm:ss.fff" ); }
    }

    /// <summary>
    /// Clear all time stamps.
    /// </summary>
    public static bool Reset ( bool continuous )
    {
      // Changes the mode and forgets every pending tag, so the next It call for any tag starts a
      // new measurement.
      Stamp.continuous = continuous;

      stamps = new System.Collections.Generic.Dictionary<string, DateTime> ();
      return Stamp.continuous;
    }

    /// <summary>
    /// Clear all time stamps.
    /// </summary>
    public static bool Reset()
    {
      stamps = new System.Collections.Generic.Dictionary<string, DateTime>();

      return continuous;
    }
         
    /// <summary>
    /// Print time difference for the given tag.
    /// </summary> 
    public static string It ( string tag )
    {
      string start = ">>";
      
      // remember current time
      DateTime now = DateTime.Now;
      
      // get time difference from last timestamp
      long td = 0;
      DateTime prevstamp;
      
      // The first call for a tag stores now and prints '>>' with Δ=0. A later call prints the
      // elapsed ticks of 100 ns: in normal mode it removes the tag and prints '<<', and in
      // continuous mode it restarts from now and prints '=='. For calls 2.5 ms apart, Δ=25000.
      if ( stamps.TryGetValue ( tag, out prevstamp ) == true )
      {
        TimeSpan x = now - prevstamp;
        td = x.Ticks;
        
        if ( !Continuous )
        {      
          stamps.Remove ( tag );
          start = "<<";
        }
        else
        {
          stamps[tag] = now;
          start = "==";
        }      
      }
      else
      {
        stamps[tag] = now;
      }
      
      return string.Format("{1}[{0}] {2}|Δ={3}", tag, start,  now.ToString("HH:mm:ss.fff"), td );
    }

    #endregion

    /// <summary>
    /// Prints Event subscribers.
    /// </summary>
    public static string GetInvocationList( object instance, string eventName )
    {
      string separator = " # ";

      Type cs = instance.GetType();
      // Looks up the delegate field behind a field-like event by the event's name, among public
      // and non-public instance fields of the runtime type. "null" is returned when no such field
      // exists or it has no subscriber.
      FieldInfo field = cs.GetField(eventName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

      if (field != null)
      {        
        System.Delegate mdel = field.GetValue(instance) as System.Delegate;
        if (mdel != null)
        {
          System.Delegate[] l = mdel.GetInvocationList();

          StringBuilder rv = new StringBuilder( l.Length*2 );

          foreach ( System.Delegate del in l )
          {
            // Each name is followed by the separator, so the output ends with ' # '.
            rv.Append( del.Method.Name );
            rv.Append( separator );
          }

          return rv.ToString();
        }
      }
      return "null";
    }

    public static int Counter
    {
      // Reading returns the current value and then increments it, so every read advances the
      // counter. Setting it chooses the next value returned.
      get { return counter++; }
      set { counter = value; }
    }
  }


}
