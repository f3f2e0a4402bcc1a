/*
 * Describes a view the navigator can show: a key, text, level and view type, plus an optional
 * parameter and a mask of allowed modes.
 */
namespace Wrapper
{
    using System;
    using System.Windows.Controls;

    public class DbWpfViewDef : CommonUtils.WpfNavigator.WpfViewDef
    {
        public object m_Parameter;
        /// <summary>
        /// Overloads that don't take this argument pass int.MaxValue.
        /// </summary>
        public int m_AllowedModes;

        public DbWpfViewDef(object uniqueKey, string text, int level, Type type, object parameter, int allowedModes)
            : base(uniqueKey, text, level, type)
        {
            m_Parameter = parameter;
            m_AllowedModes = allowedModes;
        }

        public DbWpfViewDef(object uniqueKey, string text, int level, Type type, object parameter)
            : this(uniqueKey, text, level, type, parameter, int.MaxValue)
        {
        }

        public DbWpfViewDef(object uniqueKey, string text, int level, Type type)
            : this(uniqueKey, text, level, type, null, int.MaxValue)
        {
        }

        /// <summary>
        /// Uses the text as the unique key; the shortest overload also puts the view at level 0.
        /// </summary>
        public DbWpfViewDef(string text, int level, Type type)
            : this(text, text, level, type, null, int.MaxValue)
        {
        }

        public DbWpfViewDef(string text, Type type)
            : this(text, text, 0, type, null, int.MaxValue)
        {
        }
    }
}
