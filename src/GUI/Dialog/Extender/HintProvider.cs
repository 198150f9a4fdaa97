using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GUI.Dialog.Extender
{
    /// <summary>
    /// Hover hints for a dialog's controls: a ToolTip with a title and an icon, whose text is
    /// wrapped at spaces into lines no wider than MaxWidth pixels.
    /// </summary>
    public class HintProvider : ToolTip
    {
        #region Field
        private int m_maxWidth = 0;
        #endregion

        #region Property
        public string Title
        {
            get { return ToolTipTitle; }
            set { ToolTipTitle = value; }
        }

        public ToolTipIcon Icon
        {
            get { return ToolTipIcon; }
            set { ToolTipIcon = value; }
        }

        /// <summary>
        /// Widest hint line in pixels; 0 leaves the text as given. Applies to hints set afterwards.
        /// </summary>
        public int MaxWidth
        {
            get { return m_maxWidth; }
            set { m_maxWidth = value; }
        }
        #endregion

        #region Method
        public void SetHint(Control control, string text)
        {
            SetToolTip(control, Wrap(text, control.Font));
        }

        /// <summary>
        /// Fills each line word by word while it still fits MaxWidth; a single word wider than
        /// that stays whole on its own line.
        /// </summary>
        private string Wrap(string text, Font font)
        {
            if (m_maxWidth <= 0 || string.IsNullOrEmpty(text))
                return text;

            StringBuilder wrapped = new StringBuilder();
            string line = string.Empty;
            foreach (string word in text.Split(' '))
            {
                string candidate = line.Length == 0 ? word : line + " " + word;
                if (line.Length > 0 && TextRenderer.MeasureText(candidate, font).Width > m_maxWidth)
                {
                    wrapped.AppendLine(line);
                    line = word;
                }
                else
                {
                    line = candidate;
                }
            }
            wrapped.Append(line);
            return wrapped.ToString();
        }
        #endregion
    }
}
