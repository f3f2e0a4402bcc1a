/*
 * Shared UI types: a text alignment choice for a grid, a contract for switching display language,
 * and a callback that receives the newly selected DataRow.
 */
using System.Data;

namespace CommonUtils
{
    public enum FastDataGridAlignment { Left, Right, Middle };

    public interface INational
    {
        void ChangeLanguage();
    }

    public delegate void SelectedRowChangedEventHandler(DataRow row);
}
