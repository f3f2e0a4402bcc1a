/*
 * Serializable description of a bit field: a named list of items, each naming a slice of NumBits
 * bits starting at bit Lsb and carrying an Enum id. GetItems returns the live list, not a copy.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Wrapper
{
	// configuration item of DbBitField class
	[System.Serializable]
    public class DbBitFieldItem
    {
        [XmlAttribute] public string Name;
        [XmlAttribute] public int Lsb;
        [XmlAttribute] public int NumBits;
        [XmlAttribute] public uint Enum;
    }

	// configuration of DbBitField class
	[System.Serializable]
    public class DbBitField
    {
        [XmlAttribute]
        public uint Id;
        [XmlAttribute]
        public string Name;
        public List<DbBitFieldItem> Items;

        public DbBitField()
        {
            Items = new List<DbBitFieldItem>();
        }

        public List<DbBitFieldItem> GetItems()
        {
            return Items;
        }
    }
}
