/*
 * Abstract tree-view configuration item whose selected node starts at UInt64.MaxValue.
 */
using System;

namespace Wrapper
{
   public abstract class DbAssignTreeViewCfg : DbCustomItem
   {
      public ulong selectedNode;
      public DbAssignTreeViewCfg()
      {
         selectedNode = UInt64.MaxValue;
      }
   }
}
