/*
 * Shared dialog helpers: a default success message, a delete-current yes/no prompt mapped to an
 * integer, and a confirmation asked only when a view's GetNeededPar result for a parameter is not
 * empty.
 */
using System.Windows.Forms;
using Wrapper;

namespace AdminAPI.CC.Common
{
	public class Utils
    {
        /// <summary>
        /// Показывает стандартное сообщение об успешном сохранении любого определения.
        /// </summary>
        public static void ShowDefaultResult(Form Parent)
        {
            DbMessageBox dlg = new DbMessageBox("COMMON_DEFAULT_DONE", "COMMON_DEFAULT", true);
            // With no parent form, the message opens without an owner.
            if (Parent == null)
                dlg.ShowDialog();
            else
                dlg.ShowDialog(Parent);
        }

        public static int DeleteCurrentDialog()
        {
            DbYesNoForm f = new DbYesNoForm("COMMON_DEFAULT", "COMMON_DELETE_CURRENT");
            f.ShowDialog();

            // Maps the choice to -1 when none was made, 0 for No and 1 for Yes; any other value
            // counts as No.
            switch (f.m_ChosenOption)
            {
                case DbYesNoForm.DbYesNoFormResult.NOTDEFINED:
                    return -1;

                case DbYesNoForm.DbYesNoFormResult.NO:
                    return 0;

                case DbYesNoForm.DbYesNoFormResult.YES:
                    return 1;

                default:
                    return 0;
            }
        }

        /// <returns> true : if deletion may proceed </returns>
        public static bool ConfirmDeleteDialog(DbBasicView view, int par)
        {
            var dv = view.GetNeededPar ( null, par );
            // A null or empty GetNeededPar result needs no confirmation, so deletion proceeds
            // without a prompt.
            if ( dv == null || dv.Count == 0 )
                return true;
            
            DbYesNoForm f = new DbYesNoForm("COMMON_DEFAULT", "COMMON_DEFAULT_CONTINUE_QUESTION");
            f.ShowDialog();

            // Only an explicit Yes allows deletion; any other outcome of the prompt returns false.
            if (f.m_ChosenOption == DbYesNoForm.DbYesNoFormResult.YES)
                return true;

            return false;
        }
	}
}
