namespace TracePrintGenerated {
	/// <summary>
	///  Operation code. Defines operation on file system.
    ///  
    /// The storage manager defines an interface how to access a memory and file sytem
    /// without considering the platform. This is done in this low level access layer.
    /// Storage objects are mounted to an address space on a network (pathlike address).
    /// File and Directory objects can be opened and accesed through this address space.
    /// Requests for an operator provides interface access and some data notifies of the access.
    /// </summary>
    public enum ZENLAVIK_E_STORAGE_OPERATION {

        /// <summary>
        /// One past SYNC = 24. Operation codes run from MOUNT = 0 upward.
        /// </summary>
        MAX = 25,

        SYNC = 24,

        UNZIP = 23,

        REMOVE_NOTIFY = 22,

        ADD_NOTIFY = 21,

		/// <summary>
		///The list operation builds a list of a Storage Item.
		/// </summary>
        LIST = 20,

        /// <summary>
        /// GET_DIR_TREE_USAGE and GET_USAGE are separate codes, 19 and 18.
        /// </summary>
        GET_DIR_TREE_USAGE = 19,

        GET_USAGE = 18,

		/// <summary>
        ///  Get Info operation allows you to obtain information about file or directory. This will return a structure with information like path name, type, size, creation time and other
		/// </summary>
        GET_INFO = 17,

        /// <summary>
        /// SET_INFO = 16 is next to GET_INFO = 17.
        /// </summary>
        SET_INFO = 16,

        RENAME = 15,

        DELETE_FILE = 14,

        DELETE_DIR_TREE = 13,

        DELETE_DIR = 12,

        CREATE_DIR = 11,

        CLOSE_DIR = 10,

        /// <summary>
        /// Directory access uses OPEN_DIR = 8, GET_DIR_ITEM = 9 and CLOSE_DIR = 10.
        /// </summary>
        GET_DIR_ITEM = 9,

        OPEN_DIR = 8,

        /// <summary>
        /// File access uses codes 3 to 7, from OPEN_FILE to CLOSE_FILE.
        /// </summary>
        CLOSE_FILE = 7,

        WRITE_FILE = 6,

		/// <summary>
        ///  Read operation allows reading the content of a file. In general, file content is read in a fixed block size through a series of consecutive read operations, each of which skips the same number of bytes from the beginning of the file as the size of the block before.
		/// </summary>
        READ_FILE = 5,

        /// <summary>
        /// SEEK_FILE = 4 falls between OPEN_FILE and READ_FILE.
        /// </summary>
        SEEK_FILE = 4,

		/// <summary>
        ///  Operation that connects the low-level access with a specific file or directory for access purpose. Open File operation connects low-level abstract access with any file placed in file system. Destination file is determined by path in the storage name space and specific file type (plain file, link etc..) The operation allows specifying access flags. Write operations are allowed only if this flag set (ON_WRITE).
		/// </summary>
        OPEN_FILE = 3,

        FORMAT = 2,

        /// <summary>
        /// UNMOUNT = 1 is next to MOUNT = 0.
        /// </summary>
        UNMOUNT = 1,

		/// <summary>
        ///  Mount operation opens storage object to be access in future. This operation allocates some resources like buffers and etc.. So, we have to close the storage if we don't need it any more. Mount operation cannot be canceled or dropped. It returns only after action performed or timeout was elapsed.
		/// </summary>
        MOUNT = 0,
    }
}
