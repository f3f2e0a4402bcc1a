/*
 * CIFS is 0, NFS is 1 and MAX is 2.
 */
namespace TracePrintGenerated
{
    public enum FS_E_STORAGE_NETWORK_TYPE
    {
        CIFS,
        NFS,
        MAX,
    }
}
