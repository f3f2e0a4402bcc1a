/*
 * Plain enumerations for MIB compilation: the outcome of a compile, whether a MIB file is missing,
 * uncompiled or compiled, and the kind of an object definition; none of them holds logic.
 */
namespace CommonUtils
{
    public enum MibCompilerResult
    {
        /// <summary>
        /// Ok is zero, so an unassigned MibCompilerResult field reads as Ok.
        /// </summary>
        Ok = 0,
        SyntaxError = 1,
        UnexpectedEndOfFile = 2,
        ExpectedComma = 3,
        ObjectNotFound = 4
    }

    public enum MibFileState
    {
        NotFound = 0,
        NotCompiled = 1,
        Compiled = 2
    }

    public enum MibObjectType
    {
        CHOICE = 0,
        INTEGER = 1,
        MODULE_IDENTITY = 2,
        MODULE_COMPLIANCE = 3,
        NOTIFICATION_GROUP = 4,
        NOTIFICATION_TYPE = 5,
        OBJECT_GROUP = 6,
        OBJECT_IDENTITY = 7,
        OBJECT_TYPE = 8,
        OBJECT__IDENTIFIER = 9,
        OCTET__STRING = 10,
        SEQUENCE = 11,
        SEQUENCE__OF = 12,
        TEXTUAL_CONVENTION = 13,
        __ = 14
    }
}
