/*
 * Each CopyRuleDef pairs a text key with a table rule collection, passing true to the StdListItem
 * base; CopyRules.Defs builds two of them once, at static initialization, from rule sets loaded by
 * name, with DB_COPY_RULE_2 first.
 */
using CommonUtils;

using Wrapper;
using static Wrapper.DbCopy;

namespace AdminAPI
{
    public class CopyRuleDef : StdListItem
    {
        public DbTableRuleCollection m_Rules;

        // constructor
        public CopyRuleDef(string Text, DbTableRuleCollection Rules)
            : base(Text, true)
        {
            m_Rules = Rules;
        }


    }


    /// <summary>
    /// Static class holds the definitions of the Copy Rules
    /// </summary>
    public static class CopyRules
    {
        public static CopyRuleDef[] Defs =
        {
            new CopyRuleDef("DB_COPY_RULE_2", DbTableRuleCollection.FillCollection(DbTableRuleLoader.Get("CopyRulesHwIpSnmp"))),
            new CopyRuleDef("DB_COPY_RULE_1", DbTableRuleCollection.FillCollection(DbTableRuleLoader.Get("CopyRulesHwIp")))
        };
    }

}
