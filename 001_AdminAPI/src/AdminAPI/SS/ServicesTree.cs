namespace AdminAPI.SS
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using Wrapper;

	/// <summary>
	/// Tree of the services catalogue (Services), grouped by scope. The selected service is provided
	/// to the settings as ServiceId (its SS_SERVICE value) and ServiceAdvanced (its extra view).
	/// </summary>
	public class ServicesTree : DbBasicView
	{
		private TreeView treeView1;

		public ServicesTree()
		{
			this.treeView1 = new TreeView();
			this.treeView1.Dock = DockStyle.Fill;
			this.treeView1.HideSelection = false;
			this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
			this.Controls.Add(this.treeView1);
		}

		public override void Init()
		{
			base.Init();
			this.AddProvidedParFromParent("PropertiesId", "ServicesParent");
			this.treeView1.Nodes.Clear();
			DbEnum sstype = m_Accessor.GetEnumByName("SS_SERVICE");
			if (sstype == null)
			{
				return;
			}
			Dictionary<string, TreeNode> scopes = new Dictionary<string, TreeNode>();
			decimal value;
			foreach (ServiceDef sdef in Services.GetServices())
			{
				if (!sstype.GetValue(sdef.m_Service, out value))
				{
					continue;
				}
				TreeNode scope;
				if (!scopes.TryGetValue(sdef.m_Scope, out scope))
				{
					scope = this.treeView1.Nodes.Add(CommonUtils.National.GetText(sdef.m_Scope));
					scopes.Add(sdef.m_Scope, scope);
				}
				TreeNode node = scope.Nodes.Add(CommonUtils.National.GetText(sdef.GetText()));
				node.Tag = sdef;
			}
			this.treeView1.ExpandAll();
			if (this.treeView1.Nodes.Count > 0)
			{
				this.treeView1.SelectedNode = this.treeView1.Nodes[0];
			}
		}

		/// <summary>
		/// Selects the service of the given name; false when the tree does not hold it.
		/// </summary>
		public bool SelectService(string name)
		{
			foreach (TreeNode scope in this.treeView1.Nodes)
			{
				foreach (TreeNode node in scope.Nodes)
				{
					if (((ServiceDef)node.Tag).m_Service == name)
					{
						this.treeView1.SelectedNode = node;
						return true;
					}
				}
			}
			return false;
		}

		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ServiceDef sdef = e.Node.Tag as ServiceDef;
			decimal value = -1M;
			DbEnum sstype = m_Accessor.GetEnumByName("SS_SERVICE");
			if (sdef != null && sstype != null)
			{
				sstype.GetValue(sdef.m_Service, out value);
			}
			ProvidedUpdateBegin();
			SetProvidedPar("ServiceId", value);
			SetProvidedPar("ServiceAdvanced", sdef == null ? null : sdef.m_Par);
			ProvidedUpdateEnd();
		}
	}
}
