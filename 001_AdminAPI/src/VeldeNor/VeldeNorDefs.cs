/*
 * Holds one shared, static user-rights definition that pairs the CCT_USERS and CCT_GROUPS tables
 * with their Name, GroupId and Id columns.
 */
namespace VeldeNor
{
    public class VeldeNorDefs
    {
        public static AdminAPI.Misc.Security.UserRightsMain.Def userRightsDef = new AdminAPI.Misc.Security.UserRightsMain.Def(
            new Wrapper.DbNeededParDef("CCT_USERS", "", "Name,GroupId", null, "Name"),
            new Wrapper.DbNeededParDef("CCT_GROUPS", "", "Name", null, "Name"),
            "Name", "GroupId", "Name", "GroupId", "Id", "Id", true, true
        );
    }
}
