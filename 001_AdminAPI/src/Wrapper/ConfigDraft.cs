/*
 * Describes table layouts, columns and enumerations as serializable objects: scalar fields map to
 * XML attributes and lists map to child elements. DbTable and DbEnum each pair a public list with
 * internal dictionaries for lookup by name or value. XmlSerializer writes only public members, so
 * those dictionaries come back empty after XML deserialization and have to be filled separately.
 * DbEnum answers every lookup from the dictionaries alone, so an item present only in Items is
 * invisible to NameExists, GetName and GetValue. GetItems returns the list itself.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Wrapper
{
	[Serializable]
	public class DbTable
	{
        [XmlAttribute] public string Name;
		[XmlAttribute] public int Id;
		[XmlAttribute] public int RecordSize;
        [XmlAttribute] public bool ReadOnly;
        [XmlAttribute] public EDbStorageType Storage;

        public List<DbColumn> Columns;
        /// <summary>
        /// Lookup of columns by name; it starts empty, and nothing in this class fills it from
        /// Columns.
        /// </summary>
        internal Dictionary<string, DbColumn> ColumnsNames;

        public List<DbRelation> Relations;

        public DbTable()
        {
            Columns = new List<DbColumn>();
            ColumnsNames = new Dictionary<string, DbColumn>();
            Relations = new List<DbRelation>();
        }
	}

	[Serializable]
    public class DbColumn
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public int Order;
        [XmlAttribute] public int Offset;
        [XmlAttribute] public int Size;
        [XmlAttribute] public EDbExternalColumnType Type;
        [XmlAttribute] public EDbExternalColumnFormat Format;
        [XmlAttribute] public bool Secured;

        [XmlAttribute] public int FormatParam;
        [XmlAttribute] public bool PrimaryKey;
        [XmlAttribute] public bool TimeCond;
        [XmlAttribute] public bool AutoFill;
        [XmlAttribute] public int AutoFillBase;
        [XmlAttribute] public int DefaultInt;
        [XmlAttribute] public string DefaultString;
        [XmlAttribute] public int Group;

        /// <summary>
        /// Overload, not an override of object.Equals, so collections and hash lookups never use
        /// it. Layout fields are compared one by one and the first difference returns false.
        /// FormatParam is not compared, and Group only counts as zero or non-zero.
        /// </summary>
        public bool Equals(DbColumn col)
        {
            if(Name != col.Name)
                return false;
            if(Order != col.Order)
                return false;
            if(Offset != col.Offset)
                return false;
            if(Size != col.Size)
                return false;
            if(Type != col.Type)
                return false;
            if(Format != col.Format)
                return false;
            if(PrimaryKey != col.PrimaryKey)
                return false;
            if(TimeCond != col.TimeCond)
                return false;
            if(AutoFill != col.AutoFill)
                return false;
            if(AutoFillBase != col.AutoFillBase)
                return false;
            if(DefaultInt != col.DefaultInt)
                return false;
            // String comparison by value, so null and an empty string count as different.
            if(DefaultString != col.DefaultString)
                return false;

            // Groups 2 and 5 compare as equal, while 0 and 3 do not: only whether a column belongs
            // to some group matters.
            if(Group == 0 && col.Group != 0 || Group != 0 && col.Group == 0)
                return false;

            if(Secured != col.Secured)
                return false;
            
            return true;
        }
    }

	[Serializable]
    public class DbEnumItem
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public int Value;
    }
	
	[Serializable]
    public class DbEnum
    {
        [XmlAttribute] public uint Id;
        [XmlAttribute] public string Name;
        public List<DbEnumItem> Items;

        /// <summary>
        /// Internal, so not serialized; each Value and each Name maps to a single item.
        /// </summary>
        internal Dictionary<int, DbEnumItem> ItemsValues;
        internal Dictionary<string, DbEnumItem> ItemsNames;

        public DbEnum()
        {
            Items = new List<DbEnumItem>();
            ItemsValues = new Dictionary<int, DbEnumItem>();
            ItemsNames = new Dictionary<string, DbEnumItem>();
        }

		// checks the presence of name in enumeration
        public bool NameExists(string name)
        {
            return ItemsNames.ContainsKey(name);
        }

		// checks the presence of value in enumeration
        public bool ValueExists(int value)
        {
            return ItemsValues.ContainsKey(value);
        }

        /// <summary>
        /// The decimal is truncated toward zero before lookup, so 3.9 finds the item with value 3.
        /// A value outside the int range makes the cast throw OverflowException.
        /// </summary>
        public bool ValueExists(decimal value)
        {
            return ItemsValues.ContainsKey((int)value);
        }

		// gets enumeration name from value
        public string GetName(int value)
        {
            DbEnumItem item;

            if (ItemsValues.TryGetValue(value, out item))
                return item.Name;

            return null;
        }

        public string GetName(decimal value)
        {
            DbEnumItem item;

            if (ItemsValues.TryGetValue((int)value, out item))
                return item.Name;

            return null;
        }

		// gets enumeration value from text
        public bool GetValue(string name, out decimal value)
        {
            DbEnumItem item;

            if (ItemsNames.TryGetValue(name, out item))
            {
                value = item.Value;
                return true;
            }
            // 0 is returned on a miss but may also be a real item value, so callers must test the
            // bool result.
            value = 0;
            return false;
        }

        public bool GetValue(string name, out int value)
        {
            DbEnumItem item;

            if (ItemsNames.TryGetValue(name, out item))
            {
                value = item.Value;
                return true;
            }
            value = 0;
            return false;
        }

		// get enum item from name
        public DbEnumItem GetItem(string name)
        {
            DbEnumItem item;

            if (ItemsNames.TryGetValue(name, out item))
                return item;

            return null;
        }

		// get list of enumeration values
        public List<DbEnumItem> GetItems()
        {
            return Items;
        }
    }
}
