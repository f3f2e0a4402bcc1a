/*
 * A tree node item that owns a child DbWpfCollection of further nodes and links each added child
 * back to this node through the Parent dependency property.
 */
namespace Wrapper
{
    using System.Windows;
    using System.Windows.Controls;
    ///<summary>
    /// interaktivni polozky stromu
    ///</summary>
    public class DbWpfHiearchicalItem : DbWpfCollectionItem
    {
        /// <summary>
        /// Registered as a dependency property, so WPF bindings can observe when the child
        /// collection is replaced.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register("Items",
                                                                                               typeof(DbWpfCollection), typeof(DbWpfHiearchicalItem),
                                                                                               new UIPropertyMetadata(null));
        public static readonly DependencyProperty ParentProperty = DependencyProperty.Register("Parent", typeof(DbWpfCollectionItem), typeof(DbWpfCollectionItem), new UIPropertyMetadata(null));

        public DbWpfCollection Items { get { return (DbWpfCollection)GetValue(ItemsProperty); } set { SetValue(ItemsProperty, value); } }
        public DbWpfCollectionItem Parent { get { return (DbWpfCollectionItem)GetValue(ParentProperty); } set { SetValue(ParentProperty, value); } }

        /// <summary>
        /// Variant with isNational set to false; the chained constructor already creates an empty
        /// child collection.
        /// </summary>
        public DbWpfHiearchicalItem(DbWpfCommonSource source, string text, object value, ItemPropertyChangedDel propertyUserChanged)
            : this(source, text, value, false, propertyUserChanged)
        {
            Items = new DbWpfCollection();
        }

        public DbWpfHiearchicalItem(DbWpfCommonSource source, string text, object value, bool isNational, ItemPropertyChangedDel propertyUserChanged)
            : base(source, text, value, isNational, propertyUserChanged)
        {
            Items = new DbWpfCollection();
        }

        /// <summary>
        /// Appends the child before setting its Parent, so handlers on the child collection see the
        /// new item while its Parent is still unset.
        /// </summary>
        public void AddChild(DbWpfHiearchicalItem item)
        {
            Items.Add(item);
            item.Parent = this;
        }
    }
}
