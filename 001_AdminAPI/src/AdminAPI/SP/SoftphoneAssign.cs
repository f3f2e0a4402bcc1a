/*
 * Loads one softphone station row and turns it into the terminal picture, key layout and four
 * extender slots on the shared SoftphoneButtons form. SPAssign.SetData finds the station row by
 * the SpStationId parameter and chooses a terminal bitmap and key layout from TerminalId. It then
 * resets extender values the terminal cannot hold and refills, enables and selects the four
 * extender combos. When it has finished, it calls SPAssignKeys.SetData. SPAssignKeys clears every
 * key on the main set and the four extender key sets, then gives each key row to a key by its id
 * range. Both classes disable the view while they work and enable it again only on the successful
 * path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AdminAPI.Wrapper;
using System.Data;
using VeldeNor;
using System.Drawing;
using System.Resources;
using Utils;

namespace AdminAPI.SP
{
  /// <summary>
  /// Prirazovani tlacitek a extenderu
  /// </summary>
	public class SPAssign : DbAssignCommon
	{
		private SPKeys m_Keys = null;
    /// <summary>
    /// Key sets for extender slots 0 to 3, filled by SetData. SolveOpenstageExtenderBitmap
    /// configures m_Ex0Keys for an S18 extender in any slot.
    /// </summary>
    private SPExKeys m_Ex0Keys = null;
    private SPExKeys m_Ex1Keys = null;
    private SPExKeys m_Ex2Keys = null;
    private SPExKeys m_Ex3Keys = null;

    SoftphoneButtons m_SoftPhoneButtons = null;
    SPAssignKeys m_AssignKeys = null;

    /// <summary>
    /// Index returned by AddPar in the constructor, used by GetPar in SetData to reach the station
    /// table.
    /// </summary>
    private int m_SpStationsPar;

    /// <summary>
    /// SetData sets this true when it starts and false before each of its returns; SetNull also
    /// sets it false.
    /// </summary>
    public bool m_Updating;

    /// <summary>
    /// Seznam povolenych tlacitek pro extender
    /// </summary>
    public class SPExtender
    {
      /// <summary>
      /// Seznam povolenych tlacitek pro extender
      /// </summary>
      public List<SPExtenderType> m_AllowedExtenders;
      /// <summary>
      /// Seznam povolenych tlacitek pro extender
      /// </summary>
      public SPExtender(params SPExtenderType[] Extenders)
      {
        // Copies the params array into a list; a call with no arguments gives an empty list.
        m_AllowedExtenders = new List<SPExtenderType>();
        foreach (SPExtenderType extender in Extenders)
        {
          m_AllowedExtenders.Add(extender);
        }
      }
    }
    /// <summary>
    /// Extender pole
    /// </summary>
    private SPExtender[] m_Extenders;

    /// <summary>
    /// Seznam podporovanych extanderu - default
    /// </summary>
    public enum SPAllowedExtenders
    {
      /// <summary>
      /// Seznam podporovanych extenderu - nic
      /// </summary>
      None,
      /// <summary>
      /// Seznam podporovanych extenderu - analog
      /// </summary>
      Analog,
      /// <summary>
      /// Seznam podporovanych extenderu - optiset
      /// </summary>
      Optiset,
      /// <summary>
      /// Seznam podporovanych extenderu - optipoint
      /// </summary>
      Optipoint,
      /// <summary>
      /// Seznam podporovanych extenderu - openstage
      /// </summary>
      Openstage
    }
    /// <summary>
    /// Set analog extenders
    /// </summary>
    private void SetAnalogExtenders()
    {
      // Four slots, each allowing S16 and S90. SetData enables combo n only when the array is
      // longer than n, so all four combos can be enabled.
      m_Extenders = new SPExtender[4];
      for (int i = 0; i < 4; i++)
      {
        m_Extenders[i] = new SPExtender(SPExtenderType.S16, SPExtenderType.S90);
      }
    }
    /// <summary>
    /// Set openstage
    /// </summary>
    private void SetOpenstageExtenders()
    {
      // A single slot allowing only S18, so SetData can enable only comboEx0.
      m_Extenders = new SPExtender[1];
      for (int i = 0; i < 1; i++)
      {
        m_Extenders[i] = new SPExtender(SPExtenderType.S18);
      }
    }
    /// <summary>
    /// Set optiset
    /// </summary>
    private void SetOptisetExtenders()
    {
      // With a null array, SetData leaves all four extender combos disabled.
      m_Extenders = null;
    }
    /// <summary>
    /// Sets allowed extenders
    /// </summary>
    private void SetExtenders(SPAllowedExtenders Type, DataRow row)
    {
      // Cleared first so that a type with no case (None) leaves no slots allowed.
      m_Extenders = null;
      // Each case fills the combo items, sets the allowed slots and then rewrites row values the
      // terminal cannot hold. Optipoint follows the Analog path. Optiset shows the analog items
      // but allows no slots and resets every extender to NONE.
      switch (Type)
      {
        case SPAllowedExtenders.Analog:
          FillAnalogExtenderCombos(row);
          SetAnalogExtenders();
          NullAnalogExtenders(row);
          break;
        case SPAllowedExtenders.Optipoint:
          FillAnalogExtenderCombos(row);
          SetAnalogExtenders();
          NullAnalogExtenders(row);
          break;
        case SPAllowedExtenders.Optiset:
          FillAnalogExtenderCombos(row);
          SetOptisetExtenders();
          NullExtenders(row);
          break;
        case SPAllowedExtenders.Openstage:
          FillOpenstageExtenderCombos(row);
          SetOpenstageExtenders();
          if ((string)row["TerminalId"] == "SIEMENS_OPENSTAGE_10T")
          {
            NullExtenders(row);
          }
          else
          {
            NullOpenstageExtenders(row);
          }
          break;
        default:
          NullExtenders(row);
          break;
      }
    }
    /// <summary>
    /// Fill analog extender combo
    /// </summary>
    private void FillAnalogExtenderCombos(DataRow row)
    {
      int i;
      // Fixed item order that SetData depends on: index 0 is SIEMENS_16, index 1 is SIEMENS_90,
      // and the last item is NONE.
      ComboBox[] combo = new ComboBox[] { m_SoftPhoneButtons.comboEx0, m_SoftPhoneButtons.comboEx1, m_SoftPhoneButtons.comboEx2, m_SoftPhoneButtons.comboEx3 };
      for (i = 0; i < 4; i++)
      {
        combo[i].Items.Clear();
        // SetData later removes or reinserts the SIEMENS_90 item at index 1 in comboEx2 and
        // comboEx3.
        combo[i].Items.Add(new SPComboItem("SOFTPHONE_66", "SIEMENS_16"));
        combo[i].Items.Add(new SPComboItem("SOFTPHONE_67", "SIEMENS_90"));
        combo[i].Items.Add(new SPComboItem("COMMON_NONE", "NONE"));
      }
    }
    /// <summary>
    /// Fill openstage extender combos
    /// </summary>
    private void FillOpenstageExtenderCombos(DataRow row)
    {
      int i;
      ComboBox[] combo = new ComboBox[] { m_SoftPhoneButtons.comboEx0, m_SoftPhoneButtons.comboEx1, m_SoftPhoneButtons.comboEx2, m_SoftPhoneButtons.comboEx3 };
      for (i = 0; i < 4; i++)
      {
        combo[i].Items.Clear();
        // Two items only: index 0 is SIEMENS_18 and the last item is NONE, matching the index
        // choices in SetData.
        combo[i].Items.Add(new SPComboItem("SOFTPHONE_110", "SIEMENS_18"));
        combo[i].Items.Add(new SPComboItem("COMMON_NONE", "NONE"));
      }
    }
    /// <summary>
    /// null analog extenders
    /// </summary>
    private void NullAnalogExtenders(DataRow row)
    {
      for (int i = 0; i < 4; i++)
      {
        // The "as string" cast turns DBNull into null, which does not match, so empty cells stay
        // as they are; only the openstage SIEMENS_18 value becomes NONE.
        if ((row["Extender" + i.ToString()] as string) == "SIEMENS_18")
        {
          row["Extender" + i.ToString()] = "NONE";
        }
      }
    }
    /// <summary>
    /// null openstage extenders
    /// </summary>
    private void NullOpenstageExtenders(DataRow row)
    {
      for (int i = 0; i < 4; i++)
      {
        // Analog-only values SIEMENS_16 and SIEMENS_90 become NONE; SIEMENS_18 and empty cells
        // stay as they are.
        if ((row["Extender" + i.ToString()] as string) == "SIEMENS_16" || (row["Extender" + i.ToString()] as string) == "SIEMENS_90")
        {
          row["Extender" + i.ToString()] = "NONE";
        }
      }
    }
    /// <summary>
    /// Nuluje extendery
    /// </summary>
    private void NullExtenders(DataRow row)
    {
      for (int i = 0; i < 4; i++)
      {
        // DBNull reads as null, and null differs from "NONE", so empty cells are also written as
        // "NONE".
        if ((row["Extender" + i.ToString()] as string) != "NONE")
        {
          row["Extender" + i.ToString()] = "NONE";
        }
      }
    }
    /// <summary>
    /// Prirazovani tlacitek a extenderu
    /// </summary>
    public SPAssign(SoftphoneButtons softphone_buttons, SPAssignKeys assign_keys, SPKeys keys,
      SPExKeys ex0_keys, SPExKeys ex1_keys, SPExKeys ex2_keys, SPExKeys ex3_keys,
      int station_par, int properties_par)
      : base(softphone_buttons)
    {
      m_Keys = keys;
      m_Ex0Keys = ex0_keys;
      m_Ex1Keys = ex1_keys;
      m_Ex2Keys = ex2_keys;
      m_Ex3Keys = ex3_keys;
      m_SoftPhoneButtons = softphone_buttons;
      // Registers the station parameter with the terminal column and the four extender columns
      // that SetData reads and rewrites.
      m_SpStationsPar = AddPar(station_par, true,
        new DbAssignColumn("TerminalId", typeof(string)),
        new DbAssignColumn("Extender0", typeof(string)),
        new DbAssignColumn("Extender1", typeof(string)),
        new DbAssignColumn("Extender2", typeof(string)),
        new DbAssignColumn("Extender3", typeof(string)));
      // The buttons form stays unassigned until the first SetData call.
      m_SoftPhoneButtons.m_Assigned = false;
      m_Updating = false;
      m_AssignKeys = assign_keys;
    }
    /// <summary>
    /// Nastavi data
    /// </summary>
    public override void SetData(SetDataEvent e)
    {
      m_Updating = true;
      m_SoftPhoneButtons.m_Assigned = true;
      // The view stays disabled on every early return; only the end of a full pass calls
      // SetEnabled(true).
      SetEnabled(false);
      if (e != null)
      {
        if (e.m_Type == SetDataEventType.Deleted)
        {
          m_Updating = false;
          return;
        }
      }
      DataView d = GetPar(m_SpStationsPar);
      if (d == null)
      {
        m_Updating = false;
        return;
      }
      // Exactly one row must match the formatted SpStationId; no match or duplicate ids go to
      // SetNull.
      DataRow[] row_array = d.Table.Select("Id=" + Convert.ToString(m_View.m_Accessor.FormatParam("Par(SpStationId)")));

      if (row_array.Length != 1)
      {
        SetNull();
        m_Updating = false;
        return;
      }
      
      // The chosen row is handed to the buttons form, and the extender columns are edited on that
      // same row below.
      m_SoftPhoneButtons.m_Row = row_array[0];

      Bitmap Ext1;
      // Selects the terminal combo item whose m_Value equals TerminalId; if no item matches, the
      // current selection is kept.
      for (int i = 0; i < m_SoftPhoneButtons.comboTerm.Items.Count; i++)
      {
        if (((SPComboItem)m_SoftPhoneButtons.comboTerm.Items[i]).m_Value == (string)row_array[0]["TerminalId"])
        {
          m_SoftPhoneButtons.comboTerm.SelectedItem = m_SoftPhoneButtons.comboTerm.Items[i];
          break;
        }
      }
      
      string terminal_id = (string)row_array[0]["TerminalId"];
      
      // Each known terminal sets a bitmap, a key layout and an extender family. OpenStage 10T uses
      // None, so all four of its extenders become NONE. An unknown id also gets None and then
      // SetNull, which blanks the picture and disables the combos.
      switch (terminal_id)
      {
          case "SIEMENS_OPTIPOINT_500_ADVANCE":
          SetTerminalBmp(AdminAPI.Properties.Resources.cornet_advance);
          m_Keys.Advance();
          SetExtenders(SPAllowedExtenders.Optipoint, row_array[0]);
          break;
          case "SIEMENS_OPTIPOINT_500_ENTRY":
          SetTerminalBmp(AdminAPI.Properties.Resources.cornet_entry);
          m_Keys.Entry();
          SetExtenders(SPAllowedExtenders.Optipoint, row_array[0]);
          break;
          case "SIEMENS_OPTIPOINT_500_BASIC":
          case "SIEMENS_OPTIPOINT_500_ECONOMY":
          case "SIEMENS_OPTIPOINT_500_STANDARD":
          SetTerminalBmp(AdminAPI.Properties.Resources.cornet_ekonomy);
          m_Keys.Economy();
          SetExtenders(SPAllowedExtenders.Optipoint, row_array[0]);
          break;
          case "SIEMENS_OPTISET_E_STANDARD":
          case "SIEMENS_OPTISET_E_ADVANCE_PLUS":
          SetTerminalBmp(AdminAPI.Properties.Resources.optiset_standart);
          m_Keys.OptisetStandart();
          SetExtenders(SPAllowedExtenders.Optiset, row_array[0]);
          break;
          case "SIEMENS_OPTISET_E_ENTRY":
          SetTerminalBmp(AdminAPI.Properties.Resources.optiset_entry);
          m_Keys.OptisetEntry();
          SetExtenders(SPAllowedExtenders.Optiset, row_array[0]);
          break;
          case "SIEMENS_OPENSTAGE_40T":
          SetTerminalBmp(AdminAPI.Properties.Resources.openstage_40);
          m_Keys.OpenStage40();
          SetExtenders(SPAllowedExtenders.Openstage, row_array[0]);
          break;
          case "SIEMENS_OPENSTAGE_10T":
          SetTerminalBmp(AdminAPI.Properties.Resources.openstage_10);
          m_Keys.OpenStage10();
          SetExtenders(SPAllowedExtenders.None, row_array[0]);
          break;
          case "SIEMENS_OPENSTAGE_15T":
          SetTerminalBmp(AdminAPI.Properties.Resources.openstage_15);
          m_Keys.OpenStage15();
          SetExtenders(SPAllowedExtenders.Openstage, row_array[0]);
          break;
          case "SIEMENS_OPENSTAGE_20T":
          SetTerminalBmp(AdminAPI.Properties.Resources.openstage_20);
          m_Keys.OpenStage20();
          SetExtenders(SPAllowedExtenders.Openstage, row_array[0]); 
          break;
        default:
          SetExtenders(SPAllowedExtenders.None, row_array[0]);
          SetNull();
          break;
      }
      
      // Counts SIEMENS_90 extenders in slots 0 to 2; a non-zero count removes the SIEMENS_90
      // choice from comboEx2 and comboEx3.
      int ext15 = 0;
      bool is_null;

      // EXTENDER 0
      is_null = false;
      // Slot 0 is enabled when at least one slot is allowed: four for Optipoint, one for
      // OpenStage.
      m_SoftPhoneButtons.comboEx0.Enabled = m_Extenders != null && m_Extenders.Length > 0;
      // DBNull reads as null and takes the else branch, which selects the last item (NONE).
      string extender = row_array[0]["Extender0"] as string;
      if (extender != null)
      {
        switch (extender)
        {
          case "SIEMENS_16":
            Ext1 = AdminAPI.Properties.Resources.extender_maly;
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext1 = Ext1;
            // Index 0 is SIEMENS_16 in the analog list.
            m_SoftPhoneButtons.comboEx0.SelectedIndex = 0;
            m_Ex0Keys.Extender(SPExtenderType.S16);
            break;
          // Index 0 is SIEMENS_18 in the openstage list. The key set for this extender is
          // configured inside SolveOpenstageExtenderBitmap, not here.
          case "SIEMENS_18":
            Ext1 = SolveOpenstageExtenderBitmap(terminal_id);
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext1 = Ext1;
            m_SoftPhoneButtons.comboEx0.SelectedIndex = 0;
            break;
          case "SIEMENS_90":
            Ext1 = AdminAPI.Properties.Resources.extender_velky;
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext1 = Ext1;
            // Index 1 is SIEMENS_90 in the analog list, and ext15 counts it.
            m_SoftPhoneButtons.comboEx0.SelectedIndex = 1;
            m_Ex0Keys.Extender(SPExtenderType.S90);
            ext15++;
            break;
          default:
            m_SoftPhoneButtons.i_Ext1 = null;
            m_Ex0Keys.Extender(SPExtenderType.None);
            m_SoftPhoneButtons.comboEx0.SelectedIndex = m_SoftPhoneButtons.comboEx0.Items.Count - 1;
            // is_null disables the next combo, so slots fill in order: slot 1 can be chosen only
            // while slot 0 holds an extender.
            is_null = true;
            break;
        }
      }
      else
      {
        m_SoftPhoneButtons.i_Ext1 = null;
        m_Ex0Keys.Extender(SPExtenderType.None);
        m_SoftPhoneButtons.comboEx0.SelectedIndex = m_SoftPhoneButtons.comboEx0.Items.Count - 1;
        is_null = true;
      }

      // EXTENDER 1
      m_SoftPhoneButtons.comboEx1.Enabled = m_Extenders != null && m_Extenders.Length > 1 && !is_null;
      is_null = false;
      // Places pictureBox2 by the value in slot 0; on an OpenStage 40T holding SIEMENS_18 it moves
      // down, otherwise it goes back to the top.
      SolveOpenstageExtenderPos(row_array, m_SoftPhoneButtons.pictureBox2, terminal_id, "Extender0");
      extender = row_array[0]["Extender1"] as string;
      if (extender != null)
      {
        switch (extender)
        {
          case "SIEMENS_16":
            Ext1 = AdminAPI.Properties.Resources.extender_maly;
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext2 = Ext1;
            m_SoftPhoneButtons.comboEx1.SelectedIndex = 0;
            m_Ex1Keys.Extender(SPExtenderType.S16);
            break;
          case "SIEMENS_18":
            Ext1 = SolveOpenstageExtenderBitmap(terminal_id);
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext2 = Ext1;
            m_SoftPhoneButtons.comboEx1.SelectedIndex = 0;
            break;
          case "SIEMENS_90":
            Ext1 = AdminAPI.Properties.Resources.extender_velky;
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext2 = Ext1;
            m_SoftPhoneButtons.comboEx1.SelectedIndex = 1;
            m_Ex1Keys.Extender(SPExtenderType.S90);
            ext15++;
            break;
          default:
            m_SoftPhoneButtons.i_Ext2 = null;
            m_Ex1Keys.Extender(SPExtenderType.None);
            m_SoftPhoneButtons.comboEx1.SelectedIndex = m_SoftPhoneButtons.comboEx1.Items.Count - 1;
            is_null = true;
            break;
        }
      }
      else
      {
        m_SoftPhoneButtons.i_Ext2 = null;
        m_Ex1Keys.Extender(SPExtenderType.None);
        m_SoftPhoneButtons.comboEx1.SelectedIndex = m_SoftPhoneButtons.comboEx1.Items.Count - 1;
        is_null = true;
      }
      // The same placement is applied to pictureBox3 from slot 1.
      SolveOpenstageExtenderPos(row_array, m_SoftPhoneButtons.pictureBox3, terminal_id, "Extender1");
      
      // EXTENDER 2
      m_SoftPhoneButtons.comboEx2.Enabled = m_Extenders != null && m_Extenders.Length > 2 && !is_null;
      
      // Example: Extender0 is SIEMENS_90, so ext15 is 1 and the three-item comboEx2 loses index 1
      // (SIEMENS_90), leaving SIEMENS_16 and NONE. When the count is 0, a list with fewer than
      // three items gets SIEMENS_90 back at index 1.
      if (ext15 != 0)
      {
        if (m_SoftPhoneButtons.comboEx2.Items.Count > 2)
        {
          m_SoftPhoneButtons.comboEx2.Items.Remove(m_SoftPhoneButtons.comboEx2.Items[1]);
        }
      }
      else
      {
        if (m_SoftPhoneButtons.comboEx2.Items.Count < 3)
        {
          m_SoftPhoneButtons.comboEx2.Items.Insert(1, new SPComboItem("SOFTPHONE_67", "SIEMENS_90"));
        }
      }

      is_null = false;
      extender = row_array[0]["Extender2"] as string;
      if (extender != null)
      {
        switch (extender)
        {
          case "SIEMENS_16":
            Ext1 = AdminAPI.Properties.Resources.extender_maly;
            m_Ex2Keys.Extender(SPExtenderType.S16);
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext3 = Ext1;
            m_SoftPhoneButtons.comboEx2.SelectedIndex = 0;
            break;
          case "SIEMENS_18":
            Ext1 = SolveOpenstageExtenderBitmap(terminal_id);
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext3 = Ext1;
            m_SoftPhoneButtons.comboEx2.SelectedIndex = 0;
            break;
          case "SIEMENS_90":
            Ext1 = AdminAPI.Properties.Resources.extender_velky;
            Ext1.MakeTransparent(Color.Fuchsia);
            m_SoftPhoneButtons.i_Ext3 = Ext1;
            m_Ex2Keys.Extender(SPExtenderType.S90);
            m_SoftPhoneButtons.comboEx2.SelectedIndex = 1;
            // Counting slot 2 here also removes SIEMENS_90 from comboEx3 below.
            ext15++;
            break;
          default:
            m_SoftPhoneButtons.i_Ext3 = null;
            m_Ex2Keys.Extender(SPExtenderType.None);
            // The last index tracks the current list length, so NONE is still chosen after an item
            // has been removed.
            m_SoftPhoneButtons.comboEx2.SelectedIndex = m_SoftPhoneButtons.comboEx2.Items.Count - 1;
            is_null = true;
            break;
        }
      }
      else
      {
        m_SoftPhoneButtons.i_Ext3 = null;
        m_Ex2Keys.Extender(SPExtenderType.None);
        m_SoftPhoneButtons.comboEx2.SelectedIndex = m_SoftPhoneButtons.comboEx2.Items.Count - 1;
        is_null = true;
      }

      // EXTENDER 3
      m_SoftPhoneButtons.comboEx3.Enabled = m_Extenders != null && m_Extenders.Length > 3 && !is_null;
      // Slot 2 decides the position of pictureBox4.
      SolveOpenstageExtenderPos(row_array, m_SoftPhoneButtons.pictureBox4, terminal_id, "Extender2");

      // This applies the same trim or restore as for comboEx2, now counting slots 0 to 2.
      if (ext15 != 0)
      {
        if (m_SoftPhoneButtons.comboEx3.Items.Count > 2)
        {
          m_SoftPhoneButtons.comboEx3.Items.Remove(m_SoftPhoneButtons.comboEx3.Items[1]);
        }
      }
      else
      {
        if (m_SoftPhoneButtons.comboEx3.Items.Count < 3)
        {
          m_SoftPhoneButtons.comboEx3.Items.Insert(1, new SPComboItem("SOFTPHONE_67", "SIEMENS_90"));
        }
      }
      
      is_null = false;
      extender = row_array[0]["Extender3"] as string;
      if (extender != null)
      {
          switch (extender)
          {
              case "SIEMENS_16":
                  Ext1 = AdminAPI.Properties.Resources.extender_maly;
                  Ext1.MakeTransparent(Color.Fuchsia);
                  m_SoftPhoneButtons.i_Ext4 = Ext1;
                  m_Ex3Keys.Extender(SPExtenderType.S16);
                  m_SoftPhoneButtons.comboEx3.SelectedIndex = 0;
                  break;
              case "SIEMENS_18":
                  Ext1 = SolveOpenstageExtenderBitmap(terminal_id);
                  Ext1.MakeTransparent(Color.Fuchsia);
                  m_SoftPhoneButtons.i_Ext4 = Ext1;
                  m_SoftPhoneButtons.comboEx3.SelectedIndex = 0;
                  break;
              case "SIEMENS_90":
                  Ext1 = AdminAPI.Properties.Resources.extender_velky;
                  Ext1.MakeTransparent(Color.Fuchsia);
                  m_SoftPhoneButtons.i_Ext4 = Ext1;
                  m_Ex3Keys.Extender(SPExtenderType.S90);
                  // Slot 3 does not add to ext15, because no later combo depends on it.
                  m_SoftPhoneButtons.comboEx3.SelectedIndex = 1;
                  break;
              default:
                  m_SoftPhoneButtons.comboEx3.SelectedIndex = m_SoftPhoneButtons.comboEx3.Items.Count - 1;
                  m_Ex3Keys.Extender(SPExtenderType.None);
                  m_SoftPhoneButtons.i_Ext4 = null;
                  break;
          }
      }
      else
      {
          m_SoftPhoneButtons.comboEx3.SelectedIndex = m_SoftPhoneButtons.comboEx3.Items.Count - 1;
          m_Ex3Keys.Extender(SPExtenderType.None);
          m_SoftPhoneButtons.i_Ext4 = null;
      }
      // Slot 3 decides the position of pictureBox5.
      SolveOpenstageExtenderPos(row_array, m_SoftPhoneButtons.pictureBox5, terminal_id, "Extender3");
      // Two SIEMENS_90 extenders in slots 0 and 1 disable slots 2 and 3, overriding the enabling
      // done above.
      if ((row_array[0]["Extender0"] as string) == "SIEMENS_90" && (row_array[0]["Extender1"] as string) == "SIEMENS_90")
      {
        m_SoftPhoneButtons.comboEx2.Enabled = false;
        m_SoftPhoneButtons.comboEx3.Enabled = false;
      }

      // Key titles are reloaded only after the key layouts and extender types are set, so they
      // land on the current keys.
      if (m_AssignKeys != null)
      {
        m_AssignKeys.SetData(null);
      }
      m_SoftPhoneButtons.Repaint();
      m_Updating = false;
      SetEnabled(true);
    }
    /// <summary>
    /// Solve openstage ex. position
    /// </summary>
    private void SolveOpenstageExtenderPos(DataRow[] sp_row, PictureBox box, string terminal_id, string col)
    {
      // Only an OpenStage 40T with SIEMENS_18 in the given column gets a Top of 67. Every other
      // case resets Top to 0, which clears an offset left by an earlier station.
      if (terminal_id == "SIEMENS_OPENSTAGE_40T" &&
        (sp_row[0][col] as string) == "SIEMENS_18")
      {
        box.Top = 67;
      }
      else
      {
        box.Top = 0;
      }
    }
    /// <summary>
    /// Solve openstage bitmap
    /// </summary>
    private Bitmap SolveOpenstageExtenderBitmap(string terminal_id)
    {
      Bitmap bmp;

      // The OpenStage 40T gets its own bitmap, and -66 is passed to m_Ex0Keys; other terminals get
      // openstage_ex1 and no extra argument.
      if (terminal_id == "SIEMENS_OPENSTAGE_40T")
      {
        bmp = AdminAPI.Properties.Resources.openstage_ex;
        m_Ex0Keys.Extender(SPExtenderType.S18, -66);
      }
      else
      {
        bmp = AdminAPI.Properties.Resources.openstage_ex1;
        m_Ex0Keys.Extender(SPExtenderType.S18);
      }

      return bmp;
    }
    /// <summary>
    /// Nastaveni bitmapy pro terminal
    /// </summary>
    private void SetTerminalBmp(Bitmap res)
    {
      Bitmap r = res;
      // MakeTransparent turns Fuchsia pixels on the given bitmap transparent before it is shown.
      r.MakeTransparent(Color.Fuchsia);
      m_SoftPhoneButtons.i_Terminal = r;
    }
    /// <summary>
    /// Vse null
    /// </summary>
    private void SetNull()
    {
      // Blanks the terminal and all extender images and clears the main key layout. It disables
      // the four combos and selects their last item, which is NONE in both fill lists.
      m_SoftPhoneButtons.i_Terminal = null;
      m_Keys.None();
      m_SoftPhoneButtons.i_Ext1 = null;
      m_SoftPhoneButtons.i_Ext2 = null;
      m_SoftPhoneButtons.i_Ext3 = null;
      m_SoftPhoneButtons.i_Ext4 = null;
      m_SoftPhoneButtons.comboEx0.Enabled = false;
      m_SoftPhoneButtons.comboEx1.Enabled = false;
      m_SoftPhoneButtons.comboEx2.Enabled = false;
      m_SoftPhoneButtons.comboEx3.Enabled = false;
      m_SoftPhoneButtons.comboEx0.SelectedIndex = m_SoftPhoneButtons.comboEx0.Items.Count - 1;
      m_SoftPhoneButtons.comboEx1.SelectedIndex = m_SoftPhoneButtons.comboEx1.Items.Count - 1;
      m_SoftPhoneButtons.comboEx2.SelectedIndex = m_SoftPhoneButtons.comboEx2.Items.Count - 1;
      m_SoftPhoneButtons.comboEx3.SelectedIndex = m_SoftPhoneButtons.comboEx3.Items.Count - 1;
      
      // When this runs from SetData's unknown-terminal branch, the flag is already false for the
      // rest of that pass.
      m_Updating = false;
      m_SoftPhoneButtons.Repaint();
    }
	}

  /// <summary>
  /// Priradovani loznych identifikátoru ke klávesám
  /// </summary>
  public class SPAssignKeys : DbAssignCommon
  {
    /// <summary>
    /// Index of the key parameter registered in the constructor and read by GetPar.
    /// </summary>
    private int m_KeysPar;
    private SPKeys m_Keys;
    private SPExKeys m_Ex0Keys;
    private SPExKeys m_Ex1Keys;
    private SPExKeys m_Ex2Keys;
    private SPExKeys m_Ex3Keys;

    /// <summary>
    /// Priradovani loznych identifikátoru ke klávesám
    /// </summary>
    public SPAssignKeys(SoftphoneButtons soft_buttons, SPKeys keys, SPExKeys ex0_keys, 
      SPExKeys ex1_keys, SPExKeys ex2_keys, SPExKeys ex3_keys, int keys_par)
      : base(soft_buttons)
    {
      // Registers the key table by the station foreign key and the key title; SetData also reads a
      // PrimaryKey_KeyId column.
      m_KeysPar = AddPar(keys_par, true,
        new DbAssignColumn("PrimaryKey_SpStationId", typeof(decimal)),
        new DbAssignColumn("Title", typeof(string)));
      m_Keys = keys;
      m_Ex0Keys = ex0_keys;
      m_Ex1Keys = ex1_keys;
      m_Ex2Keys = ex2_keys;
      m_Ex3Keys = ex3_keys;
    }

    /// <summary>
    /// Nastavi data
    /// </summary>
    public override void SetData(SetDataEvent e)
    {
      int i;

      DataView d = GetPar(m_KeysPar);

      // If the table is missing, this returns before any key is cleared and leaves the view
      // disabled.
      SetEnabled(false);

      if (d == null)
      {
        return;
      }
      // Selects every key row whose PrimaryKey_SpStationId equals the current SpStationId.
      DataRow[] row_array = d.Table.Select("PrimaryKey_SpStationId=" + Convert.ToString(m_View.m_Accessor.FormatParam("Par(SpStationId)")));
      // nulluji vsechno
      for (int k = 0; k < m_Keys.m_Keys.Count; k++)
      {
        // Every key on all five sets is cleared before any assignment, so keys with no row end up
        // empty even when no row matches.
        m_Keys.m_Keys[k].Null();
      }
      for (int k = 0; k < m_Ex0Keys.m_Keys.Count; k++)
      {
        m_Ex0Keys.m_Keys[k].Null();
      }
      for (int k = 0; k < m_Ex1Keys.m_Keys.Count; k++)
      {
        m_Ex1Keys.m_Keys[k].Null();
      }
      for (int k = 0; k < m_Ex2Keys.m_Keys.Count; k++)
      {
        m_Ex2Keys.m_Keys[k].Null();
      }
      for (int k = 0; k < m_Ex3Keys.m_Keys.Count; k++)
      {
        m_Ex3Keys.m_Keys[k].Null();
      }

      // With no rows the keys stay cleared and the view stays disabled.
      if (row_array.Length == 0)
      {
        return;
      }

      // priradi data
      foreach (DataRow row in row_array)
      {
        // The key id chooses the set: ids below 24 go to the main keys. Each extender block starts
        // at a multiple of 256 and holds 90 keys. Example: id 517 lies in 512 to 601, so it goes
        // to m_Ex1Keys index 5; id 300 goes to m_Ex0Keys index 44. Ids outside these ranges are
        // ignored.
        i = Convert.ToInt32((decimal)row["PrimaryKey_KeyId"]);
        if (i < 24)
        {
          // A DBNull title is passed as null text.
          m_Keys.m_Keys[i].SetText(row["Title"] == DBNull.Value ? null : (string)row["Title"]);
          // The matching data row is kept on the key along with its title.
          m_Keys.m_Keys[i].m_Row = row;
        }

 				if (i > 255 && i < 346)
        {
          m_Ex0Keys.m_Keys[i - 256].SetText(row["Title"] == DBNull.Value ? 
            null : (string)row["Title"]);
          m_Ex0Keys.m_Keys[i - 256].m_Row = row;
        }
 				if (i > 511 && i < 602)
        {
          m_Ex1Keys.m_Keys[i - 512].
            SetText(row["Title"] == DBNull.Value ? null : (string)row["Title"]);
          m_Ex1Keys.m_Keys[i - 512].m_Row = row;
        }
        if (i > 767 && i < 858)
        {
          m_Ex2Keys.m_Keys[i - 768].
            SetText(row["Title"] == DBNull.Value ? null : (string)row["Title"]);
          m_Ex2Keys.m_Keys[i - 768].m_Row = row;
        }
        if (i > 1023 && i < 1114)
        {
          m_Ex3Keys.m_Keys[i - 1024].
            SetText(row["Title"] == DBNull.Value ? null : (string)row["Title"]);
          m_Ex3Keys.m_Keys[i - 1024].m_Row = row;
        }
      }
      SetEnabled(true);
    }
  }
}
