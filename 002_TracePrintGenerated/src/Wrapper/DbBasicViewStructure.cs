using System;
using CommonUtils.Navigator;
using System.Collections.Generic;

namespace Wrapper
{
    /// <summary>
    /// Class holding BasicView UserControl and its parameters.
    /// </summary>
    public class DbBasicViewDef : CommonControlDef
    {
        /// <summary>
        /// Parameter for user creating UserControl instance
        /// </summary>
        public Object m_Parameter;
        /// <summary>
        /// Parameter for user revieving UserControl instance
        /// </summary>
        public Object m_JumpParameter;

        /// <summary>
        /// View that opened this one; CreateControl hands it to the new view.
        /// </summary>
        public DbBasicView m_ParentView;

        /// <summary>
        /// Create instance with parameters.
        /// </summary>
        /// <param name="type">Type of DbBasicView propperty.</param>
        /// <param name="parameter">Parameter for user creating UserControl instance</param>
        /// <param name="jumpParameter">Parameter for user revieving UserControl instance</param>
        public DbBasicViewDef(Type type, Object parameter, Object jumpParameter)
            : base(type)
        {
            m_Parameter = parameter;
            m_JumpParameter = jumpParameter;
        }

        /// <summary>
        /// Create instance with parameters.
        /// </summary>
        /// <param name="level">Indentation level.</param>
        /// <param name="text">Text to display as the UserControl's name.</param>
        /// <param name="type">Type of DbBasicView propperty.</param>
        /// <param name="parameter">Parameter for user creating UserControl instance</param>
        /// <param name="jumpParameter">Parameter for user revieving UserControl instance</param>
        /// <param name="multiSeparable">Indicator if DbBasicView can have multiple instances.</param>
        public DbBasicViewDef(int level, String text, Type type, Object parameter, Object jumpParameter, bool multiSeparable)            
            : base(level, text, type, multiSeparable)            
        {
            // The fields are set again after the base constructor has been given the same values.
            m_Level = level;
            m_Type = type;
            m_Text = text;
            m_Parameter = parameter;
            m_JumpParameter = jumpParameter;
        }

        /// <summary>
        /// Create instance with parameters.
        /// </summary>
        /// <param name="level">Indentation level.</param>
        /// <param name="text">Text to display as the UserControl's name.</param>
        /// <param name="type">Type of DbBasicView propperty.</param>
        /// <param name="parameter">Parameter for user creating UserControl instance</param>
        /// <param name="jumpParameter">Parameter for user revieving UserControl instance</param>
        public DbBasicViewDef(int level, String text, Type type, Object parameter, Object jumpParameter)
            : this(level, text, type, parameter, jumpParameter, true)
        {
        }

        public void SetParentView(DbBasicView parent)
        {
            m_ParentView = parent;
        }
        public override string ToString()
        {
            return CommonUtils.National.GetText(m_Text);
        }
        /// <summary>
        /// Returns the path from the top level down to the first entry matching type and
        /// parameters, or null when nothing matches.
        /// </summary>
        public static DbBasicViewDef[] GetStructure(CommonControlDef[] structure, Type type, Object parameter, Object jumpParameter)
        {
            if (structure == null || structure.Length == 0)
                return null;
            List<DbBasicViewDef> ret = new List<DbBasicViewDef>();
            for (int i = 0; i < structure.Length; i++)
            {
                DbBasicViewDef check = structure[i] as DbBasicViewDef;
                // Parameters are compared with ==, which for object means reference equality.
                if (check.m_Type == type && check.m_Parameter == parameter && check.m_JumpParameter == jumpParameter)
                {
                    ret.Add(check);
                    int ii = i;
                    // Walks upwards and keeps each entry with a lower level; for levels 0,1,2,1,2
                    // and a match at index 4 the path is indices 0, 3, 4.
                    int actLev = structure[i].m_Level;
                    while (actLev > 0)
                    {
                        ii--;
                        if (structure[ii].m_Level < actLev)
                        {
                            ret.Insert(0, structure[ii] as DbBasicViewDef);
                            actLev = structure[ii].m_Level;
                        }
                    }
                    return ret.ToArray();
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Tree node that stores the view parameter, so SelectTreeNode can match nodes of the same view
    /// type by parameter.
    /// </summary>
    public class DbBasicViewTreeNode : CommonUtils.Navigator.TreeManipulator.Node
    {
        public Object m_Parameter;

        public DbBasicViewTreeNode(DbBasicViewDef def)
            : base(def)
        {
            m_Parameter = def.m_Parameter;
        }
    }
}
