/*
 * Static wrapper over the native database entry points in ExternalEntryPoints, plus a small
 * request class. Most methods forward their arguments unchanged, passing each array with its
 * length (0 for a null array), and return the native int as is. Results are read separately:
 * GetResult, given an event bitmask, copies the native DbResult into the shared static fields.
 * These fields are global state that each GetResult call overwrites, so they should be read before
 * the next call. Reset nulls part of that state, and ReadLocalScheme is the one forwarder that
 * calls GetResult itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Wrapper
{
  public static class DbExternal
  {
    //events
    public static EDbEvent m_Event;


    //variables
    public static int m_Ref;
    /// <summary>
    /// Like the other scalar result fields, this is overwritten only when GetResult sees the
    /// DbEvent bit, and Reset leaves it unchanged.
    /// </summary>
    public static int m_UserRef;
    /// <summary>
    /// Holds the byte blocks of the last non-scheme result that had any; a result with BytesCount
    /// of 0 leaves the previous list in place.
    /// </summary>
    public static List <byte []> m_Bytes;
    public static int m_Tran;
    public static string m_Error;
    public static int m_LastLogNr;
    public static int m_LastPage;
    public static int m_NumPages;
    /// <summary>
    /// Kept from an earlier result when the native result carries a null guid pointer, and Reset
    /// does not clear it.
    /// </summary>
    public static Guid m_Guid;
    public static int m_CommonInt;
    /// <summary>
    /// This and the following lists are rebuilt only on a Scheme event, in reverse of the native
    /// chain order.
    /// </summary>
    public static List <DbExternalTable> m_Tables;
    public static List <DbExternalColumn> m_Columns;
    public static List <DbExternalRelation> m_Relations;
    public static List <DbExternalRelParItem> m_RelParItems;
    public static List <DbExternalEnum> m_Enums;
    /// <summary>
    /// Reset leaves this list and m_BitFieldsNames as they are, so they keep the names of the last
    /// scheme read.
    /// </summary>
    public static List <DbExternalEBName> m_EnumsNames;
    public static List <DbExternalBitField> m_BitFields;
    public static List <DbExternalEBName> m_BitFieldsNames;

    
    static public void Init ()
    {
      ExternalEntryPoints.WDbInit();
    }

    
    /// <summary>
    /// ev is a bitmask; without the DbEvent bit only m_Event changes, to None, and every other
    /// field keeps its earlier value.
    /// </summary>
    static public void GetResult (int ev)
    {
      m_Event = EDbEvent.None;

      if ((ev & (int) EExternalEvent.DbEvent) != 0)
      {
        // PtrToStructure copies the native result into a managed DbResult, so the fields below are
        // plain copies; pointers inside it still refer to native memory.
        DbResult res = (DbResult) Marshal.PtrToStructure (ExternalEntryPoints.WDbGetResult (), typeof (DbResult));
        
        m_Event = (EDbEvent) res.Event;
        m_Ref = res.Ref;
        m_UserRef = res.UserRef;
        m_Tran = res.Tran;
        m_Error = res.pError;
        m_LastLogNr = res.LastLogNr;
        m_LastPage = res.LastPage;
        m_NumPages = res.NumPages;
        m_CommonInt = res.CommonInt;
        
        if (res.pGuid != IntPtr.Zero)
        {
          // Guid(byte[]) needs exactly 16 bytes, and .NET reads the first three fields (4, 2 and 2
          // bytes) little-endian, so the byte order matters.
          byte [] bytes = new byte [16];
          Marshal.Copy (res.pGuid, bytes, 0, 16);
          m_Guid = new Guid (bytes);
        }

        // Each list below is a native singly linked chain walked through pNext until a null
        // pointer. Insert(0, ...) puts every node in front, so the chain A -> B -> C ends up as
        // [C, B, A].
        if (m_Event == EDbEvent.Scheme)
        {
          m_Tables = new List <DbExternalTable> ();
          IntPtr ptr = res.pTables;
          while (ptr != IntPtr.Zero)
          {
            DbExternalTable tab = (DbExternalTable) Marshal.PtrToStructure (ptr, typeof (DbExternalTable));
            m_Tables.Insert (0, tab);
            ptr = tab.pNext;
          }
          
          m_Columns = new List <DbExternalColumn> ();
          ptr = res.pColumns;
          while (ptr != IntPtr.Zero)
          {
            DbExternalColumn col = (DbExternalColumn) Marshal.PtrToStructure (ptr, typeof (DbExternalColumn));
            m_Columns.Insert (0, col);
            ptr = col.pNext;
          }
          
          m_Relations = new List <DbExternalRelation> ();
          ptr = res.pRelations;
          while (ptr != IntPtr.Zero)
          {
            DbExternalRelation rel = (DbExternalRelation) Marshal.PtrToStructure (ptr, typeof (DbExternalRelation));
            m_Relations.Insert (0, rel);
            ptr = rel.pNext;
          }
          
          m_RelParItems = new List <DbExternalRelParItem> ();
          ptr = res.pRelParItems;
          while (ptr != IntPtr.Zero)
          {
            DbExternalRelParItem item = (DbExternalRelParItem) Marshal.PtrToStructure (ptr, typeof (DbExternalRelParItem));
            m_RelParItems.Insert (0, item);
            ptr = item.pNext;
          }
          
          m_Enums = new List <DbExternalEnum> ();
          ptr = res.pEnums;
          while (ptr != IntPtr.Zero)
          {
            DbExternalEnum en = (DbExternalEnum) Marshal.PtrToStructure (ptr, typeof (DbExternalEnum));
            m_Enums.Insert (0, en);
            ptr = en.pNext;
          }

          m_EnumsNames = new List <DbExternalEBName> ();
          ptr = res.pEnumsNames;
          while (ptr != IntPtr.Zero)
          {
            DbExternalEBName nm = (DbExternalEBName) Marshal.PtrToStructure (ptr, typeof (DbExternalEBName));
            m_EnumsNames.Insert (0, nm);
            ptr = nm.pNext;
          }
          
          m_BitFields = new List <DbExternalBitField> ();
          ptr = res.pBitFields;
          while (ptr != IntPtr.Zero)
          {
            DbExternalBitField bf = (DbExternalBitField) Marshal.PtrToStructure (ptr, typeof (DbExternalBitField));
            m_BitFields.Insert (0, bf);
            ptr = bf.pNext;
          }
          
          m_BitFieldsNames = new List <DbExternalEBName> ();
          ptr = res.pBitFieldsNames;
          while (ptr != IntPtr.Zero)
          {
            DbExternalEBName nm = (DbExternalEBName) Marshal.PtrToStructure (ptr, typeof (DbExternalEBName));
            m_BitFieldsNames.Insert (0, nm);
            ptr = nm.pNext;
          }
        }
        else if (res.BytesCount > 0)
        {
          // A fresh list per result; each block is copied into a managed array, so later reads do
          // not touch native memory.
          m_Bytes = new List <byte []> ();
          for (int i = 0; i < res.BytesCount; i++)
          {
            // Each entry is a 4-byte length, then a pointer aligned to pointer width: 8 bytes
            // (pointer at 4) with 4-byte pointers, 16 bytes (pointer at 8) with 8-byte ones.
            int ln = Marshal.ReadInt32 (res.pBytes, i * 2 * IntPtr.Size);
            // For i = 2 with 8-byte pointers, the length is read at offset 32 and the pointer at
            // offset 40.
            IntPtr val = Marshal.ReadIntPtr (res.pBytes, i * 2 * IntPtr.Size + IntPtr.Size);
            byte [] bval = new byte [ln];
            // A length of 0 yields an empty array, and the copy then moves nothing.
            Marshal.Copy (val, bval, 0, ln);
            m_Bytes.Add (bval); 
          }
        }
      }

    }

    
    /// <summary>
    /// Clears the byte blocks, the error and the first six scheme lists; m_Event, the integer
    /// fields, m_Guid and both name lists keep their values.
    /// </summary>
    static public void Reset ()
    {
      m_Bytes = null;
      m_Error = null;
      m_Tables = null;
      m_Columns = null;
      m_Relations = null;
      m_RelParItems = null;
      m_Enums = null;
      m_BitFields = null;
    }

    static public int GetDbInfo (int user_ref)
    {
      return ExternalEntryPoints.WDbGetInfo (user_ref);
    }

    static public int Subscribe (int user_ref, int tab_id)
    {
      return ExternalEntryPoints.WDbSubscribe (user_ref, tab_id);
    }

    static public int UnSubscribe (int user_ref, int tab_id)
    {
      return ExternalEntryPoints.WDbUnSubscribe (user_ref, tab_id);
    }

    static public int ReadPk (int user_ref, int tab_id)
    {
      return ExternalEntryPoints.WDbReadPk (user_ref, tab_id);
    }

    /// <summary>
    /// A null map goes to the native call with length 0.
    /// </summary>
    static public int SelectAll (int user_ref, int tab_id, int [] map)
    {
      return ExternalEntryPoints.WDbSelectAll (user_ref, tab_id, map, map == null ? 0 : map.Length);
    }

    static public int SelectKey (int user_ref, int tab_id, byte [] key)
    {
      return ExternalEntryPoints.WDbSelectKey (user_ref, tab_id, key, key == null ? 0 : key.Length);
    }

    /// <summary>
    /// count is passed on its own, apart from the key's byte length.
    /// </summary>
    static public int SelectKeys (int user_ref, int tab_id, byte [] key, int count)
    {
      return ExternalEntryPoints.WDbSelectKeys (user_ref, tab_id, key, key == null ? 0 : key.Length, count);
    }

    /// <summary>
    /// Each array goes with its own length, and each null array is sent with 0.
    /// </summary>
    static public int Update (int user_ref, int tran, int tab_id, int timecond, byte [] key, int [] map, byte [] rec)
    {
      return ExternalEntryPoints.WDbUpdate (user_ref, tran, tab_id, timecond, key, key == null ? 0 : key.Length, map, map == null ? 0 : map.Length, rec, rec == null ? 0 : rec.Length);
    }

    static public int Delete (int user_ref, int tran, int tab_id, int timecond, byte [] key)
    {
      return ExternalEntryPoints.WDbDelete (user_ref, tran, tab_id, timecond, key, key == null ? 0 : key.Length);
    }

    static public int Insert (int user_ref, int tran, int tab_id, byte [] rec)
    {
      return ExternalEntryPoints.WDbInsert (user_ref, tran, tab_id, rec, rec == null ? 0 : rec.Length);
    }

    static public int BeginTran (int user_ref)
    {
      return ExternalEntryPoints.WDbBeginTran (user_ref);
    }

    static public int EndTran (int user_ref, int tran, bool rollback)
    {
      return ExternalEntryPoints.WDbEndTran (user_ref, tran, rollback);
    }

    /// <summary>
    /// Unlike ReadLocalScheme this does not call GetResult, so m_Tables and the other scheme lists
    /// change only when a later GetResult receives a Scheme event.
    /// </summary>
    static public void ReadRemoteScheme ()
    {
      ExternalEntryPoints.WDbReadRemoteScheme();
    }

    static public void ReadLocalScheme ()
    {
      ExternalEntryPoints.WDbReadLocalScheme();
      // Passing the DbEvent bit makes GetResult read the native result at once; the scheme lists
      // are filled only if that result's event is Scheme.
      GetResult ((int) EExternalEvent.DbEvent);
    }

    static public void SyncBegin (int user_ref, EDbSyncType type, bool subscribe, byte [] guid, int last_log)
    {
      ExternalEntryPoints.WDbSyncBegin (user_ref, type, subscribe, guid, last_log);
    }
    
    static public void SyncEnd (int user_ref, int tran)
    {
      ExternalEntryPoints.WDbSyncEnd (user_ref, tran);
    }

    static public int SyncCommit (int user_ref, int tran, bool changes)
    {
      return ExternalEntryPoints.WDbSyncCommit (user_ref, tran, changes);
    }

    static public void SyncDataResp (int tran)
    {
      ExternalEntryPoints.WDbSyncDataResp (tran);
    }

    static public void SyncDataReqInit (int tran, int table_id)
    {
      ExternalEntryPoints.WDbSyncDataReqInit (tran, table_id);
    }

    static public void SyncDataReqAddRec (byte [] rec)
    {
      ExternalEntryPoints.WDbSyncDataReqAddRec (rec, rec == null ? 0 : rec.Length);
    }
    
    static public void SyncDataReqAddInsert (byte [] rec)
    {
      ExternalEntryPoints.WDbSyncDataReqAddInsert (rec, rec == null ? 0 : rec.Length);
    }

    static public void SyncDataReqAddDelete (byte [] key, int timecond)
    {
      // key must not be null here, since key.Length is read directly rather than through the null
      // check the other calls use.
      ExternalEntryPoints.WDbSyncDataReqAddDelete (key, key.Length, timecond);
    }

    static public void SyncDataReqAddUpdate (int timecond, byte [] key, int [] map, byte [] rec)
    {
      ExternalEntryPoints.WDbSyncDataReqAddUpdate (timecond, key, key == null ? 0 : key.Length, map, map == null ? 0 : map.Length, rec, rec == null ? 0 : rec.Length);
    }

    static public int SyncDataReqSend (int user_ref)
    {
      return ExternalEntryPoints.WDbSyncDataReqSend (user_ref);
    }

    static public int SyncLock (int user_ref, int tran)
    {
      return ExternalEntryPoints.WDbSyncLock (user_ref, tran);
    }

    static public int SyncTranState (int user_ref, int tran)
    {
      return ExternalEntryPoints.WDbSyncTranState (user_ref, tran);
    }
    
    static public int SecGetActKey (int user_ref)
    {
      return ExternalEntryPoints.WDbSecGetActKey (user_ref);
    }

    /// <summary>
    /// is_string is only handed to the DbSecuredColumn constructor; the native column struct
    /// supplies R, UseSharedKey and the buffers.
    /// </summary>
    static public DbSecuredColumn SecColumnGet (bool is_string)
    {
      DbExternalSecureColumn dC = (DbExternalSecureColumn) Marshal.PtrToStructure (ExternalEntryPoints.WDbSecColumnGet(), typeof (DbExternalSecureColumn));
      
      DbSecuredColumn col = new DbSecuredColumn (is_string);
      col.R = dC.R;
      col.UseSharedKey = dC.UseSharedKey;

      // Value is copied only when the native pointer is set and the size is positive; otherwise
      // this method leaves col.Value as the constructor set it.
      if (dC.pValue != IntPtr.Zero && dC.ValueSize > 0)
      {
        col.Value = new byte [dC.ValueSize];
        Marshal.Copy (dC.pValue, col.Value, 0, dC.ValueSize);
      }

      // Hash follows the same rule as Value.
      if (dC.pHash != IntPtr.Zero && dC.HashSize > 0)
      {
        col.Hash = new byte [dC.HashSize];
        Marshal.Copy (dC.pHash, col.Hash, 0, dC.HashSize);
      }

      return col;
    }

    static public void SecColumnSet (DbSecuredColumn col)
    {
      // Null Value or Hash is sent with length 0, the case in which SecColumnGet leaves those
      // fields as the constructor set them.
      ExternalEntryPoints.WDbSecColumnSet (col.R, col.UseSharedKey, col.Value, col.Value == null ? 0 : col.Value.Length, col.Hash, col.Hash == null ? 0 : col.Hash.Length);
    }

    static public int SecColumnParseHeader (byte [] header)
    {
      // No length goes with header, so the native side decides how many bytes it reads.
      return ExternalEntryPoints.WDbSecColumnParseHeader (header);
    }

    static public void SecColumnParseData (byte [] data)
    {
      // data must not be null, since data.Length is read directly.
      ExternalEntryPoints.WDbSecColumnParseData (data, data.Length);
    }

    static public byte [] SecColumnEncode ()
    {
      // The native call returns a pointer and size; exactly dt.Size bytes are copied into a new
      // managed array.
      ExternalData dt = (ExternalData) Marshal.PtrToStructure (ExternalEntryPoints.WDbSecColumnEncode (), typeof (ExternalData));
      byte [] res = new byte [dt.Size];
      Marshal.Copy (dt.pData, res, 0, dt.Size);
      return res;
    }

    static public bool SecColumnIsEqual (byte [] data)
    {
      // A null array is sent with length 0.
      return ExternalEntryPoints.WDbSecColumnIsEqual (data, data == null ? 0 : data.Length);
    }

  }



  /// <summary>
  /// Ties a request to one DbInsert so that finishing the request reports back to that insert.
  /// </summary>
  public class DbInsertReq : DbRequest
  {
    DbInsert m_Insert;

    public DbInsertReq (DbInsert insert)
    {
      m_Insert = insert;
    }

    /// <summary>
    /// The time argument is ignored; completion only calls RequestDone on the stored insert.
    /// </summary>
    public override void Done (long time)
    {
      m_Insert.RequestDone ();
    }
  }
}
