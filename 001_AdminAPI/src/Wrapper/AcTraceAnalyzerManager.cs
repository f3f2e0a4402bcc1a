/*
 * Holds serializable trace-analyzer preferences and per-type enable flags, plus helpers that turn
 * integers into text and back. Both number helpers read the shared TraceExternal.m_NumFormat
 * setting, so PrintNum and GetNum switch between hex and decimal together, and both use -1 to mean
 * no value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Wrapper
{
    [Serializable]
    public class TraceAnalyzerManagerPref
    {
        public List<string> m_OfflineFiles;
        public TraceAnalyzerMode m_Mode;
        public int m_Interval;
        public List<ActiveDef> m_Actives;
        public bool m_UseDb;
        /// <summary>
        /// NonSerialized leaves this counter out of formatter-based serialization.
        /// </summary>
        [System.NonSerialized]
        public uint m_LastCounter;
        public bool m_TimeActive;
        public uint m_TimeFrom;
        public uint m_TimeTo;
        public TraceRecordTimeType m_TimeType;

        public TraceAnalyzerManagerPref()
        {
            m_OfflineFiles = new List<string>();
            m_Actives = new List<ActiveDef>();

            m_Mode = TraceAnalyzerMode.OnTheFly;
            m_Interval = 5;
            m_LastCounter = 0;
            m_UseDb = false;
            m_TimeActive = false;
            m_TimeType = TraceRecordTimeType.DayTime;
            m_TimeFrom = 0;
            m_TimeTo = 0;
        }
    }

    [Serializable]
    public class ActiveDef
    {
        public string m_Type;
        public bool m_Checked;

        public ActiveDef()
        {
            m_Type = "";
            m_Checked = true;
        }

        public ActiveDef(string type, bool state)
        {
            m_Type = type;
            m_Checked = state;
        }

        /// <summary>
        /// Returns m_Checked of the first entry whose m_Type matches; a type with no entry, or an
        /// empty list, counts as checked (true).
        /// </summary>
        public static bool GetState(List<ActiveDef> actives, string type)
        {
            foreach (ActiveDef def in actives)
            {
                if (def.m_Type == type)
                    return def.m_Checked;
            }
            return true;
        }
    }

    public class TraceAnalyzerUtils
    {
        public static string PrintNum(int Num)
        {
            return PrintNum(Num, "{0:x}");
        }
        public static string PrintNum(int Num, string HexFormat)
        {
            string Format = "";

            // -1 is the no-value sentinel that GetNum returns, so it prints as an empty string in
            // either mode.
            if (Num == -1)
                return "";

            // Example: 255 prints as "ff" with the default hex format under ForceHex, and as "255"
            // otherwise.
            if (TraceExternal.m_NumFormat == TraceExternalNumFormat.ForceHex)
            {
                Format = HexFormat;
            }
            else
            {
                Format = "{0}";
            }

            return string.Format(Format, Num);
        }

        public static int GetNum(string Num)
        {
            if (Num == null || Num == "")
                return -1;
            try
            {
                if (TraceExternal.m_NumFormat == TraceExternalNumFormat.ForceHex)
                {
                    // AllowHexSpecifier accepts digits without a 0x prefix, so "ff" gives 255; in
                    // the other mode "ff" fails to parse.
                    return int.Parse(Num, System.Globalization.NumberStyles.AllowHexSpecifier);
                }

                return int.Parse(Num);
            }
            catch
            {
                return -1;
            }
        }
    }
}
