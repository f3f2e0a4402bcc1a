/*
 * Builds a fixed lookup table that maps each KerDefinesMessGroups value to a small descriptor
 * pairing that group with a KerDefinesGeneratedTypes value. The struct holds only these two enum
 * fields. Its static constructor runs once, before Desc is first reached. It creates one
 * descriptor per listed group and stores a boxed copy in Desc at the index equal to the group's
 * integer value. Readers index Desc by (int)group and unbox the slot back to
 * MessGroupGeneratedDescriptor to reach IdEnum. Desc is the only shared state, and the table is
 * complete only once the static constructor has returned.
 */
using System;
using System.Windows.Forms;



namespace TracePrintGenerated
{
    //==============================================================
    public struct MessGroupGeneratedDescriptor
    {
        /// <summary>
        /// The group this descriptor describes, which also acts as the key. The static constructor
        /// stores each descriptor at Desc[(int)Group], so for every slot it fills, the slot index
        /// equals the integer value of that entry's Group.
        /// </summary>
        public KerDefinesMessGroups Group;

        /**
        * Enum группы ошибок в KerDefinesGeneratedTypes.
        */
        public KerDefinesGeneratedTypes IdEnum;

        /// <summary>
        /// Stores both arguments exactly as given, with no lookup or validation of its own. Which
        /// IdEnum goes with which group is therefore decided entirely by the caller, which here is
        /// the static constructor below.
        /// </summary>
        public MessGroupGeneratedDescriptor(KerDefinesMessGroups a_Group, KerDefinesGeneratedTypes a_IdEnum)
        {
            // Both fields are assigned, so a descriptor built through this constructor carries a
            // real pair. A descriptor obtained through default(MessGroupGeneratedDescriptor), or
            // by unboxing nothing, never passes through here. A default one has both fields at
            // their enum's zero value instead.
            Group = a_Group;
            IdEnum = a_IdEnum;
        }
        // длину выставлять с запасом на то, что типов может добавиться
        public static ValueType[] Desc;
        /// <summary>
        /// Runs once per application domain, before the first access to Desc or any other static
        /// member of the struct. The runtime lets only one thread run it while others wait, so no
        /// reader on another thread sees a half-filled table. If any statement here throws, such as
        /// a store past the end of the array, the runtime wraps the error in
        /// TypeInitializationException. Every later use of the type then throws again, leaving the
        /// whole table unusable for that process.
        /// </summary>
        static MessGroupGeneratedDescriptor()
        {
            // Valid indices run from 0 to 133, and every group value stored below must fall in
            // that range, or the store throws IndexOutOfRangeException during type initialization.
            // The list below places 134 groups, the same count as the array length. A group whose
            // integer value is 134 or more therefore needs this size raised first. Any slot that
            // no entry reaches keeps its initial null.
            Desc = new ValueType[134];
            
           // Each entry follows the same two steps: build the descriptor in a local, then store it
           // at the group's integer index. For example, a group whose value were 7 would land in
           // Desc[7] wherever its line sits in this list. The order of these entries therefore
           // does not decide where they sit in the table.
           MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SYSTEM =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SYSTEM, KerDefinesGeneratedTypes.KER_MESS_ENUM_SYSTEM));
// Assigning a struct to a ValueType element boxes a copy. The array keeps its own independent
// value, and the local is no longer needed once this store completes.
Desc[(int)KerDefinesMessGroups.SYSTEM] = desc_KerDefinesMessGroups_SYSTEM;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGB_TXT =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGB_TXT, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGB_TXT));
// The IdEnum kept for a group is whatever its entry passes as the second argument. Every entry
// here pairs a group with the KerDefinesGeneratedTypes member that has the KER_MESS_ENUM_ prefix
// followed by the group's own name. A group added later keeps the table consistent by following
// the same rule.
Desc[(int)KerDefinesMessGroups.MSGB_TXT] = desc_KerDefinesMessGroups_MSGB_TXT;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGB_CHAN =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGB_CHAN, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGB_CHAN));
Desc[(int)KerDefinesMessGroups.MSGB_CHAN] = desc_KerDefinesMessGroups_MSGB_CHAN;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_PRIVATE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.PRIVATE, KerDefinesGeneratedTypes.KER_MESS_ENUM_PRIVATE));
Desc[(int)KerDefinesMessGroups.PRIVATE] = desc_KerDefinesMessGroups_PRIVATE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGB_MNG =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGB_MNG, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGB_MNG));
// Each store overwrites its slot without looking at what is already there. If two
// KerDefinesMessGroups members shared one integer value, both entries would write the same slot
// and the one listed later would win, leaving the earlier group's IdEnum unreachable.
Desc[(int)KerDefinesMessGroups.MSGB_MNG] = desc_KerDefinesMessGroups_MSGB_MNG;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SYSTEM_DB_TIME =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SYSTEM_DB_TIME, KerDefinesGeneratedTypes.KER_MESS_ENUM_SYSTEM_DB_TIME));
Desc[(int)KerDefinesMessGroups.SYSTEM_DB_TIME] = desc_KerDefinesMessGroups_SYSTEM_DB_TIME;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SYSTEM_DB_TRACE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SYSTEM_DB_TRACE, KerDefinesGeneratedTypes.KER_MESS_ENUM_SYSTEM_DB_TRACE));
// Reading an entry means unboxing. For example,
// (MessGroupGeneratedDescriptor)Desc[(int)KerDefinesMessGroups.SYSTEM_DB_TRACE] returns a copy, so
// setting a field on that copy leaves the table unchanged. Changing an entry at run time takes a
// new descriptor written back into the slot, which boxes it again.
Desc[(int)KerDefinesMessGroups.SYSTEM_DB_TRACE] = desc_KerDefinesMessGroups_SYSTEM_DB_TRACE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SYSTEM_DB_SCHED_RESET =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SYSTEM_DB_SCHED_RESET, KerDefinesGeneratedTypes.KER_MESS_ENUM_SYSTEM_DB_SCHED_RESET));
Desc[(int)KerDefinesMessGroups.SYSTEM_DB_SCHED_RESET] = desc_KerDefinesMessGroups_SYSTEM_DB_SCHED_RESET;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGBRC =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGBRC, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGBRC));
Desc[(int)KerDefinesMessGroups.MSGBRC] = desc_KerDefinesMessGroups_MSGBRC;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGBRC_TRACE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGBRC_TRACE, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGBRC_TRACE));
// The local variable names only mirror the group names and play no part in the lookup. Only the
// index expression in the following store decides where an entry goes, so renaming a local changes
// nothing in the table.
Desc[(int)KerDefinesMessGroups.MSGBRC_TRACE] = desc_KerDefinesMessGroups_MSGBRC_TRACE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGB_LINDRV =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGB_LINDRV, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGB_LINDRV));
Desc[(int)KerDefinesMessGroups.MSGB_LINDRV] = desc_KerDefinesMessGroups_MSGB_LINDRV;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ZENLAVIK_RM =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ZENLAVIK_RM, KerDefinesGeneratedTypes.KER_MESS_ENUM_ZENLAVIK_RM));
Desc[(int)KerDefinesMessGroups.ZENLAVIK_RM] = desc_KerDefinesMessGroups_ZENLAVIK_RM;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ZENLAVIK_PVD =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ZENLAVIK_PVD, KerDefinesGeneratedTypes.KER_MESS_ENUM_ZENLAVIK_PVD));
// Each entry creates one boxed descriptor, so the table holds one heap object per listed group.
// These objects are made once, during type initialization, and reading them afterwards allocates
// nothing beyond the copy produced by unboxing.
Desc[(int)KerDefinesMessGroups.ZENLAVIK_PVD] = desc_KerDefinesMessGroups_ZENLAVIK_PVD;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ZENLAVIK_USR_CTRL =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ZENLAVIK_USR_CTRL, KerDefinesGeneratedTypes.KER_MESS_ENUM_ZENLAVIK_USR_CTRL));
Desc[(int)KerDefinesMessGroups.ZENLAVIK_USR_CTRL] = desc_KerDefinesMessGroups_ZENLAVIK_USR_CTRL;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ZENLAVIK_USR_XFER =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ZENLAVIK_USR_XFER, KerDefinesGeneratedTypes.KER_MESS_ENUM_ZENLAVIK_USR_XFER));
Desc[(int)KerDefinesMessGroups.ZENLAVIK_USR_XFER] = desc_KerDefinesMessGroups_ZENLAVIK_USR_XFER;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ZENLAVIK_TAPI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ZENLAVIK_TAPI, KerDefinesGeneratedTypes.KER_MESS_ENUM_ZENLAVIK_TAPI));
Desc[(int)KerDefinesMessGroups.ZENLAVIK_TAPI] = desc_KerDefinesMessGroups_ZENLAVIK_TAPI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ZENLAVIK_SND =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ZENLAVIK_SND, KerDefinesGeneratedTypes.KER_MESS_ENUM_ZENLAVIK_SND));
Desc[(int)KerDefinesMessGroups.ZENLAVIK_SND] = desc_KerDefinesMessGroups_ZENLAVIK_SND;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NNMSGB =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NNMSGB, KerDefinesGeneratedTypes.KER_MESS_ENUM_NNMSGB));
Desc[(int)KerDefinesMessGroups.NNMSGB] = desc_KerDefinesMessGroups_NNMSGB;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_X75SLP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.X75SLP, KerDefinesGeneratedTypes.KER_MESS_ENUM_X75SLP));
// Entries are independent of one another. Removing one leaves its slot null and touches no other
// slot, but any reader that indexes the removed group then gets null instead of a descriptor.
Desc[(int)KerDefinesMessGroups.X75SLP] = desc_KerDefinesMessGroups_X75SLP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_WIN32TAPI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.WIN32TAPI, KerDefinesGeneratedTypes.KER_MESS_ENUM_WIN32TAPI));
Desc[(int)KerDefinesMessGroups.WIN32TAPI] = desc_KerDefinesMessGroups_WIN32TAPI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NET_LIN =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NET_LIN, KerDefinesGeneratedTypes.KER_MESS_ENUM_NET_LIN));
Desc[(int)KerDefinesMessGroups.NET_LIN] = desc_KerDefinesMessGroups_NET_LIN;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_COLL =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.COLL, KerDefinesGeneratedTypes.KER_MESS_ENUM_COLL));
Desc[(int)KerDefinesMessGroups.COLL] = desc_KerDefinesMessGroups_COLL;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_COLL_NM =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.COLL_NM, KerDefinesGeneratedTypes.KER_MESS_ENUM_COLL_NM));
Desc[(int)KerDefinesMessGroups.COLL_NM] = desc_KerDefinesMessGroups_COLL_NM;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_COLL_PBX =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.COLL_PBX, KerDefinesGeneratedTypes.KER_MESS_ENUM_COLL_PBX));
Desc[(int)KerDefinesMessGroups.COLL_PBX] = desc_KerDefinesMessGroups_COLL_PBX;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CTI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CTI, KerDefinesGeneratedTypes.KER_MESS_ENUM_CTI));
Desc[(int)KerDefinesMessGroups.CTI] = desc_KerDefinesMessGroups_CTI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_FS =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.FS, KerDefinesGeneratedTypes.KER_MESS_ENUM_FS));
Desc[(int)KerDefinesMessGroups.FS] = desc_KerDefinesMessGroups_FS;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_FS_STORAGE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.FS_STORAGE, KerDefinesGeneratedTypes.KER_MESS_ENUM_FS_STORAGE));
// The element type ValueType accepts any boxed struct, so the compiler would not stop a different
// struct from being stored in a slot. Readers that cast a slot to MessGroupGeneratedDescriptor
// depend on every store using that exact type, which each entry in this list does. A slot holding
// any other struct would make that cast throw InvalidCastException.
Desc[(int)KerDefinesMessGroups.FS_STORAGE] = desc_KerDefinesMessGroups_FS_STORAGE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_PS_DL_PORT =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.PS_DL_PORT, KerDefinesGeneratedTypes.KER_MESS_ENUM_PS_DL_PORT));
Desc[(int)KerDefinesMessGroups.PS_DL_PORT] = desc_KerDefinesMessGroups_PS_DL_PORT;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CON =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CON, KerDefinesGeneratedTypes.KER_MESS_ENUM_CON));
Desc[(int)KerDefinesMessGroups.CON] = desc_KerDefinesMessGroups_CON;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NET =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NET, KerDefinesGeneratedTypes.KER_MESS_ENUM_NET));
Desc[(int)KerDefinesMessGroups.NET] = desc_KerDefinesMessGroups_NET;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DNS =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DNS, KerDefinesGeneratedTypes.KER_MESS_ENUM_DNS));
Desc[(int)KerDefinesMessGroups.DNS] = desc_KerDefinesMessGroups_DNS;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DNS_PRIVATE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DNS_PRIVATE, KerDefinesGeneratedTypes.KER_MESS_ENUM_DNS_PRIVATE));
Desc[(int)KerDefinesMessGroups.DNS_PRIVATE] = desc_KerDefinesMessGroups_DNS_PRIVATE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NTP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NTP, KerDefinesGeneratedTypes.KER_MESS_ENUM_NTP));
Desc[(int)KerDefinesMessGroups.NTP] = desc_KerDefinesMessGroups_NTP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NTP_CLIENT =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NTP_CLIENT, KerDefinesGeneratedTypes.KER_MESS_ENUM_NTP_CLIENT));
Desc[(int)KerDefinesMessGroups.NTP_CLIENT] = desc_KerDefinesMessGroups_NTP_CLIENT;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NTP_PRIVATE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NTP_PRIVATE, KerDefinesGeneratedTypes.KER_MESS_ENUM_NTP_PRIVATE));
// Unboxing a null slot to MessGroupGeneratedDescriptor throws NullReferenceException. A reader
// that may meet a group not listed here can guard with a pattern such as Desc[i] is
// MessGroupGeneratedDescriptor d before using the value.
Desc[(int)KerDefinesMessGroups.NTP_PRIVATE] = desc_KerDefinesMessGroups_NTP_PRIVATE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NTPD =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NTPD, KerDefinesGeneratedTypes.KER_MESS_ENUM_NTPD));
Desc[(int)KerDefinesMessGroups.NTPD] = desc_KerDefinesMessGroups_NTPD;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SNMP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SNMP, KerDefinesGeneratedTypes.KER_MESS_ENUM_SNMP));
Desc[(int)KerDefinesMessGroups.SNMP] = desc_KerDefinesMessGroups_SNMP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_TFTP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.TFTP, KerDefinesGeneratedTypes.KER_MESS_ENUM_TFTP));
Desc[(int)KerDefinesMessGroups.TFTP] = desc_KerDefinesMessGroups_TFTP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_TFTPC_PRIVATE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.TFTPC_PRIVATE, KerDefinesGeneratedTypes.KER_MESS_ENUM_TFTPC_PRIVATE));
Desc[(int)KerDefinesMessGroups.TFTPC_PRIVATE] = desc_KerDefinesMessGroups_TFTPC_PRIVATE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_TFTPC =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.TFTPC, KerDefinesGeneratedTypes.KER_MESS_ENUM_TFTPC));
Desc[(int)KerDefinesMessGroups.TFTPC] = desc_KerDefinesMessGroups_TFTPC;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_TFTP_PRIVATE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.TFTP_PRIVATE, KerDefinesGeneratedTypes.KER_MESS_ENUM_TFTP_PRIVATE));
Desc[(int)KerDefinesMessGroups.TFTP_PRIVATE] = desc_KerDefinesMessGroups_TFTP_PRIVATE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DHCPD =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DHCPD, KerDefinesGeneratedTypes.KER_MESS_ENUM_DHCPD));
Desc[(int)KerDefinesMessGroups.DHCPD] = desc_KerDefinesMessGroups_DHCPD;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_LDAP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.LDAP, KerDefinesGeneratedTypes.KER_MESS_ENUM_LDAP));
// Converting a group to int for the index uses its underlying numeric value directly. A group with
// a negative value would throw IndexOutOfRangeException here just as one past the end of the array
// would, and both failures surface as TypeInitializationException.
Desc[(int)KerDefinesMessGroups.LDAP] = desc_KerDefinesMessGroups_LDAP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ONVIF =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ONVIF, KerDefinesGeneratedTypes.KER_MESS_ENUM_ONVIF));
Desc[(int)KerDefinesMessGroups.ONVIF] = desc_KerDefinesMessGroups_ONVIF;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_I2C =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.I2C, KerDefinesGeneratedTypes.KER_MESS_ENUM_I2C));
Desc[(int)KerDefinesMessGroups.I2C] = desc_KerDefinesMessGroups_I2C;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_FLASH =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.FLASH, KerDefinesGeneratedTypes.KER_MESS_ENUM_FLASH));
Desc[(int)KerDefinesMessGroups.FLASH] = desc_KerDefinesMessGroups_FLASH;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SURF =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SURF, KerDefinesGeneratedTypes.KER_MESS_ENUM_SURF));
Desc[(int)KerDefinesMessGroups.SURF] = desc_KerDefinesMessGroups_SURF;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SURFI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SURFI, KerDefinesGeneratedTypes.KER_MESS_ENUM_SURFI));
Desc[(int)KerDefinesMessGroups.SURFI] = desc_KerDefinesMessGroups_SURFI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_UARTIE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.UARTIE, KerDefinesGeneratedTypes.KER_MESS_ENUM_UARTIE));
Desc[(int)KerDefinesMessGroups.UARTIE] = desc_KerDefinesMessGroups_UARTIE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_GSMUMTS_PS =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.GSMUMTS_PS, KerDefinesGeneratedTypes.KER_MESS_ENUM_GSMUMTS_PS));
Desc[(int)KerDefinesMessGroups.GSMUMTS_PS] = desc_KerDefinesMessGroups_GSMUMTS_PS;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_GSMUMTS_HW =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.GSMUMTS_HW, KerDefinesGeneratedTypes.KER_MESS_ENUM_GSMUMTS_HW));
Desc[(int)KerDefinesMessGroups.GSMUMTS_HW] = desc_KerDefinesMessGroups_GSMUMTS_HW;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DB =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DB, KerDefinesGeneratedTypes.KER_MESS_ENUM_DB));
Desc[(int)KerDefinesMessGroups.DB] = desc_KerDefinesMessGroups_DB;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DB_STORAGE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DB_STORAGE, KerDefinesGeneratedTypes.KER_MESS_ENUM_DB_STORAGE));
// The lookup is a plain array index, so finding any group's descriptor costs the same however many
// entries come before it in this list. No search or dictionary is involved.
Desc[(int)KerDefinesMessGroups.DB_STORAGE] = desc_KerDefinesMessGroups_DB_STORAGE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DB_SCHED =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DB_SCHED, KerDefinesGeneratedTypes.KER_MESS_ENUM_DB_SCHED));
Desc[(int)KerDefinesMessGroups.DB_SCHED] = desc_KerDefinesMessGroups_DB_SCHED;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_WRAPPER_VER_PIPE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.WRAPPER_VER_PIPE, KerDefinesGeneratedTypes.KER_MESS_ENUM_WRAPPER_VER_PIPE));
Desc[(int)KerDefinesMessGroups.WRAPPER_VER_PIPE] = desc_KerDefinesMessGroups_WRAPPER_VER_PIPE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SEC =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SEC, KerDefinesGeneratedTypes.KER_MESS_ENUM_SEC));
Desc[(int)KerDefinesMessGroups.SEC] = desc_KerDefinesMessGroups_SEC;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_APIPSCOMMON =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.APIPSCOMMON, KerDefinesGeneratedTypes.KER_MESS_ENUM_APIPSCOMMON));
Desc[(int)KerDefinesMessGroups.APIPSCOMMON] = desc_KerDefinesMessGroups_APIPSCOMMON;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_PS_PORT =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.PS_PORT, KerDefinesGeneratedTypes.KER_MESS_ENUM_PS_PORT));
Desc[(int)KerDefinesMessGroups.PS_PORT] = desc_KerDefinesMessGroups_PS_PORT;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SP, KerDefinesGeneratedTypes.KER_MESS_ENUM_SP));
Desc[(int)KerDefinesMessGroups.SP] = desc_KerDefinesMessGroups_SP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SP_DB =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SP_DB, KerDefinesGeneratedTypes.KER_MESS_ENUM_SP_DB));
Desc[(int)KerDefinesMessGroups.SP_DB] = desc_KerDefinesMessGroups_SP_DB;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CORNET =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CORNET, KerDefinesGeneratedTypes.KER_MESS_ENUM_CORNET));
Desc[(int)KerDefinesMessGroups.CORNET] = desc_KerDefinesMessGroups_CORNET;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_GSM =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.GSM, KerDefinesGeneratedTypes.KER_MESS_ENUM_GSM));
Desc[(int)KerDefinesMessGroups.GSM] = desc_KerDefinesMessGroups_GSM;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_AVL =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.AVL, KerDefinesGeneratedTypes.KER_MESS_ENUM_AVL));
Desc[(int)KerDefinesMessGroups.AVL] = desc_KerDefinesMessGroups_AVL;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ASL =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ASL, KerDefinesGeneratedTypes.KER_MESS_ENUM_ASL));
Desc[(int)KerDefinesMessGroups.ASL] = desc_KerDefinesMessGroups_ASL;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_BIO =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.BIO, KerDefinesGeneratedTypes.KER_MESS_ENUM_BIO));
Desc[(int)KerDefinesMessGroups.BIO] = desc_KerDefinesMessGroups_BIO;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SIP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SIP, KerDefinesGeneratedTypes.KER_MESS_ENUM_SIP));
Desc[(int)KerDefinesMessGroups.SIP] = desc_KerDefinesMessGroups_SIP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SIP_PRIVATE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SIP_PRIVATE, KerDefinesGeneratedTypes.KER_MESS_ENUM_SIP_PRIVATE));
Desc[(int)KerDefinesMessGroups.SIP_PRIVATE] = desc_KerDefinesMessGroups_SIP_PRIVATE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SIP_PROV =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SIP_PROV, KerDefinesGeneratedTypes.KER_MESS_ENUM_SIP_PROV));
Desc[(int)KerDefinesMessGroups.SIP_PROV] = desc_KerDefinesMessGroups_SIP_PROV;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SMTPC =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SMTPC, KerDefinesGeneratedTypes.KER_MESS_ENUM_SMTPC));
Desc[(int)KerDefinesMessGroups.SMTPC] = desc_KerDefinesMessGroups_SMTPC;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SMTPD =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SMTPD, KerDefinesGeneratedTypes.KER_MESS_ENUM_SMTPD));
Desc[(int)KerDefinesMessGroups.SMTPD] = desc_KerDefinesMessGroups_SMTPD;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SMTPD_PRIVATE =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SMTPD_PRIVATE, KerDefinesGeneratedTypes.KER_MESS_ENUM_SMTPD_PRIVATE));
Desc[(int)KerDefinesMessGroups.SMTPD_PRIVATE] = desc_KerDefinesMessGroups_SMTPD_PRIVATE;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SMPP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SMPP, KerDefinesGeneratedTypes.KER_MESS_ENUM_SMPP));
Desc[(int)KerDefinesMessGroups.SMPP] = desc_KerDefinesMessGroups_SMPP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DSS1IE_PORT_MNG =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DSS1IE_PORT_MNG, KerDefinesGeneratedTypes.KER_MESS_ENUM_DSS1IE_PORT_MNG));
// Groups with related names, such as the consecutive DSS1IE entries here, are still separate keys.
// Each occupies its own slot, and nothing in the table links or orders them beyond their integer
// values.
Desc[(int)KerDefinesMessGroups.DSS1IE_PORT_MNG] = desc_KerDefinesMessGroups_DSS1IE_PORT_MNG;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DSS1IE_MNG =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DSS1IE_MNG, KerDefinesGeneratedTypes.KER_MESS_ENUM_DSS1IE_MNG));
Desc[(int)KerDefinesMessGroups.DSS1IE_MNG] = desc_KerDefinesMessGroups_DSS1IE_MNG;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DSS1IE_L1 =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DSS1IE_L1, KerDefinesGeneratedTypes.KER_MESS_ENUM_DSS1IE_L1));
Desc[(int)KerDefinesMessGroups.DSS1IE_L1] = desc_KerDefinesMessGroups_DSS1IE_L1;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DSS1IE_L2 =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DSS1IE_L2, KerDefinesGeneratedTypes.KER_MESS_ENUM_DSS1IE_L2));
Desc[(int)KerDefinesMessGroups.DSS1IE_L2] = desc_KerDefinesMessGroups_DSS1IE_L2;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DSS1IE_L3 =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DSS1IE_L3, KerDefinesGeneratedTypes.KER_MESS_ENUM_DSS1IE_L3));
Desc[(int)KerDefinesMessGroups.DSS1IE_L3] = desc_KerDefinesMessGroups_DSS1IE_L3;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DSS1IE_L3_TIMER =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DSS1IE_L3_TIMER, KerDefinesGeneratedTypes.KER_MESS_ENUM_DSS1IE_L3_TIMER));
Desc[(int)KerDefinesMessGroups.DSS1IE_L3_TIMER] = desc_KerDefinesMessGroups_DSS1IE_L3_TIMER;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_RAWDL =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.RAWDL, KerDefinesGeneratedTypes.KER_MESS_ENUM_RAWDL));
Desc[(int)KerDefinesMessGroups.RAWDL] = desc_KerDefinesMessGroups_RAWDL;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_AUX =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.AUX, KerDefinesGeneratedTypes.KER_MESS_ENUM_AUX));
Desc[(int)KerDefinesMessGroups.AUX] = desc_KerDefinesMessGroups_AUX;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_LANG =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.LANG, KerDefinesGeneratedTypes.KER_MESS_ENUM_LANG));
Desc[(int)KerDefinesMessGroups.LANG] = desc_KerDefinesMessGroups_LANG;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SW =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SW, KerDefinesGeneratedTypes.KER_MESS_ENUM_SW));
Desc[(int)KerDefinesMessGroups.SW] = desc_KerDefinesMessGroups_SW;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SW_CONTROL =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SW_CONTROL, KerDefinesGeneratedTypes.KER_MESS_ENUM_SW_CONTROL));
Desc[(int)KerDefinesMessGroups.SW_CONTROL] = desc_KerDefinesMessGroups_SW_CONTROL;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SW_PROVIDER =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SW_PROVIDER, KerDefinesGeneratedTypes.KER_MESS_ENUM_SW_PROVIDER));
Desc[(int)KerDefinesMessGroups.SW_PROVIDER] = desc_KerDefinesMessGroups_SW_PROVIDER;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SW_INTERNAL =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SW_INTERNAL, KerDefinesGeneratedTypes.KER_MESS_ENUM_SW_INTERNAL));
Desc[(int)KerDefinesMessGroups.SW_INTERNAL] = desc_KerDefinesMessGroups_SW_INTERNAL;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CP, KerDefinesGeneratedTypes.KER_MESS_ENUM_CP));
Desc[(int)KerDefinesMessGroups.CP] = desc_KerDefinesMessGroups_CP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CP_CTI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CP_CTI, KerDefinesGeneratedTypes.KER_MESS_ENUM_CP_CTI));
Desc[(int)KerDefinesMessGroups.CP_CTI] = desc_KerDefinesMessGroups_CP_CTI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CPI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CPI, KerDefinesGeneratedTypes.KER_MESS_ENUM_CPI));
Desc[(int)KerDefinesMessGroups.CPI] = desc_KerDefinesMessGroups_CPI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CC =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CC, KerDefinesGeneratedTypes.KER_MESS_ENUM_CC));
Desc[(int)KerDefinesMessGroups.CC] = desc_KerDefinesMessGroups_CC;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CCR =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CCR, KerDefinesGeneratedTypes.KER_MESS_ENUM_CCR));
Desc[(int)KerDefinesMessGroups.CCR] = desc_KerDefinesMessGroups_CCR;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CCD =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CCD, KerDefinesGeneratedTypes.KER_MESS_ENUM_CCD));
Desc[(int)KerDefinesMessGroups.CCD] = desc_KerDefinesMessGroups_CCD;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CCI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CCI, KerDefinesGeneratedTypes.KER_MESS_ENUM_CCI));
Desc[(int)KerDefinesMessGroups.CCI] = desc_KerDefinesMessGroups_CCI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MS =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MS, KerDefinesGeneratedTypes.KER_MESS_ENUM_MS));
Desc[(int)KerDefinesMessGroups.MS] = desc_KerDefinesMessGroups_MS;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSD =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSD, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSD));
Desc[(int)KerDefinesMessGroups.MSD] = desc_KerDefinesMessGroups_MSD;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_AOC =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.AOC, KerDefinesGeneratedTypes.KER_MESS_ENUM_AOC));
Desc[(int)KerDefinesMessGroups.AOC] = desc_KerDefinesMessGroups_AOC;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SS =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SS, KerDefinesGeneratedTypes.KER_MESS_ENUM_SS));
// A group left out of this list is not reported when the program is built or when the constructor
// runs. The gap shows only later, when a reader finds null in that group's slot.
Desc[(int)KerDefinesMessGroups.SS] = desc_KerDefinesMessGroups_SS;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SSD =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SSD, KerDefinesGeneratedTypes.KER_MESS_ENUM_SSD));
Desc[(int)KerDefinesMessGroups.SSD] = desc_KerDefinesMessGroups_SSD;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CB =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CB, KerDefinesGeneratedTypes.KER_MESS_ENUM_CB));
Desc[(int)KerDefinesMessGroups.CB] = desc_KerDefinesMessGroups_CB;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SSI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SSI, KerDefinesGeneratedTypes.KER_MESS_ENUM_SSI));
Desc[(int)KerDefinesMessGroups.SSI] = desc_KerDefinesMessGroups_SSI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_PB =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.PB, KerDefinesGeneratedTypes.KER_MESS_ENUM_PB));
Desc[(int)KerDefinesMessGroups.PB] = desc_KerDefinesMessGroups_PB;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_PBHLP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.PBHLP, KerDefinesGeneratedTypes.KER_MESS_ENUM_PBHLP));
Desc[(int)KerDefinesMessGroups.PBHLP] = desc_KerDefinesMessGroups_PBHLP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CONERM =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CONERM, KerDefinesGeneratedTypes.KER_MESS_ENUM_CONERM));
Desc[(int)KerDefinesMessGroups.CONERM] = desc_KerDefinesMessGroups_CONERM;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_ASSIST =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.ASSIST, KerDefinesGeneratedTypes.KER_MESS_ENUM_ASSIST));
Desc[(int)KerDefinesMessGroups.ASSIST] = desc_KerDefinesMessGroups_ASSIST;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SCHED =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SCHED, KerDefinesGeneratedTypes.KER_MESS_ENUM_SCHED));
Desc[(int)KerDefinesMessGroups.SCHED] = desc_KerDefinesMessGroups_SCHED;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SCHEDI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SCHEDI, KerDefinesGeneratedTypes.KER_MESS_ENUM_SCHEDI));
Desc[(int)KerDefinesMessGroups.SCHEDI] = desc_KerDefinesMessGroups_SCHEDI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NNB_INFO =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NNB_INFO, KerDefinesGeneratedTypes.KER_MESS_ENUM_NNB_INFO));
Desc[(int)KerDefinesMessGroups.NNB_INFO] = desc_KerDefinesMessGroups_NNB_INFO;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NNB =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NNB, KerDefinesGeneratedTypes.KER_MESS_ENUM_NNB));
Desc[(int)KerDefinesMessGroups.NNB] = desc_KerDefinesMessGroups_NNB;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NNB_NET =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NNB_NET, KerDefinesGeneratedTypes.KER_MESS_ENUM_NNB_NET));
Desc[(int)KerDefinesMessGroups.NNB_NET] = desc_KerDefinesMessGroups_NNB_NET;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NNB_HTTP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NNB_HTTP, KerDefinesGeneratedTypes.KER_MESS_ENUM_NNB_HTTP));
Desc[(int)KerDefinesMessGroups.NNB_HTTP] = desc_KerDefinesMessGroups_NNB_HTTP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_TAG_READER =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.TAG_READER, KerDefinesGeneratedTypes.KER_MESS_ENUM_TAG_READER));
Desc[(int)KerDefinesMessGroups.TAG_READER] = desc_KerDefinesMessGroups_TAG_READER;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NS_COLL =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NS_COLL, KerDefinesGeneratedTypes.KER_MESS_ENUM_NS_COLL));
Desc[(int)KerDefinesMessGroups.NS_COLL] = desc_KerDefinesMessGroups_NS_COLL;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_CTI_NS =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.CTI_NS, KerDefinesGeneratedTypes.KER_MESS_ENUM_CTI_NS));
Desc[(int)KerDefinesMessGroups.CTI_NS] = desc_KerDefinesMessGroups_CTI_NS;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NS_ASSIST =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NS_ASSIST, KerDefinesGeneratedTypes.KER_MESS_ENUM_NS_ASSIST));
Desc[(int)KerDefinesMessGroups.NS_ASSIST] = desc_KerDefinesMessGroups_NS_ASSIST;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NSPHPCT =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NSPHPCT, KerDefinesGeneratedTypes.KER_MESS_ENUM_NSPHPCT));
Desc[(int)KerDefinesMessGroups.NSPHPCT] = desc_KerDefinesMessGroups_NSPHPCT;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NSPHPRT =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NSPHPRT, KerDefinesGeneratedTypes.KER_MESS_ENUM_NSPHPRT));
Desc[(int)KerDefinesMessGroups.NSPHPRT] = desc_KerDefinesMessGroups_NSPHPRT;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NS =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NS, KerDefinesGeneratedTypes.KER_MESS_ENUM_NS));
// Adding a group takes one pair of statements in this same shape, placed anywhere in the list. Its
// integer value must also stay below the array length set at the top of the constructor.
Desc[(int)KerDefinesMessGroups.NS] = desc_KerDefinesMessGroups_NS;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NS_DSPOMAP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NS_DSPOMAP, KerDefinesGeneratedTypes.KER_MESS_ENUM_NS_DSPOMAP));
Desc[(int)KerDefinesMessGroups.NS_DSPOMAP] = desc_KerDefinesMessGroups_NS_DSPOMAP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NS_CPUOMAP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NS_CPUOMAP, KerDefinesGeneratedTypes.KER_MESS_ENUM_NS_CPUOMAP));
Desc[(int)KerDefinesMessGroups.NS_CPUOMAP] = desc_KerDefinesMessGroups_NS_CPUOMAP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NS_SWITCH =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NS_SWITCH, KerDefinesGeneratedTypes.KER_MESS_ENUM_NS_SWITCH));
Desc[(int)KerDefinesMessGroups.NS_SWITCH] = desc_KerDefinesMessGroups_NS_SWITCH;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NSSURF =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NSSURF, KerDefinesGeneratedTypes.KER_MESS_ENUM_NSSURF));
Desc[(int)KerDefinesMessGroups.NSSURF] = desc_KerDefinesMessGroups_NSSURF;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NS_DETECTOR =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NS_DETECTOR, KerDefinesGeneratedTypes.KER_MESS_ENUM_NS_DETECTOR));
Desc[(int)KerDefinesMessGroups.NS_DETECTOR] = desc_KerDefinesMessGroups_NS_DETECTOR;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NSLC_CASECOMM_MNG =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NSLC_CASECOMM_MNG, KerDefinesGeneratedTypes.KER_MESS_ENUM_NSLC_CASECOMM_MNG));
Desc[(int)KerDefinesMessGroups.NSLC_CASECOMM_MNG] = desc_KerDefinesMessGroups_NSLC_CASECOMM_MNG;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_DSS1 =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.DSS1, KerDefinesGeneratedTypes.KER_MESS_ENUM_DSS1));
Desc[(int)KerDefinesMessGroups.DSS1] = desc_KerDefinesMessGroups_DSS1;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_NSLIC =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.NSLIC, KerDefinesGeneratedTypes.KER_MESS_ENUM_NSLIC));
Desc[(int)KerDefinesMessGroups.NSLIC] = desc_KerDefinesMessGroups_NSLIC;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_AVR =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.AVR, KerDefinesGeneratedTypes.KER_MESS_ENUM_AVR));
Desc[(int)KerDefinesMessGroups.AVR] = desc_KerDefinesMessGroups_AVR;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_AUXBIO =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.AUXBIO, KerDefinesGeneratedTypes.KER_MESS_ENUM_AUXBIO));
Desc[(int)KerDefinesMessGroups.AUXBIO] = desc_KerDefinesMessGroups_AUXBIO;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_VIP =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.VIP, KerDefinesGeneratedTypes.KER_MESS_ENUM_VIP));
Desc[(int)KerDefinesMessGroups.VIP] = desc_KerDefinesMessGroups_VIP;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGB_INFGSM_HW =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGB_INFGSM_HW, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGB_INFGSM_HW));
Desc[(int)KerDefinesMessGroups.MSGB_INFGSM_HW] = desc_KerDefinesMessGroups_MSGB_INFGSM_HW;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGB_INFGSM_PS =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGB_INFGSM_PS, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGB_INFGSM_PS));
Desc[(int)KerDefinesMessGroups.MSGB_INFGSM_PS] = desc_KerDefinesMessGroups_MSGB_INFGSM_PS;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGB_INFGSM_PS_MNG =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGB_INFGSM_PS_MNG, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGB_INFGSM_PS_MNG));
Desc[(int)KerDefinesMessGroups.MSGB_INFGSM_PS_MNG] = desc_KerDefinesMessGroups_MSGB_INFGSM_PS_MNG;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_MSGB_UART =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.MSGB_UART, KerDefinesGeneratedTypes.KER_MESS_ENUM_MSGB_UART));
Desc[(int)KerDefinesMessGroups.MSGB_UART] = desc_KerDefinesMessGroups_MSGB_UART;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SEROCCO =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SEROCCO, KerDefinesGeneratedTypes.KER_MESS_ENUM_SEROCCO));
Desc[(int)KerDefinesMessGroups.SEROCCO] = desc_KerDefinesMessGroups_SEROCCO;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_SICOFI =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.SICOFI, KerDefinesGeneratedTypes.KER_MESS_ENUM_SICOFI));
Desc[(int)KerDefinesMessGroups.SICOFI] = desc_KerDefinesMessGroups_SICOFI;
MessGroupGeneratedDescriptor desc_KerDefinesMessGroups_AVRTC35IMNG =  ( new MessGroupGeneratedDescriptor(KerDefinesMessGroups.AVRTC35IMNG, KerDefinesGeneratedTypes.KER_MESS_ENUM_AVRTC35IMNG));
// This is the last entry. Once this store completes the constructor returns, and threads that were
// waiting on type initialization can read Desc with every entry above already in place.
Desc[(int)KerDefinesMessGroups.AVRTC35IMNG] = desc_KerDefinesMessGroups_AVRTC35IMNG;

        }
        
    }
}
