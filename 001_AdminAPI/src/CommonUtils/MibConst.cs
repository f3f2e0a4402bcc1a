/*
 * Declares enums for MIB object kinds, MIB file states and compiler outcomes; in
 * MibCompilerResult, Ok is 0 and every other value names an error.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace CommonUtils {
public enum MibObjectType	{
CHOICE,
INTEGER,
MODULE_IDENTITY,
MODULE_COMPLIANCE,
NOTIFICATION_GROUP,
NOTIFICATION_TYPE,
OBJECT_GROUP,
OBJECT_IDENTITY,
OBJECT_TYPE,
OBJECT__IDENTIFIER,
OCTET__STRING,
SEQUENCE,
SEQUENCE__OF,
TEXTUAL_CONVENTION,
__
}
public enum MibFileState {NotFound, NotCompiled, Compiled}
public enum MibCompilerResult {
Ok,
SyntaxError,
UnexpectedEndOfFile,
ExpectedComma,
ObjectNotFound
};
}
