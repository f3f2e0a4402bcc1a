namespace Wrapper
{
  /* This is class to delete loaded items after the task quits */
  public class DbXmlFromFile
    {
      private DbXmlTaskDone m_Done;
      private int m_LoadId;
      
      /// <summary>
      /// done may be null. In that case only the loaded items are deleted.
      /// </summary>
      public DbXmlFromFile(DbXmlTaskDone done, int load_id)
        {
          this.m_Done = done;
          this.m_LoadId = load_id;
        }

      public void Done(DbXmlTask task)
        {
          /* Delete loaded items */
          DbXmlExecutor.DeleteItems(this.m_LoadId);

          /* Call the original done handler */
          if (this.m_Done != null)
            {
              this.m_Done(task);
            }
        }
    }
}
