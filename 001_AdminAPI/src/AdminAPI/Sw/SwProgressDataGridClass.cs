/*
 * Supplies the grid cell editors for a list of progress steps, where each row's Action string
 * decides which other cells are shown and editable. The priority, source and number editors look
 * up their column indexes in ViewChanged and use them in Get, BeginEdit and EndEdit. A missing
 * column leaves an index at -1, and the editor then shows nothing and refuses editing. The
 * priority editor packs an ordering of the FILE, TONE and AUX sources into one integer made of
 * three 3-bit slots. It offers the six orders as combo items for PLAY_SOUND rows and hands
 * PLAY_SEQUENCE rows to the base combo.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using CommonUtils;
using Wrapper;

namespace AdminAPI.Sw
{
  internal class SwProgressDataGridItemAction : DbFastDataGridComboBox
  {
    public SwProgressDataGridItemAction(DbAssignFastDataGrid grid)
      : base(grid)
    {
    }
    
    public override void EndEdit(DataRow row)
    {
      base.EndEdit(row);
    }
  }

  internal class SwProgressDataGridItemPriority : DbFastDataGridComboBox
  {
    /// <summary>
    /// Declaration order is also combo item order: BeginEdit adds the items in this order and
    /// EndEdit casts SelectedIndex straight back to this enum, so the values must stay 0 to 5 in
    /// this sequence.
    /// </summary>
    private enum SwProgressSourcePriority
    {
      FileToneAux = 0,
      FileAuxTone = 1,
      AuxToneFile = 2,
      AuxFileTone = 3,
      ToneAuxFile = 4,
      ToneFileAux = 5
    }

    /// <summary>
    /// Column indexes found by ViewChanged; -1 means the bound table has no such column.
    /// </summary>
    private int m_ActionPos;
    private int m_PriorityPos;
    private int m_FilePos;
    private int m_TonePos;
    private int m_AuxPos;

    public SwProgressDataGridItemPriority(DbAssignFastDataGrid grid)
      : base(grid)
    {
      m_ActionPos = -1;
      m_PriorityPos = -1;
      m_FilePos = -1;
      m_TonePos = -1;
      m_AuxPos = -1;
    }

    //--------------------------------------------------------------------------------------
    // Action handling

    private void ActionGetSource(
      int value,
      out int first,
      out int second,
      out int third
      )
    {
      // Splits a packed priority into three 3-bit slots, lowest bits first; for 209 this gives
      // 209&7=1, (209>>3)&7=2 and (209>>6)&7=3.
      first = (value & 7);
      second = (value >> 3 & 7);
      third = (value >> 6 & 7);
    }

    /// <summary>
    /// Inverse of ActionGetSource: each source id is masked to 3 bits and shifted into its slot, so
    /// ids above 7 lose their high bits; (1, 2, 3) gives 1 | 16 | 192 = 209.
    /// </summary>
    private int ActionGetValue(
      int first,
      int second,
      int third
      )
    {
      return (first & 7) | ((second & 7) << 3) | ((third & 7) << 6);
    }

    /// <summary>
    /// Maps a stored priority to one of the six orders by comparing its first two slots with the
    /// FILE, TONE and AUX values of the SW_PROGRESS_SOURCE enum; the third slot follows from the
    /// other two and is ignored. With no view, no such enum, or a first slot that matches none of
    /// the three, the result falls back to FileToneAux.
    /// </summary>
    private SwProgressSourcePriority PriorityValueToEnum(
      int priority
      )
    {
      DbEnum enum_one;
      int first;
      int second;
      int third;
      DbBasicView view;

      view = m_Grid.GetView();

      if (view == null) return SwProgressSourcePriority.FileToneAux;

      enum_one = view.m_Accessor.GetEnumByName("SW_PROGRESS_SOURCE");

      if (enum_one == null) return SwProgressSourcePriority.FileToneAux;
      
      int FILE;
      int TONE;
      int AUX;

      enum_one.GetValue("FILE", out FILE);
      enum_one.GetValue("TONE", out TONE);
      enum_one.GetValue("AUX", out AUX);

      int unused;
      ActionGetSource(priority, out first, out second, out unused);

      // Inside each branch the second slot only chooses between the two remaining orders, so any
      // value other than the one tested selects the alternative.
      if (first == FILE)
      {
        if (second == TONE)
          return SwProgressSourcePriority.FileToneAux;
        else
          return SwProgressSourcePriority.FileAuxTone;
      }
      if (first == TONE)
      {
        if (second == FILE)
          return SwProgressSourcePriority.ToneFileAux;
        else
          return SwProgressSourcePriority.ToneAuxFile;
      }
      if (first == AUX)
      {
        if (second == FILE)
          return SwProgressSourcePriority.AuxFileTone;
        else
          return SwProgressSourcePriority.AuxToneFile;
      }
      return SwProgressSourcePriority.FileToneAux;
    }

    /// <summary>
    /// Builds the packed value for an order from the current enum values of the three sources. It
    /// returns 0 when the view or enum is missing or the order is outside the six cases, for
    /// example the -1 that EndEdit casts when no combo item is selected.
    /// </summary>
    private int EnumToPriorityValue(DataRow row, SwProgressSourcePriority enumValue)
    {
      int result;
      int file;
      int tone;
      int aux;
      DbEnum enum_one;
      DbBasicView view;

      view = m_Grid.GetView();

      if (view == null) return 0;

      enum_one = view.m_Accessor.GetEnumByName("SW_PROGRESS_SOURCE");

      if (enum_one == null) return 0;

      enum_one.GetValue("FILE", out file);
      enum_one.GetValue("TONE", out tone);
      enum_one.GetValue("AUX", out aux);

      switch (enumValue)
      {
        case SwProgressSourcePriority.FileToneAux:
          result = ActionGetValue(file, tone, aux);
          break;
        case SwProgressSourcePriority.FileAuxTone:
          result = ActionGetValue(file, aux, tone);
          break;
        case SwProgressSourcePriority.AuxToneFile:
          result = ActionGetValue(aux, tone, file);
          break;
        case SwProgressSourcePriority.AuxFileTone:
          result = ActionGetValue(aux, file, tone);
          break;
        case SwProgressSourcePriority.ToneAuxFile:
          result = ActionGetValue(tone, aux, file);
          break;
        case SwProgressSourcePriority.ToneFileAux:
          result = ActionGetValue(tone, file, aux);
          break;
        default:
          result = 0;
          break;
      }
      return result;
    }

    /// <summary>
    /// Combo text for an order: three localized labels joined by " : "; an order outside the six
    /// cases yields an empty string.
    /// </summary>
    private string GetName(SwProgressSourcePriority enumValue)
    {
      StringBuilder result = new StringBuilder();

      switch (enumValue)
      {
        case SwProgressSourcePriority.FileToneAux:
          result.AppendFormat("{0} : {1} : {2}",
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_FILE"),
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_TONE"),
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_AUX"));
          break;
        case SwProgressSourcePriority.FileAuxTone:
          result.AppendFormat("{0} : {1} : {2}",
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_FILE"),
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_AUX"),
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_TONE"));
          break;
        case SwProgressSourcePriority.AuxToneFile:
          result.AppendFormat("{0} : {1} : {2}",
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_AUX"),
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_TONE"),
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_FILE"));
          break;
        case SwProgressSourcePriority.AuxFileTone:
          result.AppendFormat("{0} : {1} : {2}", 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_AUX"), 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_FILE"), 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_TONE"));
          break;
        case SwProgressSourcePriority.ToneAuxFile:
          result.AppendFormat("{0} : {1} : {2}", 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_TONE"), 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_AUX"), 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_FILE"));
          break;
        case SwProgressSourcePriority.ToneFileAux:
          result.AppendFormat("{0} : {1} : {2}", 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_TONE"), 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_FILE"), 
            National.GetText("SW_PROGRESS_SEQ_PRIORITY_AUX"));
          break;
        default:
          break;
      }
      return result.ToString();
    }

    // overrides

    public override void ViewChanged(
      DataView data_view
      )
    {
      m_ActionPos = -1;
      m_PriorityPos = -1;

      if (data_view != null)
      {
        // IndexOf returns -1 for a missing column, which makes Get, BeginEdit and EndEdit back out
        // early.
        m_ActionPos = data_view.Table.Columns.IndexOf("Action");
        m_PriorityPos = data_view.Table.Columns.IndexOf("Priority");
        m_FilePos = data_view.Table.Columns.IndexOf("FileSourceId");
        m_TonePos = data_view.Table.Columns.IndexOf("ToneSourceId");
        m_AuxPos = data_view.Table.Columns.IndexOf("AuxSourceId");
      }
      base.ViewChanged(data_view);
    }

    /// <summary>
    /// Shows the localized source order for PLAY_SOUND rows and the base combo text for
    /// PLAY_SEQUENCE rows. Every other action, or a missing action or priority column, gives an
    /// empty cell.
    /// </summary>
    public override string Get(
      DataRow row,
      bool edit
      )
    {
       if (m_ActionPos == -1 ||
          m_PriorityPos == -1)
        return string.Empty;

      switch ((string)row[m_ActionPos])
      {
        case "PLAY_SOUND":
          {
            SwProgressSourcePriority val;
            // EndEdit stores the priority as a decimal, so Convert is used; a direct int cast
            // would throw on a boxed decimal.
            int v = Convert.ToInt32(row[m_PriorityPos]);
            val = PriorityValueToEnum(v);
            return GetName(val);
          }
        case "PLAY_SEQUENCE":
          return base.Get(row, edit);
        default:
          break;
      }
      return string.Empty;
    }

    /// <summary>
    /// Returns true when an editor is ready for the row. For PLAY_SOUND the grid's combo is filled
    /// here with the six orders, PLAY_SEQUENCE rows go to the base combo, and any other action
    /// cannot be edited.
    /// </summary>
    public override bool BeginEdit(
      DataRow row
      )
    {
      ComboBox combo = Grid.GetComboBox();

      if (m_ActionPos == -1 ||
        m_PriorityPos == -1) return false;

      switch ((string)row[m_ActionPos])
      {
        case "PLAY_SOUND":
         {
            combo.Items.Clear();
            // Sorting is turned off so that each item's index equals its enum value, which EndEdit
            // depends on when it converts SelectedIndex back.
            combo.Sorted = false;
            combo.Items.Add(GetName(SwProgressSourcePriority.FileToneAux));
            combo.Items.Add(GetName(SwProgressSourcePriority.FileAuxTone));
            combo.Items.Add(GetName(SwProgressSourcePriority.AuxToneFile));
            combo.Items.Add(GetName(SwProgressSourcePriority.AuxFileTone));
            combo.Items.Add(GetName(SwProgressSourcePriority.ToneAuxFile));
            combo.Items.Add(GetName(SwProgressSourcePriority.ToneFileAux));
            SwProgressSourcePriority val;
            int v = Convert.ToInt32(row[m_PriorityPos]);
            val = PriorityValueToEnum(v);
            // Preselects the order currently stored in the row.
            if ((int)val < combo.Items.Count)
              combo.SelectedIndex = (int)val;
            Grid.SetComboBox();
            return true;
         }
        case "PLAY_SEQUENCE":
          return base.BeginEdit(row);
        default:
          break;
      }
      return false;
    }

    /// <summary>
    /// For PLAY_SOUND rows, writes the packed value of the selected order into the priority column
    /// as a decimal, inside a BeginEdit/EndEdit pair on the row. It then turns sorting back on for
    /// the combo that BeginEdit left unsorted. Every other action, PLAY_SEQUENCE included, is
    /// committed by the base combo.
    /// </summary>
    public override void EndEdit(
      DataRow row
      )
    {
      if (m_ActionPos == -1 ||
        m_PriorityPos == -1)
        return;
      
      switch ((string)row[m_ActionPos])
      {
        case "PLAY_SOUND":
         {
            row.BeginEdit();
            row[m_PriorityPos] =
              Convert.ToDecimal(EnumToPriorityValue(
              row,
              (SwProgressSourcePriority)(Grid.GetComboBox()).SelectedIndex));
            row.EndEdit();

            (Grid.GetComboBox()).Sorted = true;
            break;
         }
        default:
          base.EndEdit(row);
          break;
      }
    }
  }

  // ******************************************************************

  public class SwProgressDataGridItemSource : DbFastDataGridComboBox
  {
    /// <summary>
    /// Index of the Action column, or -1 until ViewChanged finds it.
    /// </summary>
    private int m_ActionPos;

    public SwProgressDataGridItemSource(DbAssignFastDataGrid grid)
      : base(grid)
    {
      m_ActionPos = -1;
    }

    /// <summary>
    /// Only PLAY_SOUND rows have a source to show or edit.
    /// </summary>
    private bool CheckAction(
      string action)
    {
      switch (action)
      {
        case "PLAY_SOUND":
          return true;
        default:
          return false;
      }
    }

    public override void ViewChanged(
      DataView data_view
      )
    {
      m_ActionPos = -1;

      if (data_view != null)
      {
        m_ActionPos = data_view.Table.Columns.IndexOf("Action");
      }
      base.ViewChanged(data_view);
    }

    public override string Get(
      DataRow row,
      bool edit
      )
    {
      // Both ColumnPos and the Action column must be found; otherwise the cell stays empty.
      if (ColumnPos == -1 ||
        m_ActionPos == -1)
        return string.Empty;
      
      if (!CheckAction((string)row[m_ActionPos]))
        return string.Empty;
      
      return base.Get(row, edit);
    }

    public override bool BeginEdit(
      DataRow row
      )
    {
      if (ColumnPos == -1 ||
        m_ActionPos == -1)
        return false;
      
      // Rows whose action is not PLAY_SOUND cannot have their source edited.
      if (!CheckAction((string)row[m_ActionPos]))
        return false;
      
      return base.BeginEdit(row);
    }
  }

  // ******************************************************************

  internal class SwProgressDataGridItemNumber : FastDataGridItem
  {
    /// <summary>
    /// Selects which action list CheckAction applies; it is fixed at construction.
    /// </summary>
    private SwProgressNumber m_NumberType;
    private int m_ActionPos;

    public SwProgressDataGridItemNumber(SwProgressNumber type) : base()
    {
      m_NumberType = type;
      m_ActionPos = -1;
    }

    public override void EndEdit(DataRow row)
    {
      // An empty text box is committed as -1, so clearing the cell stores -1 instead of passing
      // empty text to the base commit.
      if (Grid.GetTextBox().Text == "")
      { 
        Grid.GetTextBox().Text = "-1";
      }
      base.EndEdit(row);
    }

    /// <summary>
    /// Duration is shown for PLAY_SOUND, PAUSE, OFF and PLAY_SEQUENCE rows, and Repeat for
    /// PLAY_SOUND, AGAIN, PLAY_SEQUENCE and REPEAT rows. Any other number type is hidden for every
    /// action.
    /// </summary>
    private bool CheckAction(
      string action)
    {
      switch (m_NumberType)
      {
        case SwProgressNumber.Duration:
          if (action == "PLAY_SOUND" ||
            action == "PAUSE" ||
            action == "OFF" ||
            action == "PLAY_SEQUENCE")
            return true;
          else
            return false;
        case SwProgressNumber.Repeat:
          if (action == "PLAY_SOUND" ||
            action == "AGAIN" ||
            action == "PLAY_SEQUENCE" ||
            action == "REPEAT")
            return true;
          else
            return false;
        default:
          return false;
      }
    }

    public override void ViewChanged(
      DataView data_view
      )
    {
      m_ActionPos = -1;

      if (data_view != null)
      {
        m_ActionPos = data_view.Table.Columns.IndexOf("Action");
      }
      base.ViewChanged(data_view);
    }

    public override string Get(
      DataRow row,
      bool edit
      )
    {
      // The cell stays empty unless both columns exist and the row's action uses this number type.
      if (ColumnPos == -1 ||
        m_ActionPos == -1)
        return string.Empty;

      if (!CheckAction((string)row[m_ActionPos]))
        return string.Empty;

      return base.Get(row, edit);
    }

    public override bool BeginEdit(
      DataRow row
      )
    {
      // Editing is allowed under the same conditions under which Get shows a value.
      if (ColumnPos == -1 ||
        m_ActionPos == -1)
        return false;

      if (!CheckAction((string)row[m_ActionPos]))
        return false;

      return base.BeginEdit(row);
    }
  }
}
