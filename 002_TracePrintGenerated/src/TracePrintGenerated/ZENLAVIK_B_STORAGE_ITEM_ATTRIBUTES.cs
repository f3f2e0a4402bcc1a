namespace TracePrintGenerated {
    using System;


	///Item attributes.
	///File system item attributes (DOS attributes). Each item (file, directory) has asset of attributes set.
	///Multiple values can be combined using the bitwise "or" operator.
     [Flags()]
      public enum ZENLAVIK_B_STORAGE_ITEM_ATTRIBUTES {
        /// <summary>
        /// These bits are declared out of order. SYMLINK = 16 is the highest, so 18 means SYMLINK
        /// with HIDDEN.
        /// </summary>
        SYSTEM = 4,
        SYMLINK = 16,
        TEMPORARY = 8,
        HIDDEN = 2,
        READONLY = 1,
    }
}
