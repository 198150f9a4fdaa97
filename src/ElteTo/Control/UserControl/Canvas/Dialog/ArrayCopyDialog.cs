/*
 * Shows a small modal form that copies the canvas's selected drawing objects into a grid of
 * columns by rows, spaced by a fixed horizontal and vertical step. Run stores the canvas and
 * blocks in ShowDialog. The Copy handler reads the four text boxes, builds one offset per grid
 * cell and passes each offset to the model's CopyObjects. Key filters on the boxes let through
 * only digits and backspace, plus a decimal point in the offset boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteTo.Common;
using static DB.Dao;

namespace ElteTo.Control.UserControl.Canvas.Dialog
{
	public class ArrayCopyDialog : FormBase
	{
		private CanvasCtrl m_canvas;

		private Label label3;

		private TextBox tbLineArrayColumnCount;

		private Label label4;

		private TextBox tbLineArrayRowCount;

		private Button btnCopyLineArray;

		private TextBox tbWidthPerArray;

		private Label label5;

		private TextBox tbHeightPerArray;

		private Label label6;

		private System.ComponentModel.IContainer components = null;

		public ArrayCopyDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This is the only place m_canvas is set, and the click handler dereferences it, so it is
		/// assigned before the modal loop starts.
		/// </summary>
		public void Run(CanvasCtrl canvas)
		{
			m_canvas = canvas;
			this.ShowDialog();
		}

		private void btnCopyLineArray_Click(object sender, EventArgs e)
		{
			// With nothing selected this throws with a message key, before any text box is read.
			if (m_canvas.Model.SelectedObjects.Count == 0)
			{
				throw new Exception("ERR_SCANNER_CANVAS_USER_CONTROL_NOT_SELECT_OBJECTS_IN_ARRAY_COPY");
			}
			List<UnitPoint> points = new List<UnitPoint>();
			List<IDrawObject> clones = new List<IDrawObject>();
			foreach (IDrawObject selectedObject in m_canvas.Model.SelectedObjects)
			{
				// Each selected object gets one clone. The same clones list is passed to every
				// CopyObjects call below and also fills the model's SelectedCopyObject.
				clones.Add(selectedObject.Clone());
				if (selectedObject is Line)
				{
					points.Add(((Line)selectedObject).P1);
					points.Add(((Line)selectedObject).P2);
				}
				else if (selectedObject is Dot)
				{
					points.Add(((Dot)selectedObject).P1);
				}
				else if (selectedObject is Spline)
				{
					points.Add(((Spline)selectedObject).Center);
				}
				else if (selectedObject is SnowMan)
				{
					points.Add(((SnowMan)selectedObject).P1);
					points.Add(((SnowMan)selectedObject).P2);
				}
				else if (selectedObject is Arc)
				{
					points.Add(((Arc)selectedObject).Center);
				}
				else if (selectedObject is Group)
				{
					points.Add(((Group)selectedObject).P1);
					points.Add(((Group)selectedObject).P2);
					points.Add(((Group)selectedObject).P3);
					points.Add(((Group)selectedObject).P3);
				}
			}
			RectangleF rect = ScreenUtils.GetRect(points, 0.0);
			List<PointF> offsets = new List<PointF>();
			// Negative values cannot be typed, but an empty box or an out-of-range number makes
			// int.Parse throw. The offset boxes take only '.' as the decimal point, so they are read
			// in the invariant culture, whatever the system's separator.
			uint columnCount = (uint)int.Parse(tbLineArrayColumnCount.Text);
			uint rowCount = (uint)int.Parse(tbLineArrayRowCount.Text);
			float widthOffset = (float)double.Parse(tbWidthPerArray.Text, System.Globalization.CultureInfo.InvariantCulture);
			float heightOffset = (float)double.Parse(tbHeightPerArray.Text, System.Globalization.CultureInfo.InvariantCulture);
			float offsetX = 0f;
			float offsetY = 0f;
			// Offsets are built row by row as multiples of the step, not as running sums. For 2
			// columns by 2 rows with steps 10 and 5, the list is (0,0), (10,0), (0,5), (10,5).
			for (int row = 0; row < rowCount; row++)
			{
				offsetY = heightOffset * row;
				for (int column = 0; column < columnCount; column++)
				{
					offsetX = widthOffset * column;
					offsets.Add(new PointF(offsetX, offsetY));
				}
			}
			if (offsets.Count > 0)
			{
				// The (0,0) cell is where the originals already sit, so it is dropped and the
				// example above yields three copies. With 0 rows or 0 columns the list is empty
				// and nothing is copied.
				offsets.RemoveAt(0);
			}
			// The flag is true only across the CopyObjects calls, and the canvas is redrawn once
			// after all of them.
			m_canvas.Model.IsArrayCopying = true;
			m_canvas.Model.SelectedCopyObject = new List<IDrawObject>();
			foreach (IDrawObject clone in clones)
			{
				m_canvas.Model.SelectedCopyObject.Add(clone);
			}
			foreach (PointF offset in offsets)
			{
				m_canvas.Model.CopyObjects(new UnitPoint(offset.X, offset.Y), clones, multi: true);
			}
			m_canvas.Model.IsArrayCopying = false;
			m_canvas.DoInvalidate(invalidate: true);
		}

		private void tbLineArrayColumnCount_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Key code 8 is backspace, and every other non-digit key is swallowed.
			if (!char.IsDigit(e.KeyChar) && (int)e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}

		private void tbLineArrayRowCount_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && (int)e.KeyChar != 8)
			{
				e.Handled = true;
			}
		}

		private void tbWidthPerArray_KeyPress(object sender, KeyPressEventArgs e)
		{
			// This is the same filter as the count boxes, except that '.' is also allowed for
			// fractional offsets.
			if (!char.IsDigit(e.KeyChar) && (int)e.KeyChar != 8 && !(e.KeyChar == '.'))
			{
				e.Handled = true;
			}
		}

		private void tbHeightPerArray_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && (int)e.KeyChar != 8 && !(e.KeyChar == '.'))
			{
				e.Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			label3 = new Label();
			tbLineArrayColumnCount = new TextBox();
			label4 = new Label();
			tbLineArrayRowCount = new TextBox();
			btnCopyLineArray = new Button();
			tbWidthPerArray = new TextBox();
			label5 = new Label();
			tbHeightPerArray = new TextBox();
			label6 = new Label();
			this.SuspendLayout();
			label3.AutoSize = true;
			label3.Location = new Point(5, 16);
			label3.Margin = new Padding(0);
			label3.Name = "label3";
			label3.Size = new Size(92, 15);
			label3.TabIndex = 0;
			label3.Text = "Column X Row:";
			label3.TextAlign = ContentAlignment.MiddleRight;
			tbLineArrayColumnCount.Location = new Point(97, 13);
			tbLineArrayColumnCount.Margin = new Padding(0);
			tbLineArrayColumnCount.Name = "tbLineArrayColumnCount";
			tbLineArrayColumnCount.Size = new Size(28, 21);
			tbLineArrayColumnCount.TabIndex = 1;
			tbLineArrayColumnCount.Text = "1";
			tbLineArrayColumnCount.TextAlign = HorizontalAlignment.Center;
			tbLineArrayColumnCount.KeyPress += tbLineArrayColumnCount_KeyPress;
			label4.AutoSize = true;
			label4.Location = new Point(125, 18);
			label4.Margin = new Padding(0);
			label4.Name = "label4";
			label4.Size = new Size(15, 15);
			label4.TabIndex = 0;
			label4.Text = "X";
			label4.TextAlign = ContentAlignment.MiddleRight;
			tbLineArrayRowCount.Location = new Point(140, 13);
			tbLineArrayRowCount.Margin = new Padding(0);
			tbLineArrayRowCount.Name = "tbLineArrayRowCount";
			tbLineArrayRowCount.Size = new Size(28, 21);
			tbLineArrayRowCount.TabIndex = 1;
			tbLineArrayRowCount.Text = "1";
			tbLineArrayRowCount.TextAlign = HorizontalAlignment.Center;
			tbLineArrayRowCount.KeyPress += tbLineArrayRowCount_KeyPress;
			btnCopyLineArray.Location = new Point(504, 7);
			btnCopyLineArray.Name = "btnCopyLineArray";
			btnCopyLineArray.Size = new Size(80, 33);
			btnCopyLineArray.TabIndex = 2;
			btnCopyLineArray.Text = "Copy";
			btnCopyLineArray.UseVisualStyleBackColor = true;
			btnCopyLineArray.Click += btnCopyLineArray_Click;
			tbWidthPerArray.Location = new Point(323, 15);
			tbWidthPerArray.Margin = new Padding(0);
			tbWidthPerArray.Name = "tbWidthPerArray";
			tbWidthPerArray.Size = new Size(77, 21);
			tbWidthPerArray.TabIndex = 1;
			tbWidthPerArray.Text = "1";
			tbWidthPerArray.TextAlign = HorizontalAlignment.Center;
			tbWidthPerArray.KeyPress += tbWidthPerArray_KeyPress;
			label5.AutoSize = true;
			label5.Location = new Point(177, 16);
			label5.Margin = new Padding(0);
			label5.Name = "label5";
			label5.Size = new Size(146, 15);
			label5.TabIndex = 0;
			label5.Text = "Column X Row Offset(㎜):";
			label5.TextAlign = ContentAlignment.MiddleRight;
			tbHeightPerArray.Location = new Point(415, 15);
			tbHeightPerArray.Margin = new Padding(0);
			tbHeightPerArray.Name = "tbHeightPerArray";
			tbHeightPerArray.Size = new Size(77, 21);
			tbHeightPerArray.TabIndex = 1;
			tbHeightPerArray.Text = "1";
			tbHeightPerArray.TextAlign = HorizontalAlignment.Center;
			tbHeightPerArray.KeyPress += tbHeightPerArray_KeyPress;
			label6.AutoSize = true;
			label6.Location = new Point(400, 20);
			label6.Margin = new Padding(0);
			label6.Name = "label6";
			label6.Size = new Size(15, 15);
			label6.TabIndex = 0;
			label6.Text = "X";
			label6.TextAlign = ContentAlignment.MiddleRight;
			this.AutoScaleDimensions = new SizeF(7f, 15f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.LightGray;
			this.ClientSize = new Size(596, 45);
			this.Controls.Add(btnCopyLineArray);
			this.Controls.Add(tbLineArrayRowCount);
			this.Controls.Add(tbHeightPerArray);
			this.Controls.Add(tbWidthPerArray);
			this.Controls.Add(tbLineArrayColumnCount);
			this.Controls.Add(label6);
			this.Controls.Add(label4);
			this.Controls.Add(label5);
			this.Controls.Add(label3);
			this.Font = new Font("Microsoft Sans Serif", 8.999999f, FontStyle.Regular, GraphicsUnit.Point, 129);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ArrayCopyDialog";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Array Copy Dialog";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
