using System;

namespace Wrapper
{
  /* Each profile list has items of this type */
  public class DbXmlProfileItem
    {
      public string m_Name;		/* Item's name to display */
      public bool m_IsNational;	/* Name is need to redraw after national change */
      public DbXmlNode m_Node;		/* For Func is a ref Func to run, for Profile is XML */
      public DbXmlFunction m_Func;	/* Local functions to run, if no then NULL */

      /// <summary>
      /// National names are translated again each time they are displayed, so a language change
      /// shows up the next time the list is redrawn.
      /// </summary>
      public override string ToString()
        {
          if (this.m_IsNational)
            {
              /* We have to update with national changes */
              return CommonUtils.National.GetText(this.m_Name);
            }
          else
            {
              return this.m_Name;
            }
        }
    }
}
