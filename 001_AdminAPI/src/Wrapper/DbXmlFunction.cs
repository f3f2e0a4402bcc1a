namespace Wrapper
{
  /* This is for internal use, it stores XML Functions in a very simplified form */
  public class DbXmlFunction
    {
      public string m_Name;
      /* Nodes are stored first in a list that we use to load to C# */
      public System.Collections.Generic.List<DbXmlNode> m_Nodes;
      public System.Collections.Generic.List<string>  m_Params;
      public System.Collections.Generic.List<string>  m_OutsFills;
      public bool m_Profile;		/* This is a profile, not a function */
      public string m_Source;
      public int m_Line;
      public bool m_Debug;
      public int m_LoadId;		/* ID of profile when it has been loaded */

      /// <summary>
      /// All lists start empty rather than null, so callers can add to them or iterate them without
      /// checking.
      /// </summary>
      public DbXmlFunction()
        {
          this.m_Nodes    = new System.Collections.Generic.List<DbXmlNode>();
          this.m_Params   = new System.Collections.Generic.List<string>();
          this.m_OutsFills= new System.Collections.Generic.List<string>();
        }
    }
}
