/*
 * Deletes properties, stations, users, groups, routers and router groups, mostly by calling named
 * database XML functions through DbXmlExecutor. Some rows are deleted directly through a
 * DbAccessor inside Begin/End. Before deleting a group or router group, GroupDeleteDialog lets the
 * user move its members elsewhere. That move runs asynchronously, and its completion callback
 * resumes the deletion. Group deletion keeps the target row, the caller's callback and the
 * subgroup list in fields across those callbacks, so a second DeleteGroup on the same instance
 * before the first finishes overwrites them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Wrapper;
using AdminAPI.CC.Groups;
using System.Windows.Forms;
using AdminAPI.CC.Add;

namespace AdminAPI.CC.Delete
{
    internal class CCDeleteDb
    {
        private DbAccessor m_Accessor;

        public CCDeleteDb(DbAccessor accessor)
        {
            m_Accessor = accessor;
        }

        public CCDeleteDb(DbAccessor accessor, object list)
        {
            m_Accessor = accessor;
        }

        /// <summary>
        /// Does nothing for a null row, or for a PropertiesId that is DBNull or not a decimal. The
        /// delete call has no completion callback.
        /// </summary>
        public void DeleteProperties(DataRow row)
        {
            if (row == null)
                return;

            if (row["PropertiesId"] != DBNull.Value &&
                 row["PropertiesId"] is decimal)
            {
                DbXmlExecutor.Execute("CCDeleteProperties", null,
                    (decimal)row["PropertiesId"]);
            }
        }

        /// <summary>
        /// Selects from the view's underlying table, so rows outside the view's filter are
        /// included. A null formatted key stops here. An empty column name takes every row;
        /// otherwise the filter is column + "=" + formatted key. Each row gets its own
        /// Begin/Delete/End.
        /// </summary>
        public void RemoveAll(DbBasicView basic_view, int par, string column,
            string key)
        {
            DataRow[] rows;

            DataView view = basic_view.GetNeededPar(null, par);
            String match = basic_view.m_Accessor.FormatParam(key);

            if (match == null)
            {
                return;
            }

            if (column == "")
            {
                rows = view.Table.Select();
            }
            else
            {
                rows = view.Table.Select(column + "=" + match);
            }

            foreach (DataRow row in rows)
            {
                basic_view.m_Accessor.Begin(null);
                basic_view.m_Accessor.Delete(row);
                basic_view.m_Accessor.End();
            }
        }

        /// <summary>
        /// Deletes a destination object (e.g. an ACD group) after CCDeleteDests has checked what
        /// still routes to it, together with its records (rec_table rows whose parent_col is its Id).
        /// </summary>
        public static void DeleteDestObjectWithRecords(DbAccessor accessor, DataRow row,
            string dest_type, string rec_table, string parent_col, CCDeleteDests.DeleteDestDone done)
        {
            // Id is read before the asynchronous check. The callback deletes the records and the
            // row together in one Begin/End block, and only when CCDeleteDests reports the delete.
            // done is called either way, with the reported objects.
            decimal id = (decimal)row["Id"];
            new CCDeleteDests(accessor).DeleteDest(dest_type, id, delegate(bool deleted, CCGetDests.DestObject[] objs)
            {
                if (deleted)
                {
                    accessor.Begin(null);
                    DbDataTable recs = accessor.GetTable(rec_table);
                    // When the record table is not loaded, record cleanup is skipped but the row
                    // is still deleted.
                    if (recs != null)
                        foreach (DataRow rec in recs.Select(parent_col + "=" + id))
                            accessor.Delete(rec);
                    accessor.Delete(row);
                    accessor.End();
                }
                if (done != null)
                    done(deleted, objs);
            });
        }

        public void DeleteStation(decimal station_id, DbXmlTaskDone done)
        {
            DbXmlExecutor.Execute(
                "CCDeleteStation", done, station_id);
        }

        public void DeleteUserProfile(decimal user_id, decimal user_profile_id, DbXmlTaskDone done)
        {
            DbXmlExecutor.Execute(
                "CCDeleteUserProfile", done, user_id, user_profile_id);
        }

        public void DeleteUser(decimal user_id, DbXmlTaskDone done)
        {
            DbXmlExecutor.Execute(
                "CCDeleteUser", done, user_id);
        }

        private DbXmlTaskDone m_DeleteGroupDone;
        private DataRow m_DeleteGroupRow;
        /// <summary>
        /// Returns without ever calling done when CCT_GROUPS is not loaded or the dialog is
        /// cancelled. A selected group other than -1 moves the users first, and deletion resumes
        /// from the move's callback. Otherwise deletion continues at once.
        /// </summary>
        public void DeleteGroup(DataRow group_row, DbXmlTaskDone done)
        {
            if (m_Accessor.GetTable("CCT_GROUPS") == null)
                return;

            m_DeleteGroupDone = done;
            m_DeleteGroupRow = group_row;

            GroupDeleteDialog gdd = new GroupDeleteDialog(m_Accessor,
                (decimal)m_DeleteGroupRow["Id"], GroupDeleteDialog.GroupType.Users);

            if (gdd.IsEmpty())
            {
                DeleteGroupContinue(null);
            }
            else
            {
                if (gdd.ShowDialog() == DialogResult.Cancel)
                    return;

                if ((decimal)gdd.GetSelectedGroupId() != -1)
                {
                    MoveUsers((decimal)m_DeleteGroupRow["Id"],
                        (decimal)gdd.GetSelectedGroupId());
                    return;
                }

                DeleteGroupContinue(null);
            }
        }

        /// <summary>
        /// Re-reads CCT_GROUPS, which matters after a move. If the table has no rows at all, it
        /// reports completion through done(null) without deleting anything.
        /// </summary>
        protected void DeleteGroupContinue(DbXmlTask task)
        {
            DbDataTable table = m_Accessor.GetTable("CCT_GROUPS");
            if (table == null)
                return;

            DataRow[] rows = table.Select();

            if (rows.Length == 0)
            {
                if (m_DeleteGroupDone != null)
                    m_DeleteGroupDone(null);

                return;
            }

            /* find the groups to be removed */
            m_DeleteGroupRows.Clear();
            // Each pass collects the rows whose GroupId equals the Id of a row found in the
            // previous pass, stopping when a pass finds none. Deleting group 1, with group 2
            // (GroupId 1) and group 3 (GroupId 2), gives passes [2], [3], [] and leaves
            // m_DeleteGroupRows = [2, 3].
            List<DataRow> datas = new List<DataRow>();
            List<DataRow> target = new List<DataRow>();
            datas.Add(m_DeleteGroupRow);
            while (true)
            {
                foreach (DataRow x in datas)
                {
                    foreach (DataRow y in rows)
                    {
                        if ((decimal)x["Id"] == (decimal)y["GroupId"])
                        {
                            target.Add(y);
                        }
                    }
                }

                datas.Clear();
                foreach (DataRow x in target)
                {
                    datas.Add(x);
                    m_DeleteGroupRows.Add(x);
                }

                if (target.Count == 0)
                    break;

                target.Clear();
            }

            // With no subgroups, the group itself is deleted and the caller's callback is handed
            // to that call.
            if (m_DeleteGroupRows.Count == 0)
            {
                DbXmlExecutor.Execute(
                    "CCDeleteGroup", m_DeleteGroupDone, (decimal)m_DeleteGroupRow["Id"]);
                return;
            }

            m_DeleteGroupCnt = 0;
            delete_groups(null);
        }

        /// <summary>
        /// The move's completion resumes DeleteGroupContinue, which depends on m_DeleteGroupRow
        /// having been set by DeleteGroup.
        /// </summary>
        public void MoveUsers(decimal fromGrp, decimal toGrp)
        {
            DbXmlExecutor.Execute(
                "CCMoveUsers",
                new DbXmlTaskDone(DeleteGroupContinue),
                fromGrp,
                toGrp);
        }

        private int m_DeleteGroupCnt;
        private List<DataRow> m_DeleteGroupRows = new List<DataRow>();
        /// <summary>
        /// Each subgroup's CCDeleteGroup completion re-enters this method with the counter
        /// advanced. After the last subgroup, the selected group is deleted with the caller's
        /// callback. For [2, 3] the order is 2, 3, then 1.
        /// </summary>
        private void delete_groups(DbXmlTask task)
        {
            if (m_DeleteGroupCnt == m_DeleteGroupRows.Count)
            {
                DbXmlExecutor.Execute(
                    "CCDeleteGroup", m_DeleteGroupDone, (decimal)m_DeleteGroupRow["Id"]);
                return;
            }

            DbXmlExecutor.Execute(
                "CCDeleteGroup",
                new DbXmlTaskDone(delete_groups),
                (decimal)m_DeleteGroupRows[m_DeleteGroupCnt++]["Id"]);
        }

        public void RemoveAllRouters()
        {
            DbXmlExecutor.Execute("CCRemoveAllRouters", null);
        }

        /// <summary>
        /// is_complex picks the complex or plain router function. A null row does nothing, and done
        /// is not called.
        /// </summary>
        public void DeleteRouter(DataRow row, bool is_complex, DbXmlTaskDone done)
        {
            if (row == null)
            {
                return;
            }

            if (is_complex)
            {
                DbXmlExecutor.Execute(
                    "DeleteCCComplexRouter", done, (decimal)row["Id"]);
            }
            else
            {
                DbXmlExecutor.Execute(
                    "DeleteCCRouter", done, (decimal)row["Id"]);
            }
        }

        private decimal m_RouterGrpId = -1;
        /// <summary>
        /// The id is kept in a field for the continuation. No completion is reported back to the
        /// caller.
        /// </summary>
        public void DeleteRouterGroup(DataRow row, bool is_complex)
        {
            m_RouterGrpId = (decimal)row["Id"];

            GroupDeleteDialog gdd = new GroupDeleteDialog(m_Accessor,
                (decimal)row["Id"], is_complex ?
                    GroupDeleteDialog.GroupType.ComplexRouters :
                    GroupDeleteDialog.GroupType.Routers);

            if (gdd.IsEmpty())
            {
                DeleteRouterGroupContinue(null, is_complex);
            }
            else
            {
                if (gdd.ShowDialog() == DialogResult.Cancel)
                    return;

                if ((decimal)gdd.GetSelectedGroupId() != -1)
                {
                    MoveRouters((decimal)row["Id"],
                        (decimal)gdd.GetSelectedGroupId(), is_complex);
                    return;
                }

                DeleteRouterGroupContinue(null, is_complex);
            }
        }

        /// <summary>
        /// Deletes only while a positive id is pending, then resets the id to -1, so a repeated
        /// continuation sends no second delete.
        /// </summary>
        protected void DeleteRouterGroupContinue(DbXmlTask task, bool is_complex)
        {
            if (m_RouterGrpId > 0)
            {
                if (is_complex)
                {
                    DbXmlExecutor.Execute(
                        "DeleteCCComplexRouterGroup", null, m_RouterGrpId);
                }
                else
                {
                    DbXmlExecutor.Execute(
                        "DeleteCCRouterGroup", null, m_RouterGrpId);
                }
            }

            m_RouterGrpId = -1;
        }

        /// <summary>
        /// Fits the one-argument DbXmlTaskDone signature by fixing is_complex to true; the Normal
        /// variant below fixes it to false.
        /// </summary>
        protected void DeleteRouterGroupContinueComplex(
            DbXmlTask task)
        {
            DeleteRouterGroupContinue(task, true);
        }

        protected void DeleteRouterGroupContinueNormal(
            DbXmlTask task)
        {
            DeleteRouterGroupContinue(task, false);
        }

        /// <summary>
        /// is_complex picks both the move function and the matching continuation, so the router
        /// group is deleted only after the move completes.
        /// </summary>
        public void MoveRouters(decimal fromGrp, decimal toGrp, bool is_complex)
        {
            if (is_complex)
            {
                DbXmlExecutor.Execute(
                    "CCMoveComplexRouters",
                    new DbXmlTaskDone(DeleteRouterGroupContinueComplex),
                    fromGrp,
                    toGrp);
            }
            else
            {
                DbXmlExecutor.Execute(
                    "CCMoveRouters",
                    new DbXmlTaskDone(DeleteRouterGroupContinueNormal),
                    fromGrp,
                    toGrp);
            }
        }
    }
}
