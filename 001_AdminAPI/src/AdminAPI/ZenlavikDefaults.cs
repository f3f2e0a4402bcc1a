/*
 * Adds missing default rows to the database from XML provisioning tables, working through a chain
 * of steps. Each step passes the following step to Begin and closes its batch with End. Step0
 * reads the DTMF config, tone pattern and tone element tables. Step1 inserts DTMF configs and tone
 * patterns whose names are absent. Step2 adds XML elements to any database pattern that has none,
 * and step3 invokes the caller's done callback. Rows are only inserted; existing rows are left as
 * they are.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CommonUtils;
using Wrapper;

namespace AdminAPI
{
    public class ZenlavikDefaults : DbAccessor
    {		
		#region public constructors and public/internal methods

        public delegate void ZenlavikDefaultsDoneDelegate();
		
        public ZenlavikDefaults(DbBasicView view) : base(view)
        {
        }

        public ZenlavikDefaults(DbAccessor acc) : base()
        {
           
        }

        // Call this function to reprovision database with provisioning data from XML file
        public void Default(ZenlavikDefaultsDoneDelegate done)
        {
            // The callback is held in a field because it runs only at the end of the chain, in
            // defaultsStep3.
            m_DefaultDone = done;
            defaultsStep0();
        }
        #endregion
		#region internal methods
        private void defaultsStep0()
        {
            Begin(defaultsStep1);
            ReadRows("ZENLAVIK_DTMF_CONFIG", "");
            ReadRows("SW_TONE_PATTERN", "");
            ReadRows("SW_TONE_ELEMENT", "");
            End();
        }

        private void defaultsStep1()
        {
            Begin(defaultsStep2);

            DbXmlTable axmlTable = DbXmlExecutor.GetTable("ZENLAVIK_DTMF_CONFIG");
            DbDataTable aTable = GetTable("ZENLAVIK_DTMF_CONFIG");
            if (axmlTable != null && aTable != null)
            {
                foreach (DataRow axmlRow in axmlTable.Rows)
                {
                    // Matching is by name only, so an existing config keeps its values and a rerun
                    // adds only names that are still missing.
                    DataRow[] aRows = aTable.Select("pName='" + axmlRow["Name"] + "'");
                    if (aRows.Length == 0)
                    {
                        Insert("ZENLAVIK_DTMF_CONFIG", "",
                          new DbColFill("pName", axmlRow["Name"]),
                          new DbColFill("Dtmf_OperationalDuration", axmlRow["OperationalDuration"]),
                          new DbColFill("Dtmf_PauseDuration", axmlRow["PauseDuration"]),
                          new DbColFill("Dtmf_InterruptDuration", axmlRow["InterruptDuration"]),
                          new DbColFill("Dtmf_TresholdLevel", axmlRow["TresholdLevel"]),
                          new DbColFill("Dtmf_Twist", axmlRow["Twist"]),
                          new DbColFill("Dtmf_SidelobeAttLevel", axmlRow["SidelobeAttLevel"]),
                          new DbColFill("Dtmf_FreqTolerance", axmlRow["FreqTolerance"]),
                          new DbColFill("Dtmf_Flags_DETECTION", axmlRow["Flags_DETECTION"])
                          );
                    }
                }
            }

            // XML pattern defaults come from ZENLAVIK_MFT_PATTERN but go into SW_TONE_PATTERN.
            DbXmlTable axmlTable2 = DbXmlExecutor.GetTable("ZENLAVIK_MFT_PATTERN");
            // Pattern rows are inserted with an empty second Insert argument, unlike the elements
            // in defaultsStep2, which pass their pattern id.
            DbDataTable aTable2 = GetTable("SW_TONE_PATTERN");
            if (axmlTable2 != null && aTable2 != null)
            {
                foreach (DataRow axmlRow in axmlTable2.Rows)
                {
                    DataRow[] aRows = aTable2.Select("pName='" + axmlRow["Name"] + "'");
                    if (aRows.Length == 0)
                    {

                        Insert("SW_TONE_PATTERN", "",
                          new DbColFill("Type", axmlRow["Type"]),
                          new DbColFill("pName", axmlRow["Name"]),
                          new DbColFill("FreqDev", axmlRow["FreqDev"]),
                          new DbColFill("DurationDev", axmlRow["DurationDev"]),
                          new DbColFill("DeglitchTime", axmlRow["DeglitchTime"]),
                          new DbColFill("Multiplier", axmlRow["Multiplier"]),
                          new DbColFill("Flags_ADD_HARMONICS", axmlRow["Flags_ADD_HARMONICS"])
                          );
                    }
                }
            }
            End();
        }
        private void defaultsStep2()
        {
            Begin(defaultsStep3);
            
            // axml
            DbXmlTable axmlTablePattern = DbXmlExecutor.GetTable("ZENLAVIK_MFT_PATTERN");
            DbXmlTable axmlTableElement = DbXmlExecutor.GetTable("ZENLAVIK_MFT_ELEMENT");

            // adb
            DbDataTable aTablePattern = GetTable("SW_TONE_PATTERN");
            DbDataTable aTableElement = GetTable("SW_TONE_ELEMENT");

            if (axmlTablePattern != null && aTablePattern!= null && axmlTableElement != null && aTableElement != null)
            {
                foreach (DataRow axmlRow in axmlTablePattern.Rows)
                {
                    DataRow[]  aRows = aTablePattern.Select("pName='" + axmlRow["Name"] + "'");
                    // An XML pattern whose name is not in SW_TONE_PATTERN here gets no elements.
                    if (aRows.Length != 0)
                    {
                        // The database pattern Id is used here and as the parent argument to
                        // Insert, while the XML Id serves only to find the XML elements. Elements
                        // are inserted only when the pattern has none yet, so a pattern that
                        // already has some elements is not topped up.
                        DataRow[] bRows = aTableElement.Select("PatternId='" + aRows[0]["Id"].ToString()
                            + "'");
                        if (bRows.Length == 0)
                        {
                            DataRow[] cRows = axmlTableElement.Select("PatternId='" + axmlRow["Id"] + "'");
                            foreach (DataRow row in cRows)
                            {
                                Insert("SW_TONE_ELEMENT",aRows[0]["Id"].ToString(),
                                    new DbColFill("Frequency", row["Frequency"]),
                                    new DbColFill("Duration", row["Duration"]),
                                    new DbColFill("Level", row["Level"]),
                                    new DbColFill("MaskLevel", row["MaskLevel"])
                                    );
                            }
                        }
                    }
                }
            }
            End();
        }
        private void defaultsStep3()
        {
            // A null callback is allowed, and the chain then simply ends.
            if (m_DefaultDone != null) m_DefaultDone();
        }

        #endregion
		#region internal fields
		
        private ZenlavikDefaultsDoneDelegate m_DefaultDone;
		#endregion
    }
}
