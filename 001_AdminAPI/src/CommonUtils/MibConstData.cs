/*
 * Initial capacities for MIB lists, dictionaries and compiler buffers; they presize collections
 * but impose no limit.
 */
namespace CommonUtils
{
	class MibConstData
	{
		public const int FileInitCount = 10;
		public const int ModulesInitCount = 10;
		public const int ObjectsInitCount = 100;
		public const int CompilerStringBuilderInitCount = 1000;
		public const int CompilerIdentifierValueArrayInitCount = 100;
	}
}
