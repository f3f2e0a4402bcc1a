/*
 * Lists six storage location choices: all users or the current user, each with a per-version
 * variant, plus the executable and working directories.
 */
using System.ComponentModel.Design;
using System.Text;
using System.Windows.Forms;
using System.Security.Permissions;
using Encoding = System.Text.Encoding;

namespace CommonUtils
{
    public enum AppStorageType
    {
        AllUsers,
        AllUsersVersion,
        CurrentUser,
        CurrentUserVersion,
        ExeDir,
        WorkingDir
    }
}
