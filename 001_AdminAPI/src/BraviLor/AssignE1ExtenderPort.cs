/*
 * Keeps a combo box of ports in step with the virtual port of the case held in the first
 * registered parameter. The constructor registers three parameters through AddPar (the current
 * case, all cases and all ports) and seeds the box with a "none" entry. SetData rebuilds the list
 * only for E1 cases: it offers RAWDL ports that no other E1 case on rack 0 uses, drops ports that
 * are taken or gone from the table, and selects the case's current port. Picking an item writes
 * its id back to the case row's Cfg_VPort. The change handler is detached during each rebuild, so
 * selections made in code are not written back.
 */
namespace BraviLor
{
    #region USINGS

    using System;
    using System.Windows.Forms;

    #endregion

    internal class AssignE1ExtenderPort : Wrapper.DbAssignCommon
    {
        #region Variables

        private int cases;
        private int ports;
        private int ccase;
        private ComboBox _box;
        #endregion Variables

        #region Construct

        public AssignE1ExtenderPort(Wrapper.DbBasicView view, int casesPar, int portsPar, int casePar, ComboBox box)
            : base(view)
        {
            this.ccase = this.AddPar(casePar, true, new Wrapper.DbAssignColumn("Key_CaseId", typeof(decimal)), new Wrapper.DbAssignColumn("Cfg_VPort", typeof(decimal)), new Wrapper.DbAssignColumn("Cfg_Type", typeof(string)));
            this.cases = this.AddPar(casesPar, true, new Wrapper.DbAssignColumn("Cfg_VPort", typeof(decimal)), new Wrapper.DbAssignColumn("Key_CaseId", typeof(decimal)));
            this.ports = this.AddPar(portsPar, true, new Wrapper.DbAssignColumn("Id", typeof(decimal)), new Wrapper.DbAssignColumn("Name", typeof(string)), new Wrapper.DbAssignColumn("StackId", typeof(string)));

            this._box = box;
            // The "none" entry carries the id 4294967295, which the cleanup loop in SetData never
            // removes.
            this._box.Items.Add(new PortItem()
            {
                _name = CommonUtils.National.GetText("COMMON_NONE"),
                _id = 4294967295m
            });
        }

        #endregion

        #region Member

        private void SetEvent()
        {
            // This is first attached in SetData and not in the constructor, so the box writes
            // nothing back until data has been set once.
            this._box.SelectedIndexChanged += new System.EventHandler(this._box_SelectedIndexChanged);
        }

        private void _box_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.DisposeEvents();
            var act = this.GetPar(this.ccase);
            var it = this._box.SelectedItem as PortItem;
            if (this._box.SelectedItem != null && act != null && act.Count > 0)
            {
                // The handler is detached while the row is written, so a selection change caused
                // by the write does not run this handler again.
                this.UnsetEvent();
                act[0].Row["Cfg_VPort"] = it._id;
                this.SetEvent();
            }

            this.SetEvents();
        }

        /// <summary>
        /// Unset Events
        /// </summary>
        private void UnsetEvent()
        {
            this._box.SelectedIndexChanged -= new System.EventHandler(this._box_SelectedIndexChanged);
        }

        #endregion

        #region Overrides of Wrapper.DbAssignCommon

        public override void SetEnabled(bool value)
        {
            this._box.Enabled = value;
        }

        private void SelectPort(decimal id)
        {
            // The search runs from the last item back, and the first match stops it. If no item
            // has the id, the current selection is left as it is.
            for (int i = this._box.Items.Count - 1; i >= 0; i--)
            {
                PortItem it = (PortItem)this._box.Items[i];
                if (it._id == id)
                {
                    this._box.SelectedItem = it;
                    return;
                }
            }
        }

        public override void SetData(Wrapper.SetDataEvent e)
        {
            var v = base.GetPar(this.ccase);
            this.UnsetEvent();
            if (v == null || v.Count == 0)
            {
                // With no current case, the method falls through and still reattaches the handler
                // at the end.
                this.SetEnabled(false);
            }
            else
            {
                // For a case that is not E1, the box is disabled and left unchanged. The handler
                // is reattached before the early return.
                if (v[0]["Cfg_Type"].ToString() != "E1")
                {
                    this.SetEnabled(false);
                    this.SetEvent();
                    return;
                }

                var cs = base.GetPar(this.cases);
                var ps = base.GetPar(this.ports);
                var all = ps.Table.Select("StackId='RAWDL'");
                foreach (var i in all)
                {
                    // For port Id 7 and current case 3 this gives "Key_RackId=0 AND Cfg_Type='E1'
                    // AND Cfg_VPort=7 AND Key_CaseId<>3". Any match means another case already
                    // holds port 7.
                    var avs = cs.Table.Select(string.Format("Key_RackId=0 AND Cfg_Type='E1' AND Cfg_VPort={0} AND Key_CaseId<>{1}", i["Id"], v[0]["Key_CaseId"]));
                    if (avs.Length == 0)
                    {
                        PortItem ni = null;
                        // An existing item is reused and its name refreshed, so the same port is
                        // never added twice.
                        foreach (PortItem pi in this._box.Items)
                        {
                            if (pi._id.Equals(i["Id"]))
                            {
                                ni = pi;
                                break;
                            }
                        }

                        if (ni == null)
                        {
                            ni = new PortItem()
                            {
                                _name = i["Name"].ToString(),
                                _id = (decimal)i["Id"]
                            };
                            this._box.Items.Add(ni);
                        }
                        else
                        {
                            ni._id = (decimal)i["Id"];
                            ni._name = i["Name"].ToString();
                        }
                    }
                    else
                    {
                        // This walks backwards so that RemoveAt does not shift items that have not
                        // been checked yet. Every item with this id is removed.
                        for (int f = this._box.Items.Count - 1; f >= 0; f--)
                        {
                            PortItem hell = (PortItem)this._box.Items[f];
                            if (hell._id == (decimal)i["Id"])
                            {
                                this._box.Items.RemoveAt(f);
                            }
                        }
                    }
                }

                // This drops any item, other than the "none" entry, whose id no longer exists in the ports table.
                for (int p = this._box.Items.Count - 1; p >= 0; p--)
                {
                    PortItem pi = (PortItem)this._box.Items[p];
                    var ps1 = ps.Table.Select("Id=" + pi._id.ToString());
                    if (ps1.Length == 0 && pi._id != 4294967295m)
                    {
                        this._box.Items.RemoveAt(p);
                    }
                }

                // The case's stored port is selected while the handler is detached, so this
                // selection is not written back to the row.
                this.SelectPort((decimal)v[0]["Cfg_VPort"]);


                this.SetEnabled(true);
            }

            this.SetEvent();
        }


        #endregion
        
        /// <summary>
        /// The ComboBox shows each item through ToString, so the text shown is _name while _id is
        /// the value written to Cfg_VPort.
        /// </summary>
        private class PortItem
        {
            /// <summary>
            /// Get the string
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return this._name;
            }
            public decimal _id;
            public string _name;
        }
    }
}
