/*
 * Shows logical storages as a tree of nodes whose children are their ordered maps onto physical
 * storages, and edits those rows on command. FsStorageLogicalTreeAssign reads four parameter
 * tables in SetData: physical storages, detected storages (only when online or offline-connected),
 * logical storages and maps. It reuses nodes kept in a sorted dictionary, marks every node
 * invalid, revalidates the ones whose rows are still present and removes the rest. It then
 * publishes the selected node's ids as provided parameters. The map-editing methods rewrite the
 * Order column of one logical storage's rows, and FsStorageMapMenuItemAssign fills a drop-down
 * with one entry per physical storage name.
 */
namespace AdminAPI.Fs {
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using CommonUtils;
	using System.Windows.Forms;

        /// <summary>
        /// Keeps a menu item's drop-down in step with the physical storage table, one child item
        /// per row, each labelled with the row's Name.
        /// </summary>
        class FsStorageMapMenuItemAssign:Wrapper.DbAssignCommon
        {
          int m_PhysicalStoragePar;
          ToolStripMenuItem m_MenuItem;
          /// <summary>
          /// Invoked by every generated child item's Click; the sender passed on is the child item,
          /// whose text is a physical storage name.
          /// </summary>
          EventHandler m_Handler;

          public FsStorageMapMenuItemAssign(FsStorageLogicalTree view, ToolStripMenuItem item, EventHandler handler):
            base(view)
          {
            m_Handler = handler;
            m_MenuItem = item;

            // Refilling on each opening, as well as in SetData, means the list reflects the table
            // at the moment the user looks at it.
            m_MenuItem.DropDownOpening += new EventHandler(MenuItem_DropDownOpening);

            m_PhysicalStoragePar = AddPar(view.m_PhysicalStorages, true,
              new Wrapper.DbAssignColumn("PhysicalKey_Id", typeof(decimal)),
              new Wrapper.DbAssignColumn("PhysicalKey_Type", typeof(string)),
              new Wrapper.DbAssignColumn("PhysicalKey_Location", typeof(decimal)),
              new Wrapper.DbAssignColumn("Name", typeof(string))
              );
          }

          public override void SetData(Wrapper.SetDataEvent e)
          {
            Refill();
          }

          void Refill()
          {
            DataView physicalTable = (DataView)GetPar(m_PhysicalStoragePar);
            if (physicalTable == null) return;

            // Clearing first keeps repeated refills from piling up duplicate entries.
            m_MenuItem.DropDownItems.Clear();

            foreach (DataRowView phyPar in physicalTable)
            {
              FsStorageMapMenuItem item = new FsStorageMapMenuItem((string)phyPar["Name"]);
              // Each item gets its own wrapper delegate around the shared handler, so all items
              // route to the same callback.
              item.Click += new EventHandler(m_Handler.Invoke);
              m_MenuItem.DropDownItems.Add(item);
            }
          }

          void MenuItem_DropDownOpening(object sender, EventArgs e)
          {
            Refill();
          }
        }

	/// <summary>
	/// Rebuilds the storage tree from the parameter tables and carries out add, remove, copy and
	/// move requests on logical storages and their maps.
	/// </summary>
	class FsStorageLogicalTreeAssign:Wrapper.DbAssignCommon
	{
		/// <summary>
		/// Deletes go through this separate accessor, while inserts use the view's own m_Accessor.
		/// </summary>
		Wrapper.DbAccessor                                m_DeleteAccessor;
		/// <summary>
		/// Every node currently in the tree, keyed by type, storage id and map id, so a refresh
		/// finds and repositions existing nodes instead of recreating them.
		/// </summary>
		SortedDictionary<FsStorageTreeKey, FsStorageTreeNode> m_Nodes;
		TreeView                                          m_TreeView;

		int m_PhysicalStoragePar;
		int m_DetectedStoragePar;
		int m_LogicalStoragePar;
		int m_LogicalStorageMapPar;
		public FsStorageLogicalTreeAssign(FsStorageLogicalTree view, TreeView tree) : base(view)
		{
			m_DeleteAccessor = new Wrapper.DbAccessor(view);
			m_Nodes = new SortedDictionary<FsStorageTreeKey, FsStorageTreeNode>(new FsStorageTreeComparer());
                        m_TreeView = tree;
                        m_TreeView.AfterSelect += new TreeViewEventHandler(AfterSelect);

                        m_PhysicalStoragePar = AddPar(view.m_PhysicalStorages, true,
                          new Wrapper.DbAssignColumn("PhysicalKey_Id", typeof(decimal)),
                          new Wrapper.DbAssignColumn("PhysicalKey_Type", typeof(string)),
                          new Wrapper.DbAssignColumn("PhysicalKey_Location", typeof(decimal)),
                          new Wrapper.DbAssignColumn("Name", typeof(string))
                          );
                        // Detection status only exists in these two modes; elsewhere the parameter
                        // index stays -1 and SetData draws every map as not detected.
                        if (Wrapper.WrapperMain.Mode == Wrapper.DbMode.Online || Wrapper.WrapperMain.Mode == Wrapper.DbMode.OfflineConnected)
                        {
                          m_DetectedStoragePar = AddPar(view.m_DetectedStorages, true,
                            new Wrapper.DbAssignColumn("Id", typeof(decimal)),
                            new Wrapper.DbAssignColumn("PhysicalKey_Id", typeof(decimal)),
                            new Wrapper.DbAssignColumn("PhysicalKey_Type", typeof(string)),
                            new Wrapper.DbAssignColumn("PhysicalKey_Location", typeof(decimal)),
                            new Wrapper.DbAssignColumn("Status", typeof(string))
                            );
                        }
                        else
                          m_DetectedStoragePar = -1;
			m_LogicalStoragePar = AddPar(view.m_LogicalStorages, true,
                          new Wrapper.DbAssignColumn("Id"     , typeof(decimal)),
                          new Wrapper.DbAssignColumn("Service", typeof(string))
                          );

			m_LogicalStorageMapPar = AddPar(view.m_LogicalStorageMaps, true,
                          new Wrapper.DbAssignColumn("Key_LogicalStorageId", typeof(decimal)),
                          new Wrapper.DbAssignColumn("Key_Id" , typeof(decimal)),
                          new Wrapper.DbAssignColumn("PhysicalStorageId"    , typeof(decimal)),
                          new Wrapper.DbAssignColumn("Order"  , typeof(decimal)),
                          new Wrapper.DbAssignColumn("Flags_RDONLY"    , typeof(bool))
                          );
                }

		/// <summary>
		/// Every early return ends the BeginUpdate it started, so the tree is never left with
		/// painting suspended.
		/// </summary>
		public override void SetData(Wrapper.SetDataEvent e)
		{
                   m_TreeView.BeginUpdate();

                   DataView logicTable      = (DataView)GetPar(m_LogicalStoragePar);
                   if (logicTable == null) { m_TreeView.EndUpdate(); return; }

                   DataView phyTable      = (DataView)GetPar(m_PhysicalStoragePar);
                   if (phyTable == null) { m_TreeView.EndUpdate(); return; }

                   DataView mapTable      = (DataView)GetPar(m_LogicalStorageMapPar);
                   if (mapTable == null) { m_TreeView.EndUpdate(); return; }

                   DataView detectTable   = null;
                   if (m_DetectedStoragePar != -1)
                     detectTable = (DataView)GetPar(m_DetectedStoragePar);

                   // The selection is dropped while nodes are pulled out and reinserted, then
                   // restored afterwards; SetProvidedPar then publishes whatever node ends up
                   // selected.
                   TreeNode selNode = m_TreeView.SelectedNode;
                   m_TreeView.SelectedNode = null;

                   // Mark-and-sweep: nodes left invalid after the loops below have no matching row
                   // any more and are removed.
                   InvalidateNodes(m_TreeView.Nodes);
                   foreach(DataRowView logic in logicTable)
                   {
                     decimal logId = (decimal)logic["Id"];
                     string service = (string)logic["Service"];
                     // Storage nodes are sorted by their translated text and use map id -1, so
                     // there is exactly one key per logical storage id.
                     FsStorageTreeNode logNode = GetNode(m_TreeView.Nodes, true,
                       "FS_LOGICAL_STORAGE_SERVICE_" + service, GetStorageServiceImageIndex(service),
                       FsStorageNodeType.Storage, logId, service, -1);
                     InvalidateNodes(logNode.Nodes);

                     // Maps come back ordered by Order and GetNode appends each unsorted node, so
                     // the children appear in Order sequence.
                     DataRow[] maps = mapTable.Table.Select("Key_LogicalStorageId='" + logId + "'","Order");
                     foreach (DataRow map in maps)
                     {
                       decimal mapId = (decimal)map["Key_Id"];
                       decimal phyId =       (decimal)map["PhysicalStorageId"];
                       DataRow[] phys = phyTable.Table.Select("PhysicalKey_Id='" + phyId + "'");
                       // A map whose physical storage row is missing gets no node; it stays
                       // invalid and is removed below.
                       if (phys.Length == 0)
                         continue;

                       bool state  = false;
                       bool full   = false;
                       if (detectTable != null)
                       {
                     DataRow[] statuses = detectTable.Table.Select("PhysicalKey_Type='" + phys[0]["PhysicalKey_Type"] + 
                       "' AND PhysicalKey_Location='" + phys[0]["PhysicalKey_Location"] + 
                       "' AND PhysicalKey_Id='" + phys[0]["PhysicalKey_Id"] + "'");

                         // Status "OPEN" marks the storage as available, "FULL" as available and
                         // full; any other status, or no detection row, leaves both flags false.
                         if (statuses.Length != 0)
                         {
                           if ((string)statuses[0]["Status"] == "OPEN")
                             state = true;
                           else if ((string)statuses[0]["Status"] == "FULL")
                           {
                             state = true;
                             full = true;
                           }
                         }
                       }

                       FsStorageTreeNode mapNode =
                         GetNode(logNode.Nodes, false, (string)phys[0]["Name"], 
                         GetStorageImageIndex((string)phys[0]["PhysicalKey_Type"], state, full), FsStorageNodeType.Map, logId, service, mapId);
                       mapNode.PhysicalStorageId = phyId;
                       mapNode.Order = (decimal)map["Order"];
                     }
                     RemoveInvalidNodes(logNode.Nodes);
                   }
                   RemoveInvalidNodes(m_TreeView.Nodes);
                   m_TreeView.SelectedNode = selNode;

                   SetProvidedPar();

                   m_TreeView.EndUpdate();
		}
		/// <summary>
		/// At most one logical storage per service: if a row with this service already exists,
		/// nothing is inserted.
		/// </summary>
		public void AddStorage(string service)
		{
	           DataView logicTable = (DataView)GetPar(m_LogicalStoragePar);
	           if (logicTable == null) return;
		   DataRow[] found = logicTable.Table.Select("Service='" + service + "'");
		   if (found.Length != 0)
		     return;
		     
		   m_View.m_Accessor.Begin(null);
		   m_View.m_Accessor.Insert("FS_LOGICAL_STORAGE", string.Empty,
 		     new Wrapper.DbColFill("Service", service)
		   );
		   m_View.m_Accessor.End();
		}
		/// <summary>
		/// An id with no matching row still opens and closes the delete accessor, but deletes
		/// nothing.
		/// </summary>
		public void RemoveStorage(decimal StorageId)
		{
	           DataView logicTable = (DataView)GetPar(m_LogicalStoragePar);
	           if (logicTable == null) return;
		   m_DeleteAccessor.Begin(null);
		   DataRow[] found = logicTable.Table.Select("Id='" + StorageId + "'");
		   if (found.Length != 0)
		     {
		       m_DeleteAccessor.Delete(found[0]);
		     }
		   m_DeleteAccessor.End();
		}
		public void RemoveAllStorages()
		{
		   m_DeleteAccessor.Begin(null);
	           DataView logicTable = (DataView)GetPar(m_LogicalStoragePar);
	           if (logicTable != null)
                     {
		       DataRow[] found = logicTable.Table.Select();
		       foreach (DataRow row in found)
		         {
		           m_DeleteAccessor.Delete(row);
		         }
                     }
		   m_DeleteAccessor.End();
		}
		/// <summary>
		/// Appends a map of the named physical storage to the end of a logical storage's list; any
		/// missing table, column, storage or name makes it silently do nothing.
		/// </summary>
		public void AddMap(decimal StorageId, string PhyStorageName)
		{
		   string col = "Order";
	           DataView mapTable = (DataView)GetPar(m_LogicalStorageMapPar);
	           if (mapTable == null) return;
		   int ordCol   = mapTable.Table.Columns.IndexOf(col);
		   if (ordCol < 0) return;

	           DataView logicTable = (DataView)GetPar(m_LogicalStoragePar);
	           if (logicTable == null) return;
		   DataRow[] logic = logicTable.Table.Select("Id='" + StorageId + "'");
		   if (logic.Length == 0) return;

	           DataView phyTable = (DataView)GetPar(m_PhysicalStoragePar);
	           if (phyTable == null) return;

		   DataRow[] phy = phyTable.Table.Select("Name='" + PhyStorageName + "'");
		   if (phy.Length == 0) return;

		   decimal PhyId = (decimal)phy[0]["PhysicalKey_Id"];
		       
		   // New maps go one past the highest Order, or 0 for an empty storage: with orders 0, 1,
		   // 2 the new map gets 3.
		   decimal ord = 0;
		   DataRow[] maps = mapTable.Table.Select("Key_LogicalStorageId='" + StorageId + "'",col);
		   if (maps.Length != 0)
		     ord = ((decimal)maps[maps.Length-1][ordCol])+1;

		   // The try/finally guarantees End matches Begin even if the insert throws.
		   m_View.m_Accessor.Begin(null);
		   try
		     {
		       m_View.m_Accessor.Insert("FS_LOGICAL_STORAGE_MAP", StorageId.ToString(),
 		        new Wrapper.DbColFill("PhysicalStorageId", PhyId),
 		        new Wrapper.DbColFill(col, ord)
		       );
		     }
		   finally
		     {
		       m_View.m_Accessor.End();
		     }
                }
		/// <summary>
		/// Inserts a new map with the source's physical storage, flags and quota directly before
		/// the target map, shifting the target and everything after it down by one.
		/// </summary>
		public void CopyMap(decimal MapIdFrom, decimal MapIdTo)
		{
		   string col = "Order";
	           DataView mapTable = (DataView)GetPar(m_LogicalStorageMapPar);
	           if (mapTable == null) return;

		   DataRow from = null;
		   DataRow[] maps = mapTable.Table.Select("Key_Id='" + MapIdFrom + "'");
		   if (maps.Length > 0)
		     from = maps[0];

		   DataRow to = null;
		   maps = mapTable.Table.Select("Key_Id='" + MapIdTo + "'");
		   if (maps.Length > 0)
		     to = maps[0];

		   if (to == null || from == null) return;

		   int colInd   = mapTable.Table.Columns.IndexOf(col);
		   if (colInd < 0) return;

		   decimal ord = 0;
		   decimal copyOrd = -1;
		   decimal StorageId;
		   string path = string.Empty;
		   StorageId = (decimal)to["Key_LogicalStorageId"];
        // The source's Path is carried over only when both maps belong to the same logical
        // storage; otherwise the copy gets an empty path.
        if ((decimal)from["Key_LogicalStorageId"] == StorageId)
           path = (string)from["Path"];
		   maps = mapTable.Table.Select("Key_LogicalStorageId='" + StorageId + "'",col);
		   foreach (DataRow map in maps)
		   {
		     // Reserves the target's old slot for the copy and pushes the target to the next one:
		     // with orders A0 B1 C2 and target B, B becomes 2, C becomes 3 and the copy takes 1.
		     if (map == to)
		       copyOrd = ord++;
		        if ((decimal)map[colInd] != ord)
		        {
		           map[colInd] = ord;
		           // Only rows whose Order actually changes are edited.
		           map.EndEdit();
		        }
		     ord++;
		   }
		   // Unreachable in practice because the target is among the rows selected by its own
		   // storage id, but it would place the copy at the end.
		   if (copyOrd == -1)
		     copyOrd = ord;
         
		   m_View.m_Accessor.Begin(null);
		   m_View.m_Accessor.Insert("FS_LOGICAL_STORAGE_MAP", StorageId.ToString(),
		     new Wrapper.DbColFill("PhysicalStorageId", from["PhysicalStorageId"]),
		     new Wrapper.DbColFill("Path", path),
		     new Wrapper.DbColFill(col, copyOrd),
		     new Wrapper.DbColFill("Flags_RDONLY", from["Flags_RDONLY"]),
		     new Wrapper.DbColFill("UseQuota", from["UseQuota"])
		   );
		   m_View.m_Accessor.End();
                }
		/// <summary>
		/// Reorders maps within the target's logical storage so the source ends up adjacent to the
		/// target, after it if it came before the target and before it otherwise.
		/// </summary>
		public void MoveMap(decimal MapIdFrom, decimal MapIdTo)
		{
		   string col = "Order";

	           DataView mapTable = (DataView)GetPar(m_LogicalStorageMapPar);        
	           if (mapTable == null) return;

		   DataRow from = null;
		   DataRow[] maps = mapTable.Table.Select("Key_Id='" + MapIdFrom + "'");
		   if (maps.Length > 0)
		     from = maps[0];
		   DataRow to = null;
		   maps = mapTable.Table.Select("Key_Id='" + MapIdTo + "'");
		   if (maps.Length > 0)
		     to = maps[0];

		   if (to == null || from == null) return;

		   int ordCol   = mapTable.Table.Columns.IndexOf(col);
		   if (ordCol < 0) return;

		   decimal ord = 0;
		   bool frombide = false;
		   // Example with orders A0 B1 C2 D3: moving A onto C gives B0 C1 A2 D3, while moving D
		   // onto B gives A0 D1 B2 C3.
		   maps = mapTable.Table.Select("Key_LogicalStorageId='" + to["Key_LogicalStorageId"] + "'",col);
		   foreach (DataRow map in maps)
		   {
		     if (map == to)
		     {
		        // The source was already seen, so it is moving down the list and is placed after
		        // the target.
		        if (frombide)
		        {
		           to[ordCol]   = ord;
		           from[ordCol] = ord+1;
		        }
		        else
		        {
		           to[ordCol]   = ord+1;
		           from[ordCol] = ord;
		        }
	                to.EndEdit();
	                from.EndEdit();
		        // Both target and source are numbered here, so the counter advances by two and the
		        // source is skipped when the loop reaches it.
		        ord += 2;
		     }
		     else if (map == from)
		        frombide = true;
		     else
		     {
		        if ((decimal)map[ordCol] != ord)
		        {
		           map[ordCol] = ord;
		           map.EndEdit();
		        }
		        ord++;
		     }
		   }
		   // When the two maps belong to different logical storages, the source map row is then
		   // deleted through RemoveMap.
		   if ((decimal)from["Key_LogicalStorageId"] != (decimal)to["Key_LogicalStorageId"])
		     RemoveMap(MapIdFrom);

                }
		/// <summary>
		/// Deletes one map and closes the gap in its storage's Order sequence: with orders 0, 1, 2
		/// and the middle one removed, the remaining two become 0 and 1.
		/// </summary>
		public void RemoveMap(decimal MapId)
		{
		   string col = "Order";
	           DataView mapTable = (DataView)GetPar(m_LogicalStorageMapPar);
	           if (mapTable == null) return;
		   int ordCol   = mapTable.Table.Columns.IndexOf(col);
		   if (ordCol < 0) return;

		   m_DeleteAccessor.Begin(null);
		   DataRow[] maps = mapTable.Table.Select("Key_Id='" + MapId + "'");
		   if (maps.Length != 0)
		   {
		     DataRow map = maps[0];
		     decimal ord = 0;
		     maps = mapTable.Table.Select("Key_LogicalStorageId='" + map["Key_LogicalStorageId"] + "'",col);
		     foreach (DataRow curr in maps)
		     {
		        if (curr == map)
		          continue;
		        if ((decimal)curr[ordCol] != ord)
		        {
		           curr[ordCol] = ord;
		           curr.EndEdit();
		        }
		        ord ++;
		     }
		     m_DeleteAccessor.Delete(map);
		   }
		   m_DeleteAccessor.End();
		}
		
		public void ExpandAll()
                {
                  m_TreeView.ExpandAll();
                }
		public void CollapseAll()
                {
                  m_TreeView.CollapseAll();
                }

                /// <summary>
                /// Publishes the selected node's ids to dependent views between ProvidedUpdateBegin
                /// and ProvidedUpdateEnd; with nothing selected all four parameters become -1m,
                /// including the service.
                /// </summary>
                void SetProvidedPar()
                {
                  FsStorageTreeNode node = (FsStorageTreeNode)m_TreeView.SelectedNode;

                  m_View.ProvidedUpdateBegin();

                  if (node == null)
                  {
                    m_View.SetProvidedPar("PhyStorageId", -1m);
                    m_View.SetProvidedPar("LogStorageId", -1m);
                    m_View.SetProvidedPar("LogStorageMapId", -1m);
                    m_View.SetProvidedPar("LogStorageService", -1m);
                  }
                  else
                  {
                    // A storage node keeps its PhysicalStorageId of -1, so only map nodes publish
                    // a real physical storage id.
                    m_View.SetProvidedPar("PhyStorageId", node.PhysicalStorageId);
                    m_View.SetProvidedPar("LogStorageId", node.StorageId);
                    m_View.SetProvidedPar("LogStorageService", node.Service);

                    switch(node.Type)
                    {
                    case FsStorageNodeType.Map:
                      m_View.SetProvidedPar("LogStorageMapId", node.MapId);
                      break;
                    default:
                      m_View.SetProvidedPar("LogStorageMapId", -1m);
                      break;
                    }
                  }

                  m_View.ProvidedUpdateEnd();
                }

		private void AfterSelect(object sender, TreeViewEventArgs e)
		{
                   SetProvidedPar();
		}

                /// <summary>
                /// Assumes every node in the collection is an FsStorageTreeNode; other node types
                /// would make the cast in foreach throw.
                /// </summary>
                void InvalidateNodes(TreeNodeCollection col)
                {
                  foreach(FsStorageTreeNode node in col)
                  {
                    node.Valid = false;
                  }
                }
                /// <summary>
                /// Iterates backwards so removing a node does not shift the indexes still to be
                /// visited.
                /// </summary>
                void RemoveInvalidNodes(TreeNodeCollection col)
                {
                  for (int i = col.Count - 1; i >= 0; i--)
                  {
                    FsStorageTreeNode node = (FsStorageTreeNode)col[i];
                    if (!node.Valid)
                      RemoveNode(node);
                  }
                }
		/// <summary>
		/// Returns the node for the key, creating and registering it if new, and always takes it
		/// out and reinserts it so its position matches the current data.
		/// </summary>
		private FsStorageTreeNode GetNode(TreeNodeCollection container, bool Sort, string Name, int image,
                  FsStorageNodeType type, decimal storageId, string service, decimal mapId)
		{
                  FsStorageTreeNode node;
                  FsStorageTreeKey key = new FsStorageTreeKey(type, storageId, mapId);

                  if (m_Nodes.TryGetValue(key, out node))
                    container.Remove(node);
                  else
                  {
                    node = new FsStorageTreeNode(type, storageId, service, mapId);
                    m_Nodes.Add(key, node);
                  }

                  // Storage nodes keep the untranslated key in Tag so ChangeLanguage can
                  // retranslate it later; map nodes show the physical storage name as is.
                  if (type == FsStorageNodeType.Storage)
                  {
                    node.Tag = Name;
                    node.Text = National.GetText(Name);
                  }
                  else
                    node.Text = Name;
                  node.ImageIndex = image;
                  node.SelectedImageIndex = image;
                  node.Valid = true;

                  // With Sort the node goes before the first sibling whose text compares greater;
                  // without it, uint.MaxValue forces an append at the end.
                  uint ind = uint.MaxValue;
                  if (Sort)
                  {
                    ind = 0;
                    foreach(TreeNode curr in container)
                    {
                      if (curr.Text.CompareTo(node.Text) > 0)
                        break;
                      ind++;
                    }
                  }

                  if (ind < container.Count)
                    container.Insert((int)ind, node);
                  else
                    container.Add(node);

                  return node;
		}

		/// <summary>
		/// Dropping the dictionary entry as well means a later row with the same key gets a fresh
		/// node.
		/// </summary>
		private void RemoveNode(FsStorageTreeNode node)
		{
                  m_Nodes.Remove(new FsStorageTreeKey(node.Type, node.StorageId, node.MapId));

		  m_TreeView.Nodes.Remove(node);
		}
	        /// <summary>
	        /// The service enum's numeric value doubles as the image index, so the image list must
	        /// start with one image per service; values outside the list give -1.
	        /// </summary>
	        int GetStorageServiceImageIndex(string Name)
		{
		  Wrapper.ZenlavikStorageService service = Zenlavik.ZenlavikStorageAddr.ServiceFromDbEnumValue(Name);

	          if ((int)service < m_TreeView.ImageList.Images.Count)
		    return (int)service;

                  return -1;
		}
	        /// <summary>
	        /// The image list holds one block per service, then three images per location type:
	        /// available, full and not available.
	        /// </summary>
	        int GetStorageImageIndex(string Name, bool valid, bool full)
		{
		  Wrapper.DbEnum locationEnum = m_View.m_Accessor.GetEnumByName("FS_STORAGE_LOCATION_TYPE");
	          if (locationEnum == null) return -1;

	          decimal val;
		  if (!locationEnum.GetValue(Name, out val))
		        return -1;

		    int ind = (int)val;
		    ind *= 3;
		    // Example: location value 1, available and not full, with four service values gives
		    // 1*3 + 0 + 4 = 7; not available would give 9.
		    ind += valid?(full?1:0):2;
		    ind += Enum.GetValues(typeof(Wrapper.ZenlavikStorageService)).Length;

	            if (ind < m_TreeView.ImageList.Images.Count)
	              return ind;
                  return -1;
		}
	}

      /// <summary>
      /// Identifies a tree node; storage nodes use map id -1, map nodes carry their map row's
      /// Key_Id.
      /// </summary>
      struct FsStorageTreeKey
      {
        public FsStorageNodeType Type;
        public decimal StorageId;
        public decimal MapId;
        public FsStorageTreeKey(FsStorageNodeType type, decimal storageId, decimal mapId)
        {
          Type = type;
          StorageId = storageId;
          MapId = mapId;
        }
      }

      /// <summary>
      /// Orders keys by type, then storage id, then map id; keys equal in all three refer to the
      /// same node.
      /// </summary>
      class FsStorageTreeComparer:IComparer<FsStorageTreeKey>
      {
        public int Compare(FsStorageTreeKey Key1, FsStorageTreeKey Key2)
        {
          if (Key1.Type > Key2.Type)
            return 1;
          if (Key1.Type < Key2.Type)
            return -1;

          if (Key1.StorageId > Key2.StorageId)
            return 1;
          if (Key1.StorageId < Key2.StorageId)
            return -1;

          if (Key1.MapId > Key2.MapId)
            return 1;
          if (Key1.MapId < Key2.MapId)
            return -1;

          return 0;
        }
      }

      /// <summary>
      /// A tree node carrying the ids of the row it shows; PhysicalStorageId and Order stay -1
      /// until SetData fills them for a map node.
      /// </summary>
      class FsStorageTreeNode : TreeNode, CommonUtils.INational
      {
        public FsStorageNodeType Type;
        public decimal MapId;
        public decimal StorageId;
        public decimal PhysicalStorageId;
        public string Service;
        public decimal Order;
        public bool Valid; //used for tracking of rows changes (insert/delete)

        public FsStorageTreeNode(FsStorageNodeType type, decimal storageId, string service, decimal mapId)
        {
          Type = type;
          StorageId = storageId;
          Service = service;
          MapId = mapId;

          PhysicalStorageId = -1;
          Order = -1;
        }

        /// <summary>
        /// Only storage nodes have translatable text, kept as a key in Tag; map node names are left
        /// alone.
        /// </summary>
        public void ChangeLanguage()
        {
          if (Type == FsStorageNodeType.Storage && Tag != null)
            Text = National.GetText((string)Tag);
	}
      }

      /// <summary>
      /// Menu item that remembers which storage service it stands for.
      /// </summary>
      class FsStorageAddMenuItem : ToolStripMenuItem
      {
        public string Service;
        public FsStorageAddMenuItem(string service, string text, System.Drawing.Image image):
          base(text, image)
        {
          Service = service;
        }
      }

      class FsStorageMapMenuItem : ToolStripMenuItem
      {
        public FsStorageMapMenuItem(string text):
          base(text)
        {
        }
      }
}   // namespace
