/*
 * Links a notification parameter to a CollNmEventProp view. The constructor registers the
 * parameter and keeps its index. SetData first clears the view's parameter selection, then selects
 * the NotifyId string read from the first row of that parameter's data, if such a row exists.
 */
namespace AdminAPI.Coll
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using CommonUtils;
    using Wrapper;

    internal class CollNmAssignParam : DbAssignCommon
    {

        private CollNmEventProp m_EventProp;

        private int NotifyId;

        public CollNmAssignParam(CollNmEventProp View, int NotifyPar) : base(View)
        {
            m_EventProp = View;
            NotifyId = AddPar(NotifyPar, true, new DbAssignColumn("NotifyId", typeof(object)));
        }

        public override void SetData(SetDataEvent e)
        {
            m_EventProp.UnselectParamView();
            if (NotifyId == -1) return;
            DataRow row;
            DataView data_view = GetPar(NotifyId);
            if (data_view == null) return;
            if (data_view.Count <= 0) return;
            row = data_view[0].Row;
            // A deleted or detached first row counts as having no value, so the selection stays
            // cleared.
            if (row.RowState == DataRowState.Deleted ||
                row.RowState == DataRowState.Detached) return;
            m_EventProp.SelectParamView((string) row["NotifyId"]);
        }

    } // end of class CollNmAssignParam

} // end of namespace AdminAPI.Coll
