namespace Wrapper
{
    /// <summary>
    /// Custom config
    /// </summary>
    public class DbCustomConfig
    {
        /// <summary>Serialize/deserialize locally</summary>
        public bool m_Serialize;

        /// <summary>The item</summary>
        public DbCustomItem m_Item;

        /// <summary>Constructor</summary>
        public DbCustomConfig()
        {
            // Items are serialized locally by default. m_Item stays null until assigned, and
            // GetAllCustomItems passes that null through.
            this.m_Serialize = true;
            this.m_Item = null;
        }

        /// <summary>Constructor</summary>
        /// <param name="item">Custom item</param>
        public DbCustomConfig(DbCustomItem item)
        {
            this.m_Serialize = true;
            this.m_Item = item;
        }

        /// <summary>Constructor</summary>
        /// <param name="item">The item</param>
        /// <param name="serialize">Shall it be serialized</param>
        public DbCustomConfig(DbCustomItem item, bool serialize)
        {
            // This is the only constructor that can turn local serialization off.
            this.m_Item = item;
            this.m_Serialize = serialize;
        }
    }
}
