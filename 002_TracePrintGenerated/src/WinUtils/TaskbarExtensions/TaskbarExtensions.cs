/*
 * Declares a rectangle struct of four private ints and two enums whose nonzero values are single
 * bits (1, 2, 4, 8), though neither carries [Flags].
 */
namespace WinUtils.TaskbarExtensions {
  public struct RECT {
    private int left;
    private int top;
    private int right;
    private int bottom;
  }

  public enum TBPFLAG {
    TBPF_NOPROGRESS = 0,
    TBPF_INDETERMINATE = 1,
    TBPF_NORMAL = 2,
    TBPF_ERROR = 4,
    TBPF_PAUSED = 8
  }

  public enum THUMBBUTTONMASK {
    THB_BITMAP = 1,
    THB_ICON = 2,
    THB_TOOLTIP = 4,
    THB_FLAGS = 8
  }
}
