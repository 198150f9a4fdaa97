/*
 * Keeps one colour per welding parameter set and provides the property-grid drop-down that picks a
 * set's ID. The colour list starts with generated defaults: 16 hues at 8 brightness levels.
 * UpdateColorList overwrites entries and can grow the list. Draw code, the drop-down items and the
 * value swatch all index the list by ID - 1, so the list must have at least as many entries as the
 * highest ID in use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// The colours of the 128 welding parameter sets (index = parameter ID - 1) and the
    /// property-grid editor that picks a parameter ID.
    /// </summary>
    public class WeldingParameterIDEditor
    {
        #region 상수 정의,열거형
        /// <summary>
        /// Matches the 128 enum members, so each ID has a default colour.
        /// </summary>
        private const int ParameterCount = 128;

        /// <summary>
        /// Welding parameter set IDs; the value is the 1-based ID.
        /// </summary>
        public enum eWeldingParamterID
        {
            ID1 = 1, ID2, ID3, ID4, ID5, ID6, ID7, ID8,
            ID9, ID10, ID11, ID12, ID13, ID14, ID15, ID16,
            ID17, ID18, ID19, ID20, ID21, ID22, ID23, ID24,
            ID25, ID26, ID27, ID28, ID29, ID30, ID31, ID32,
            ID33, ID34, ID35, ID36, ID37, ID38, ID39, ID40,
            ID41, ID42, ID43, ID44, ID45, ID46, ID47, ID48,
            ID49, ID50, ID51, ID52, ID53, ID54, ID55, ID56,
            ID57, ID58, ID59, ID60, ID61, ID62, ID63, ID64,
            ID65, ID66, ID67, ID68, ID69, ID70, ID71, ID72,
            ID73, ID74, ID75, ID76, ID77, ID78, ID79, ID80,
            ID81, ID82, ID83, ID84, ID85, ID86, ID87, ID88,
            ID89, ID90, ID91, ID92, ID93, ID94, ID95, ID96,
            ID97, ID98, ID99, ID100, ID101, ID102, ID103, ID104,
            ID105, ID106, ID107, ID108, ID109, ID110, ID111, ID112,
            ID113, ID114, ID115, ID116, ID117, ID118, ID119, ID120,
            ID121, ID122, ID123, ID124, ID125, ID126, ID127, ID128
        }
        #endregion

        #region 색상 목록
        /// <summary>
        /// Colour of each parameter set, index = ID - 1. Filled with distinct default colours
        /// until the recipe's parameter table replaces them.
        /// </summary>
        public static List<Color> weldingColorList = CreateDefaultColorList();

        /// <summary>
        /// 16 hues at 8 brightness levels, so no two defaults are alike.
        /// </summary>
        private static List<Color> CreateDefaultColorList()
        {
            List<Color> colors = new List<Color>();
            for (int i = 0; i < ParameterCount; i++)
            {
                // i % 16 steps the hue by 22.5 degrees around the wheel, and integer i / 16 lowers
                // the brightness by 0.08 per row of 16. For example, i = 17 gives hue 22.5 and
                // value 0.92, and the last row gives 0.44.
                double hue = (i % 16) * 22.5;
                double value = 1.0 - (i / 16) * 0.08;
                colors.Add(ColorFromHsv(hue, value));
            }
            return colors;
        }

        private static Color ColorFromHsv(double hue, double value)
        {
            // Full saturation, so the minimum channel p is always 0. For example, hue 22.5 and
            // value 1 give sector 0 and f = 0.375, which is RGB (255, 96, 0).
            int sector = (int)(hue / 60) % 6;
            double f = hue / 60 - Math.Floor(hue / 60);
            int v = (int)Math.Round(value * 255);
            int p = 0;
            int q = (int)Math.Round(value * (1 - f) * 255);
            int t = (int)Math.Round(value * f * 255);
            switch (sector)
            {
                case 0: return Color.FromArgb(v, t, p);
                case 1: return Color.FromArgb(q, v, p);
                case 2: return Color.FromArgb(p, v, t);
                case 3: return Color.FromArgb(p, q, v);
                case 4: return Color.FromArgb(t, p, v);
                // Covers sector 5, the hues from 300 up to 360.
                default: return Color.FromArgb(v, p, q);
            }
        }

        /// <summary>
        /// Sets the colour of the parameter set at the 0-based index (ID - 1). A table longer
        /// than the list extends it.
        /// </summary>
        public static void UpdateColorList(int index, Color color)
        {
            // Any gap up to index is filled with the same colour before the entry is set. For
            // example, a list of 128 and index 130 appends three entries, at 128, 129 and 130.
            while (weldingColorList.Count <= index)
                weldingColorList.Add(color);
            weldingColorList[index] = color;
        }
        #endregion

        /// <summary>
        /// Property-grid editor of a parameter ID: a drop-down list of the IDs, each with its
        /// colour swatch, and the swatch beside the value.
        /// </summary>
        public class WeldingParamterNoUITypeEditor : UITypeEditor
        {
            private IWindowsFormsEditorService m_editorService = null;

            public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
            {
                return UITypeEditorEditStyle.DropDown;
            }

            public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                // Without the editor service there is nowhere to show the drop-down, so the value
                // comes back unchanged.
                m_editorService = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                if (m_editorService == null)
                    return value;

                ListBox listBox = new ListBox();
                listBox.BorderStyle = BorderStyle.None;
                listBox.DrawMode = DrawMode.OwnerDrawFixed;
                // Shows 16 rows at a time; the rest of the 128 IDs scroll.
                listBox.Height = 16 * listBox.ItemHeight;
                foreach (eWeldingParamterID id in Enum.GetValues(typeof(eWeldingParamterID)))
                    listBox.Items.Add(id);
                if (value is eWeldingParamterID)
                    listBox.SelectedItem = value;
                listBox.DrawItem += ListBox_DrawItem;
                listBox.Click += ListBox_Click;

                // Blocks until the drop-down closes, which ListBox_Click does on any click.
                m_editorService.DropDownControl(listBox);
                // Returns the original value when nothing is selected.
                return listBox.SelectedItem ?? value;
            }

            public override bool GetPaintValueSupported(ITypeDescriptorContext context)
            {
                return true;
            }

            public override void PaintValue(PaintValueEventArgs e)
            {
                // The swatch beside the value uses the same ID - 1 index as Draw.
                using (SolidBrush brush = new SolidBrush(weldingColorList[(int)(eWeldingParamterID)e.Value - 1]))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }
            }

            private void ListBox_Click(object sender, EventArgs e)
            {
                // Needs the service stored by EditValue, which is why it is kept in a field.
                m_editorService.CloseDropDown();
            }

            private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
            {
                // Owner-draw can be called with index -1, for example for an empty list; there is
                // no item to paint then.
                if (e.Index < 0)
                    return;
                ListBox listBox = (ListBox)sender;
                eWeldingParamterID id = (eWeldingParamterID)listBox.Items[e.Index];
                e.DrawBackground();
                // A 20-pixel swatch inset by 2 pixels, with the ID text placed 4 pixels to its
                // right.
                Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
                using (SolidBrush brush = new SolidBrush(weldingColorList[(int)id - 1]))
                {
                    e.Graphics.FillRectangle(brush, swatch);
                }
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                TextRenderer.DrawText(e.Graphics, id.ToString(), e.Font, new Point(swatch.Right + 4, e.Bounds.Y), e.ForeColor);
                e.DrawFocusRectangle();
            }
        }
    }
}
