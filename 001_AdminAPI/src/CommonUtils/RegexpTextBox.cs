/*
 * Text box that tests its text against a regular expression and can optionally refuse typed
 * characters that would break the match.
 */
using System.Windows.Forms;

namespace CommonUtils {
    public class RegexpTextBox : TextBox {
        public bool CheckOnKeyPress {
            get { return _CheckOnKeyPress; }
            set { _CheckOnKeyPress = value; }
        }

        public string Regexp {
            get { return _regularExpression.ToString(); }
            set { _regularExpression = new System.Text.RegularExpressions.Regex(value); }
        }

        public RegexpTextBox() {
            // An empty pattern matches any text.
            Regexp = "";
            _CheckOnKeyPress = false;
        }

        /// <summary>
        /// Tests the current text with the typed character appended at the end, whatever the caret
        /// position, and always lets backspace (character 8) through. The pattern is unanchored, so
        /// it needs ^ and $ to constrain the whole text.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e) {
            if (CheckOnKeyPress && (e.KeyChar != 8) && !_regularExpression.IsMatch(Text + e.KeyChar)) {
                e.Handled = true; // ignore unallowed character
            }
            else {
                base.OnKeyPress(e);
            }
        }

        public bool IsValid() {
            return _regularExpression.IsMatch(Text);
        }

        // =============================================================================
        // Variables

        private System.Text.RegularExpressions.Regex _regularExpression;
        private bool _CheckOnKeyPress;
    }
}
