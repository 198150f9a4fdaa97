/*
 * Lets the user edit one snowman parameter set held in ScannerCanvasUserCtrl.ScannerParams,
 * working on a private clone and drawing previews of the result. The constructor clones the chosen
 * slot, then Initialize copies the clone into text boxes and labels and builds the Profile and
 * Rotation previews by parsing that text back. The Apply buttons, preset radio buttons and track
 * bar parse the text into the clone, recompute the derived labels and redraw: each preview is a
 * white canvas with DrawArrow's arrow, and a DrawSnowMan* overload draws the ellipses onto a copy
 * of it. Only OK, through DialogToScannerParam, writes the clone back into the shared array;
 * Cancel leaves the array as it was. Text that fails to parse is caught and reported in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElteTo.Scanner.UserControl.ScannerCanvas;
using ElteTo.Common;

namespace ElteTo.Scanner.UserControl.Canvas.Dialog
{
    // The SnowmanEditorDlg class represents a dialog form for editing the parameters of a snowman in a scanning user control.
    // This form allows users to modify various settings related to the snowman's shape and velocity, as well as visualize these changes.
    // Users can adjust parameters such as head and body size, velocity percentages, and tilting angle.
    // The form also supports rotation adjustments through preset angles, a track bar and preview graphics.

    public class SnowmanEditorDlg : FormBase
    {
        // Initialize a private variable m_scannerParam to store the scanner parameters.
        private ScannerParam m_scannerParam;
        // Initialize a private variable m_selectedIndex to store the selected index for snowman editing.
        private int m_selectedIndex = 0;
        // Initialize a private List<PictureBox> to store the list of picture boxes for angle selection.
        private List<PictureBox> pbList = new List<PictureBox>();

        // Constructor for initializing the dialog with a selected snowman index.
        public SnowmanEditorDlg(int selectedIndex)
        {
            InitializeComponent(); // Initializes the components of the form.
            m_selectedIndex = selectedIndex; // Stores the provided index.
            // Indexes are 1-based: index 3 reads ScannerParams[2], and any value below 1 falls
            // back to set 1 (slot 0), which OK then writes.
            if (m_selectedIndex < 1)
            {
                m_selectedIndex = 1;
                m_scannerParam = ScannerCanvasUserCtrl.ScannerParams[0].Clone(); // Clones the first scanner parameter set if index is less than 1.
            }
            else
            {
                m_scannerParam = ScannerCanvasUserCtrl.ScannerParams[m_selectedIndex - 1].Clone(); // Clones the selected index's parameter set.
            }

            // Initialize must run after m_scannerParam is set, because every step in it reads the
            // clone or text built from it.
            Initialize(); // Calls the Initialize method to setup initial state and UI.
        }

        // Initializes the dialog with data based on the current snowman settings.
        private void Initialize()
        {
            // Runs first because InitializeProfileTab parses the text boxes and labels that this
            // call fills; with the designer defaults still in place the previews would not match
            // the clone.
            ScannerParamToDialog(); // Converts and loads scanner parameters into UI elements.
            InitializeProfileTab(); // Sets up the profile tab with initial graphical representations.
            InitializeRotationTab(); // Sets up the rotation tab with initial graphical representations.
        }

        // Converts scanner parameters to values displayed in dialog fields.
        private void ScannerParamToDialog()
        {
            // Sizes are stored as radii and shown as full widths and heights, e.g. a horizontal
            // head radius of 2.5 shows as "5.00".
            tbHeadWidth.Text = (m_scannerParam.HorizontalRadiusOfHead * 2).ToString("F2"); // Displays head width from radius.
            tbHeadHeight.Text = (m_scannerParam.VerticalRadiusOfHead * 2).ToString("F2"); // Displays head height from radius.
            tbBodyWidth.Text = (m_scannerParam.HorizontalRadiusOfBody * 2).ToString("F2"); // Displays body width from radius.
            tbBodyHeight.Text = (m_scannerParam.VerticalRadiusOfBody * 2).ToString("F2"); // Displays body height from radius.
            tbHeadVelocity.Text = m_scannerParam.HeadVelocity.ToString("F2"); // Displays head velocity.
            tbBodyVelocity.Text = m_scannerParam.BodyVelocity.ToString("F2"); // Displays body velocity.
            tbHeadVelocity2.Text = m_scannerParam.HeadVelocity.ToString("F2"); // Duplicate display for head velocity second time.
            // E.g. head 200 and body 50 give (50 / 200) * 100 = "25.0".
            tbBodyVelocityPercent.Text = (m_scannerParam.BodyVelocity / m_scannerParam.HeadVelocity * 100.0).ToString("F1"); // Calculates and displays body velocity percentage of head velocity.
            lbFrequency.Text = (1.0 / m_scannerParam.SnowManCycleTime).ToString("F2"); // Calculates and displays snowman cycle frequency.
            lbAngle.Text = m_scannerParam.TiltingAngle.ToString(); // Displays the tilting angle of the snowman.
            // E.g. a cycle time of 0.01 and a mark speed of 500 give 0.01 * 500 = "5.00"; the same
            // product is recomputed by the size and velocity Apply handlers.
            lbPitch.Text = (m_scannerParam.SnowManCycleTime * m_scannerParam.MarkSpeed).ToString("F2"); // Calculates and displays the snowman cycle pitch.
        }

        // Converts dialog values back to scanner parameters; false when a value is refused.
        private bool DialogToScannerParam()
        {
            // Tilting angle is not read here; the rotation handlers have already stored it on
            // m_scannerParam.
            try
            {
                // Parsing uses the current culture. If a later field fails, the earlier fields of
                // m_scannerParam are already changed, but the shared array is not, since its write
                // comes last.
                m_scannerParam.HorizontalRadiusOfHead = Convert.ToDouble(tbHeadWidth.Text) / 2.0; // Converts and sets head width from the dialog.
                m_scannerParam.VerticalRadiusOfHead = Convert.ToDouble(tbHeadHeight.Text) / 2.0; // Converts and sets head height from the dialog.
                m_scannerParam.HorizontalRadiusOfBody = Convert.ToDouble(tbBodyWidth.Text) / 2.0; // Converts and sets body width from the dialog.
                m_scannerParam.VerticalRadiusOfBody = Convert.ToDouble(tbBodyHeight.Text) / 2.0; // Converts and sets body height from the dialog.
                m_scannerParam.HeadVelocity = Convert.ToDouble(tbHeadVelocity.Text); // Converts and sets head velocity.
                m_scannerParam.BodyVelocity = Convert.ToDouble(tbBodyVelocity.Text); // Converts and sets body velocity.
                // Writes to slot m_selectedIndex - 1, the slot the constructor read.
                ScannerCanvasUserCtrl.ScannerParams[m_selectedIndex - 1] = m_scannerParam.Clone(); // Updates the scanner parameters with new values.
                // A clone is stored, so later edits to m_scannerParam in this dialog do not reach
                // the shared slot.
                return true;
            }
            catch
            {
                MessageBox.Show("Check the Paramter Value"); // Displays an error if parameter values are invalid.
                return false;
            }
        }

        /// <summary>
        /// Fills the Rotation tab: the large preview at the stored tilting angle and the 24
        /// fixed-angle thumbnails.
        /// </summary>
        private void InitializeRotationTab()
        {
            tbRotationAngle.Text = m_scannerParam.TiltingAngle.ToString();
            // pbList must be filled before the thumbnail loop below; UpLoadPictureBoxList clears
            // it first, so a repeat call does not add duplicates.
            UpLoadPictureBoxList();


            Bitmap canvas;



            // The background is sized to pbRotationAngle, so the arrow and snowman scale to that
            // box.
            canvas = new Bitmap(pbRotationAngle.Width, pbRotationAngle.Height);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // 배경을 흰색으로 설정
                g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                DrawArrow(g, canvas.Width, canvas.Height);


            }
            DrawSnowManAngle(pbRotationAngle, canvas, m_scannerParam.TiltingAngle);

            // One background, sized from pbAngle0, serves all thumbnails; this works because they
            // share the same 80x80 size and each draw call clones the canvas instead of drawing on
            // it.
            canvas = new Bitmap(pbAngle0.Width, pbAngle0.Height);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // 배경을 흰색으로 설정
                g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                DrawArrow(g, canvas.Width, canvas.Height);
            }
            foreach (PictureBox pictureBox in pbList)
            {
                // This overload reads the angle from each box's name, so the loop passes no angle.
                DrawSnowManAngle(pictureBox, canvas);
            }
        }
        /// <summary>
        /// Builds the Profile tab's shape and pitch previews from the text ScannerParamToDialog
        /// wrote, so they use the rounded two-decimal values rather than the raw doubles.
        /// </summary>
        private void InitializeProfileTab()
        {
            Bitmap canvas;

            canvas = new Bitmap(pbShapeOfSnowMan.Width, pbShapeOfSnowMan.Height);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // 배경을 흰색으로 설정
                g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                DrawArrow(g, canvas.Width, canvas.Height);
                // lbAngle holds the tilting angle as an integer string, so this parse matches the
                // stored angle.
                double angle = Convert.ToDouble(lbAngle.Text);
                double headWidth = Convert.ToDouble(tbHeadWidth.Text);
                double headHeight = Convert.ToDouble(tbHeadHeight.Text);
                double bodyWidth = Convert.ToDouble(tbBodyWidth.Text);
                double bodyHeight = Convert.ToDouble(tbBodyHeight.Text);




                DrawSnowManAngle(pbShapeOfSnowMan, canvas, angle, headWidth, headHeight, bodyWidth, bodyHeight);

            }
            canvas = new Bitmap(pbShowPitch.Width, pbShowPitch.Height);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // 배경을 흰색으로 설정
                g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                DrawArrow(g, canvas.Width, canvas.Height);
                double angle = Convert.ToDouble(lbAngle.Text);
                double headWidth = Convert.ToDouble(tbHeadWidth.Text);
                double headHeight = Convert.ToDouble(tbHeadHeight.Text);
                double bodyWidth = Convert.ToDouble(tbBodyWidth.Text);
                double bodyHeight = Convert.ToDouble(tbBodyHeight.Text);
                // lbPitch was written with "F2", so the pitch drawn is rounded to two decimals.
                double pitch = Convert.ToDouble(lbPitch.Text);
                DrawSnowManPitch(pbShowPitch, canvas, angle, headWidth, headHeight, bodyWidth, bodyHeight, pitch);

            }
        }

        /// <summary>
        /// Draws a green arrow pointing right through the vertical middle of the canvas. For
        /// 100x100: rod height 20 and length 60, rectangle at (10, 40) sized 60x20; head width 40
        /// and length 30, triangle (60, 30), (60, 70), (90, 50).
        /// </summary>
        private void DrawArrow(Graphics g, int width, int height)
        {
            int rodHeight = (int)(height * 0.2);
            int rodWidth = (int)(width * 0.6);

            // The rod starts at x = 10, but the arrowhead's base is placed at x = rodWidth, so the
            // head overlaps the last 10 pixels of the rod.
            Rectangle rodRect = new Rectangle(10, height / 2 - rodHeight / 2, rodWidth, rodHeight);
            g.FillRectangle(Brushes.LimeGreen, rodRect);


            int arrowWidth = rodHeight * 2;
            int arrowHeight = (int)(rodWidth * 0.5);
            Point[] arrowPoints = new Point[]
            {
                new Point(rodWidth, height / 2 - arrowWidth / 2),
                new Point(rodWidth, height / 2 + arrowWidth / 2),
                new Point(rodWidth + arrowHeight, height / 2)
            };

            g.FillPolygon(Brushes.LimeGreen, arrowPoints);

        }

        /// <summary>
        /// Draws a fixed-size snowman for a thumbnail, taking its angle from the PictureBox name.
        /// Two equal circles 40% of the canvas width across touch at the center, one above and one
        /// below.
        /// </summary>
        private void DrawSnowManAngle(PictureBox pictureBox, Bitmap canvas)
        {






            int width = canvas.Width;
            int height = canvas.Height;
            // E.g. an 80-pixel-wide thumbnail gives circles 32 pixels across.
            int sideLength = (int)(width * 0.4);

            // The snowman goes on its own bitmap, whose pixels start transparent, so compositing
            // it later leaves the arrow visible around it.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (Pen pen = new Pen(Color.Blue, 3))
                {
                    // 중심을 기준으로 회전
                    g.TranslateTransform(width / 2, height / 2);
                    // "pbAngle" is seven characters, so Substring(7) leaves the number:
                    // "pbAngle105" becomes 105. Every box in pbList follows that pattern; a name
                    // without a number after the prefix makes Convert.ToInt16 throw.
                    int angle = Convert.ToInt16(pictureBox.Name.Substring(7));
                    // With the y axis pointing down, a positive RotateTransform turns clockwise on
                    // screen, so the negated angle turns the figure counterclockwise. The rotation
                    // happens after the move to the center, so the figure turns about the canvas
                    // center.
                    g.RotateTransform(-angle);

                    // X축 기준으로 눈사람 모양 그리기

                    g.DrawEllipse(pen, -sideLength / 2, -sideLength, sideLength, sideLength);
                    // The head spans y from -sideLength to 0 and the body from 0 to sideLength, so
                    // both circles meet at the rotation center.
                    g.DrawEllipse(pen, -sideLength / 2, 0, sideLength, sideLength);

                }

            }
            // 기존 픽쳐박스 이미지 불러오기
            Bitmap canvasCopy = (Bitmap)canvas.Clone();
            using (Graphics g = Graphics.FromImage(canvasCopy))
            {
                // Drawing onto a clone keeps the caller's canvas unchanged, which lets one canvas
                // be reused for several boxes.
                g.DrawImage(bitmap, 0, 0);
            }

            // 픽쳐박스에 설정
            pictureBox.Image = canvasCopy;
        }

        /// <summary>
        /// Same drawing as the name-based overload, but the angle is passed in; used for the large
        /// Rotation-tab preview.
        /// </summary>
        private void DrawSnowManAngle(PictureBox pictureBox, Bitmap canvas, double angle)
        {
            int width = canvas.Width;
            int height = canvas.Height;
            int sideLength = (int)(width * 0.4);

            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (Pen pen = new Pen(Color.Blue, 3))
                {
                    // 중심을 기준으로 회전
                    g.TranslateTransform(width / 2, height / 2);
                    // The cast drops any fraction before rotating, e.g. 45.9 turns the figure by
                    // 45 degrees.
                    g.RotateTransform(-(int)angle);

                    // X축 기준으로 눈사람 모양 그리기

                    g.DrawEllipse(pen, -sideLength / 2, -sideLength, sideLength, sideLength);
                    g.DrawEllipse(pen, -sideLength / 2, 0, sideLength, sideLength);

                }

            }
            // 기존 픽쳐박스 이미지 불러오기
            Bitmap canvasCopy = (Bitmap)canvas.Clone();
            using (Graphics g = Graphics.FromImage(canvasCopy))
            {
                g.DrawImage(bitmap, 0, 0);
            }

            // 픽쳐박스에 설정
            pictureBox.Image = canvasCopy;
        }

        /// <summary>
        /// Draws head and body ellipses sized from the given dimensions, scaled so the largest of
        /// the four fills 40% of the canvas height.
        /// </summary>
        private void DrawSnowManAngle(PictureBox pictureBox, Bitmap canvas, double angle, double headWidth, double headHeight, double bodyWidth, double bodyHeight)
        {
            int width = canvas.Width;
            int height = canvas.Height;
            List<double> data = new List<double>();
            data.Add(headWidth);
            data.Add(headHeight);
            data.Add(bodyWidth);
            data.Add(bodyHeight);
            // max starts at 0, so only positive sizes can raise it.
            double max = 0;
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i] > max)
                    max = data[i];
            }
            // E.g. a 200-pixel-high canvas with head 10x10 and body 20x20: max 20, ratio 80 / 20 =
            // 4, so the head is 40x40 and the body 80x80 pixels.
            double ratio = (height * 0.4) / max;

            int headWidthPixel = (int)(headWidth * ratio);
            int headHeightPixel = (int)(headHeight * ratio);
            int bodyWidthPixel = (int)(bodyWidth * ratio);
            int bodyHeightPixel = (int)(bodyHeight * ratio);

            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (Pen pen = new Pen(Color.Blue, 3))
                {
                    // 중심을 기준으로 회전
                    g.TranslateTransform(width / 2, height / 2);
                    g.RotateTransform(-(int)angle);

                    // X축 기준으로 눈사람 모양 그리기 
                    g.DrawEllipse(pen, -headWidthPixel / 2, -headHeightPixel, headWidthPixel, headHeightPixel);
                    g.DrawEllipse(pen, -bodyWidthPixel / 2, 0, bodyWidthPixel, bodyHeightPixel);

                }

            }
            // 기존 픽쳐박스 이미지 불러오기
            Bitmap canvasCopy = (Bitmap)canvas.Clone();
            using (Graphics g = Graphics.FromImage(canvasCopy))
            {
                g.DrawImage(bitmap, 0, 0);
            }

            // 픽쳐박스에 설정
            pictureBox.Image = canvasCopy;
        }


        /// <summary>
        /// Draws three copies of the scaled snowman side by side: pink shifted left by the pitch,
        /// blue at the center and red shifted right, all rotated by the same angle.
        /// </summary>
        private void DrawSnowManPitch(PictureBox pictureBox, Bitmap canvas, double angle, double headWidth, double headHeight, double bodyWidth, double bodyHeight, double pitch)
        {
            int width = canvas.Width;
            int height = canvas.Height;
            List<double> data = new List<double>();
            data.Add(headWidth);
            data.Add(headHeight);
            data.Add(bodyWidth);
            data.Add(bodyHeight);
            // The pitch is counted in the maximum, so a pitch larger than every size sets the
            // scale and the side copies stay near the canvas.
            data.Add(pitch);
            double max = 0;
            for (int i = 0; i < data.Count; i++)
            {
                if (data[i] > max)
                    max = data[i];
            }
            // E.g. height 146, sizes up to 10 and pitch 20: ratio 58.4 / 20 = 2.92, so the copies
            // sit 58 pixels to each side of the center.
            double ratio = (height * 0.4) / max;

            int headWidthPixel = (int)(headWidth * ratio);
            int headHeightPixel = (int)(headHeight * ratio);
            int bodyWidthPixel = (int)(bodyWidth * ratio);
            int bodyHeightPixel = (int)(bodyHeight * ratio);
            int pitchPixel = (int)(pitch * ratio);






            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (Pen pen = new Pen(Color.Pink, 3))
                {
                    // 중심을 기준으로 회전
                    g.TranslateTransform(width / 2 - pitchPixel, height / 2);
                    g.RotateTransform(-(int)angle);

                    // X축 기준으로 눈사람 모양 그리기

                    g.DrawEllipse(pen, -headWidthPixel / 2, -headHeightPixel, headWidthPixel, headHeightPixel);
                    g.DrawEllipse(pen, -bodyWidthPixel / 2, 0, bodyWidthPixel, bodyHeightPixel);

                }
            }

            // A fresh Graphics starts with no transform, so the blue copy is placed at the center
            // without undoing the previous shift.
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (Pen pen = new Pen(Color.Blue, 3))
                {
                    g.TranslateTransform(width / 2, height / 2);
                    g.RotateTransform(-(int)angle);
                    g.DrawEllipse(pen, -headWidthPixel / 2, -headHeightPixel, headWidthPixel, headHeightPixel);
                    g.DrawEllipse(pen, -bodyWidthPixel / 2, 0, bodyWidthPixel, bodyHeightPixel);

                }
            }

            // All three copies go onto the same overlay bitmap, so where they overlap the one
            // drawn later covers the earlier ones.
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                using (Pen pen = new Pen(Color.Red, 3))
                {
                    // 중심을 기준으로 회전
                    g.TranslateTransform(width / 2 + pitchPixel, height / 2);
                    g.RotateTransform(-(int)angle);

                    // X축 기준으로 눈사람 모양 그리기

                    g.DrawEllipse(pen, -headWidthPixel / 2, -headHeightPixel, headWidthPixel, headHeightPixel);
                    g.DrawEllipse(pen, -bodyWidthPixel / 2, 0, bodyWidthPixel, bodyHeightPixel);

                }
            }

            // 기존 픽쳐박스 이미지 불러오기
            Bitmap canvasCopy = (Bitmap)canvas.Clone();
            using (Graphics g = Graphics.FromImage(canvasCopy))
            {
                g.DrawImage(bitmap, 0, 0);
            }

            // 픽쳐박스에 설정
            pictureBox.Image = canvasCopy;
        }

        /// <summary>
        /// Lists the 24 thumbnails from 0 to 345 degrees in 15-degree steps; the names must keep
        /// the "pbAngle" prefix for the name-based drawing.
        /// </summary>
        private void UpLoadPictureBoxList()
        {
            pbList.Clear();
            pbList.Add(pbAngle0);
            pbList.Add(pbAngle15);
            pbList.Add(pbAngle30);
            pbList.Add(pbAngle45);
            pbList.Add(pbAngle60);
            pbList.Add(pbAngle75);
            pbList.Add(pbAngle90);
            pbList.Add(pbAngle105);
            pbList.Add(pbAngle120);
            pbList.Add(pbAngle135);
            pbList.Add(pbAngle150);
            pbList.Add(pbAngle165);
            pbList.Add(pbAngle180);
            pbList.Add(pbAngle195);
            pbList.Add(pbAngle210);
            pbList.Add(pbAngle225);
            pbList.Add(pbAngle240);
            pbList.Add(pbAngle255);
            pbList.Add(pbAngle270);
            pbList.Add(pbAngle285);
            pbList.Add(pbAngle300);
            pbList.Add(pbAngle315);
            pbList.Add(pbAngle330);
            pbList.Add(pbAngle345);
        }

        /// <summary>
        /// Redraws the large Rotation preview at m_scannerParam.TiltingAngle and the Profile shape
        /// at iAngle; callers set TiltingAngle to iAngle first, so both show the same angle.
        /// </summary>
        private void ApplyRotationAngle(int iAngle)
        {
            Bitmap canvas;




            canvas = new Bitmap(pbRotationAngle.Width, pbRotationAngle.Height);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // 배경을 흰색으로 설정
                g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                DrawArrow(g, canvas.Width, canvas.Height);


            }
            DrawSnowManAngle(pbRotationAngle, canvas, m_scannerParam.TiltingAngle);
            // TrackBar rejects a value outside its 0 to 360 range by throwing; the preset angles
            // from 0 to 345 always fit.
            trackBarAngle.Value = m_scannerParam.TiltingAngle;

            canvas = new Bitmap(pbShapeOfSnowMan.Width, pbShapeOfSnowMan.Height);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                // 배경을 흰색으로 설정
                g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                DrawArrow(g, canvas.Width, canvas.Height);
                double angle = iAngle;
                // Sizes come from the text boxes, so size text edited but not applied already
                // shows here, and bad text throws to the caller's catch.
                double headWidth = Convert.ToDouble(tbHeadWidth.Text);
                double headHeight = Convert.ToDouble(tbHeadHeight.Text);
                double bodyWidth = Convert.ToDouble(tbBodyWidth.Text);
                double bodyHeight = Convert.ToDouble(tbBodyHeight.Text);




                DrawSnowManAngle(pbShapeOfSnowMan, canvas, angle, headWidth, headHeight, bodyWidth, bodyHeight);

            }
        }



        //여기부터 버튼 관련 함수 자동으로 생성되는 함수들 입니다.

        private void btnApplyRotationAngle_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt16 throws on empty text, decimals or values beyond the Int16 range,
                // all caught below.
                int iAngle = Convert.ToInt16(tbRotationAngle.Text);
                // The track bar refuses an angle outside 0 to 360 before the set takes it.
                trackBarAngle.Value = iAngle;
                m_scannerParam.TiltingAngle = iAngle;
                // The raw text is copied, not the parsed number, so lbAngle shows exactly what was
                // typed.
                lbAngle.Text = tbRotationAngle.Text;
                ApplyRotationAngle(iAngle);

            }
            catch
            {
                MessageBox.Show("Check the Paramter Value");
            }


        }

        /// <summary>
        /// OK is the only path that writes the edited clone into
        /// ScannerCanvasUserCtrl.ScannerParams.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // A value DialogToScannerParam refuses is shown there, and the dialog stays open.
            if (!DialogToScannerParam()) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // All edits were made on the clone, so closing here leaves the shared parameter set
            // unchanged.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Applies the typed sizes to the clone, recomputes the information labels and redraws the
        /// shape and pitch previews.
        /// </summary>
        private void btnApplySize_Click(object sender, EventArgs e)
        {
            try
            {
                Bitmap canvas;







                // The background is built before any parsing, so a parse failure below leaves the
                // visible previews as they were.
                canvas = new Bitmap(pbShapeOfSnowMan.Width, pbShapeOfSnowMan.Height);
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    // 배경을 흰색으로 설정
                    g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                    DrawArrow(g, canvas.Width, canvas.Height);

                }

                // The angle comes from lbAngle, which the rotation handlers keep equal to the
                // stored tilting angle.
                m_scannerParam.TiltingAngle = Convert.ToInt32(lbAngle.Text);
                // Widths and heights are halved into radii; if one fails to parse, the fields set
                // before it stay changed on the clone.
                m_scannerParam.HorizontalRadiusOfHead = Convert.ToDouble(tbHeadWidth.Text) / 2.0;
                m_scannerParam.VerticalRadiusOfHead = Convert.ToDouble(tbHeadHeight.Text) / 2.0;
                m_scannerParam.HorizontalRadiusOfBody = Convert.ToDouble(tbBodyWidth.Text) / 2.0;
                m_scannerParam.VerticalRadiusOfBody = Convert.ToDouble(tbBodyHeight.Text) / 2.0;


                // The labels are read after the sizes are stored, so they show the values the
                // parameter set reports for the new sizes.
                lbFrequency.Text = (1.0 / m_scannerParam.SnowManCycleTime).ToString("F2");
                lbAngle.Text = m_scannerParam.TiltingAngle.ToString();
                lbPitch.Text = (m_scannerParam.SnowManCycleTime * m_scannerParam.MarkSpeed).ToString("F2");

                // Radii are doubled back into full sizes for drawing.
                DrawSnowManAngle(pbShapeOfSnowMan, canvas, m_scannerParam.TiltingAngle, m_scannerParam.HorizontalRadiusOfHead * 2, m_scannerParam.VerticalRadiusOfHead * 2, m_scannerParam.HorizontalRadiusOfBody * 2, m_scannerParam.VerticalRadiusOfBody * 2);



                canvas = new Bitmap(pbShowPitch.Width, pbShowPitch.Height);
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    // 배경을 흰색으로 설정
                    g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                    DrawArrow(g, canvas.Width, canvas.Height);

                }
                // The pitch is parsed from the label just written, so it carries the "F2"
                // rounding.
                DrawSnowManPitch(pbShowPitch, canvas, m_scannerParam.TiltingAngle, m_scannerParam.HorizontalRadiusOfHead * 2, m_scannerParam.VerticalRadiusOfHead * 2, m_scannerParam.HorizontalRadiusOfBody * 2, m_scannerParam.VerticalRadiusOfBody * 2, Convert.ToDouble(lbPitch.Text));


            }
            catch
            {
                MessageBox.Show("Check the Paramter Value");
            }
        }

        /// <summary>
        /// Stores both typed velocities, mirrors the head velocity into the read-only box used by
        /// the percentage row, recomputes the labels and redraws only the pitch preview.
        /// </summary>
        private void btnApplyVelocityAbsolute_Click(object sender, EventArgs e)
        {
            try
            {
                m_scannerParam.HeadVelocity = Convert.ToDouble(tbHeadVelocity.Text);
                m_scannerParam.BodyVelocity = Convert.ToDouble(tbBodyVelocity.Text);
                // The text is copied as typed, not reformatted.
                tbHeadVelocity2.Text = tbHeadVelocity.Text;

                lbFrequency.Text = (1.0 / m_scannerParam.SnowManCycleTime).ToString("F2");
                lbAngle.Text = m_scannerParam.TiltingAngle.ToString();
                lbPitch.Text = (m_scannerParam.SnowManCycleTime * m_scannerParam.MarkSpeed).ToString("F2");

                Bitmap canvas;



                canvas = new Bitmap(pbShowPitch.Width, pbShowPitch.Height);
                using (Graphics g = Graphics.FromImage(canvas))
                {
                    // 배경을 흰색으로 설정
                    g.FillRectangle(Brushes.White, 0, 0, canvas.Width, canvas.Height);
                    DrawArrow(g, canvas.Width, canvas.Height);

                }
                DrawSnowManPitch(pbShowPitch, canvas, m_scannerParam.TiltingAngle, m_scannerParam.HorizontalRadiusOfHead * 2, m_scannerParam.VerticalRadiusOfHead * 2, m_scannerParam.HorizontalRadiusOfBody * 2, m_scannerParam.VerticalRadiusOfBody * 2, Convert.ToDouble(lbPitch.Text));
            }
            catch
            {
                MessageBox.Show("Check the Paramter Value");
            }




        }

        /// <summary>
        /// Sets body velocity as a percentage of the stored head velocity, e.g. head 200 and 25%
        /// give 200 * 0.25 = "50.00". A head velocity typed but not yet applied is not used, and
        /// the labels and previews are left as they are.
        /// </summary>
        private void btnApplyVelocityByRatio_Click(object sender, EventArgs e)
        {
            try
            {
                double bodyVelocityPercent = Convert.ToDouble(tbBodyVelocityPercent.Text);
                m_scannerParam.BodyVelocity = m_scannerParam.HeadVelocity * (bodyVelocityPercent * 0.01);
                tbBodyVelocity.Text = m_scannerParam.BodyVelocity.ToString("F2");
            }
            catch
            {
                MessageBox.Show("Check the Paramter Value");
            }

        }

        /// <summary>
        /// Only copies the position into the angle text box; nothing is stored or drawn until
        /// Apply.
        /// </summary>
        private void trackBarAngle_Scroll(object sender, EventArgs e)
        {
            tbRotationAngle.Text = trackBarAngle.Value.ToString();
        }

        /// <summary>
        /// Shared by all 24 preset radio buttons. CheckedChanged fires both for the button losing
        /// its check and the one gaining it, and the Checked test lets only the newly checked one
        /// act.
        /// </summary>
        private void rbAngle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RadioButton radioButton = (RadioButton)sender;
                if (radioButton.Checked)
                {
                    // The angle is parsed from the button's Text, not its Name, so names like
                    // rbAngle0240 do not matter.
                    int iAngle = Convert.ToInt16(radioButton.Text);
                    m_scannerParam.TiltingAngle = iAngle;
                    lbAngle.Text = iAngle.ToString();
                    tbRotationAngle.Text = iAngle.ToString();
                    ApplyRotationAngle(iAngle);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer container for components; Dispose releases it when it is not null.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two-tab layout: sizes, velocities and information on Profile, and on Rotation
        /// 24 preset radio buttons with 80x80 thumbnails, the rotation group and the 100x100
        /// preview. Every preset button is wired to rbAngle_CheckedChanged, and the track bar runs
        /// from 0 to 360 in 15-degree ticks.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlSnowManEditor = new TabControl();
            this.tabPageProfile = new TabPage();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.gbVelocity = new GroupBox();
            this.btnApplyVelocityByRatio = new Button();
            this.btnApplyVelocityAbsolute = new Button();
            this.tbBodyVelocityPercent = new TextBox();
            this.label14 = new Label();
            this.tbBodyVelocity = new TextBox();
            this.label13 = new Label();
            this.label8 = new Label();
            this.tbHeadVelocity2 = new TextBox();
            this.label9 = new Label();
            this.label10 = new Label();
            this.tbHeadVelocity = new TextBox();
            this.label7 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.gbSize = new GroupBox();
            this.btnApplySize = new Button();
            this.ckbReverse = new CheckBox();
            this.tbBodyHeight = new TextBox();
            this.label4 = new Label();
            this.tbBodyWidth = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.tbHeadHeight = new TextBox();
            this.label3 = new Label();
            this.tbHeadWidth = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.pbShapeOfSnowMan = new PictureBox();
            this.gbInformation = new GroupBox();
            this.pbShowPitch = new PictureBox();
            this.label23 = new Label();
            this.lbPitch = new Label();
            this.label16 = new Label();
            this.label22 = new Label();
            this.lbAngle = new Label();
            this.label15 = new Label();
            this.label21 = new Label();
            this.lbFrequency = new Label();
            this.label17 = new Label();
            this.tabPageRotation = new TabPage();
            this.pbRotationAngle = new PictureBox();
            this.gbRotation = new GroupBox();
            this.trackBarAngle = new TrackBar();
            this.btnApplyRotationAngle = new Button();
            this.tbRotationAngle = new TextBox();
            this.label18 = new Label();
            this.rbAngle345 = new RadioButton();
            this.rbAngle255 = new RadioButton();
            this.rbAngle165 = new RadioButton();
            this.rbAngle75 = new RadioButton();
            this.rbAngle330 = new RadioButton();
            this.rbAngle0240 = new RadioButton();
            this.rbAngle150 = new RadioButton();
            this.rbAngle60 = new RadioButton();
            this.rbAngle315 = new RadioButton();
            this.rbAngle225 = new RadioButton();
            this.rbAngle135 = new RadioButton();
            this.rbAngle45 = new RadioButton();
            this.rbAngle300 = new RadioButton();
            this.rbAngle210 = new RadioButton();
            this.rbAngle120 = new RadioButton();
            this.rbAngle30 = new RadioButton();
            this.rbAngle285 = new RadioButton();
            this.rbAngle195 = new RadioButton();
            this.rbAngle105 = new RadioButton();
            this.rbAngle15 = new RadioButton();
            this.rbAngle270 = new RadioButton();
            this.rbAngle180 = new RadioButton();
            this.rbAngle90 = new RadioButton();
            this.rbAngle0 = new RadioButton();
            this.pbAngle345 = new PictureBox();
            this.pbAngle255 = new PictureBox();
            this.pbAngle165 = new PictureBox();
            this.pbAngle75 = new PictureBox();
            this.pbAngle330 = new PictureBox();
            this.pbAngle240 = new PictureBox();
            this.pbAngle150 = new PictureBox();
            this.pbAngle60 = new PictureBox();
            this.pbAngle285 = new PictureBox();
            this.pbAngle195 = new PictureBox();
            this.pbAngle105 = new PictureBox();
            this.pbAngle15 = new PictureBox();
            this.pbAngle270 = new PictureBox();
            this.pbAngle315 = new PictureBox();
            this.pbAngle180 = new PictureBox();
            this.pbAngle225 = new PictureBox();
            this.pbAngle90 = new PictureBox();
            this.pbAngle300 = new PictureBox();
            this.pbAngle135 = new PictureBox();
            this.pbAngle210 = new PictureBox();
            this.pbAngle0 = new PictureBox();
            this.pbAngle120 = new PictureBox();
            this.pbAngle45 = new PictureBox();
            this.pbAngle30 = new PictureBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.tabControlSnowManEditor.SuspendLayout();
            this.tabPageProfile.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.gbVelocity.SuspendLayout();
            this.gbSize.SuspendLayout();
            ((ISupportInitialize)(this.pbShapeOfSnowMan)).BeginInit();
            this.gbInformation.SuspendLayout();
            ((ISupportInitialize)(this.pbShowPitch)).BeginInit();
            this.tabPageRotation.SuspendLayout();
            ((ISupportInitialize)(this.pbRotationAngle)).BeginInit();
            this.gbRotation.SuspendLayout();
            ((ISupportInitialize)(this.trackBarAngle)).BeginInit();
            ((ISupportInitialize)(this.pbAngle345)).BeginInit();
            ((ISupportInitialize)(this.pbAngle255)).BeginInit();
            ((ISupportInitialize)(this.pbAngle165)).BeginInit();
            ((ISupportInitialize)(this.pbAngle75)).BeginInit();
            ((ISupportInitialize)(this.pbAngle330)).BeginInit();
            ((ISupportInitialize)(this.pbAngle240)).BeginInit();
            ((ISupportInitialize)(this.pbAngle150)).BeginInit();
            ((ISupportInitialize)(this.pbAngle60)).BeginInit();
            ((ISupportInitialize)(this.pbAngle285)).BeginInit();
            ((ISupportInitialize)(this.pbAngle195)).BeginInit();
            ((ISupportInitialize)(this.pbAngle105)).BeginInit();
            ((ISupportInitialize)(this.pbAngle15)).BeginInit();
            ((ISupportInitialize)(this.pbAngle270)).BeginInit();
            ((ISupportInitialize)(this.pbAngle315)).BeginInit();
            ((ISupportInitialize)(this.pbAngle180)).BeginInit();
            ((ISupportInitialize)(this.pbAngle225)).BeginInit();
            ((ISupportInitialize)(this.pbAngle90)).BeginInit();
            ((ISupportInitialize)(this.pbAngle300)).BeginInit();
            ((ISupportInitialize)(this.pbAngle135)).BeginInit();
            ((ISupportInitialize)(this.pbAngle210)).BeginInit();
            ((ISupportInitialize)(this.pbAngle0)).BeginInit();
            ((ISupportInitialize)(this.pbAngle120)).BeginInit();
            ((ISupportInitialize)(this.pbAngle45)).BeginInit();
            ((ISupportInitialize)(this.pbAngle30)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlSnowManEditor
            // 
            this.tabControlSnowManEditor.Controls.Add(this.tabPageProfile);
            this.tabControlSnowManEditor.Controls.Add(this.tabPageRotation);
            this.tabControlSnowManEditor.Dock = DockStyle.Top;
            this.tabControlSnowManEditor.Location = new Point(0, 0);
            this.tabControlSnowManEditor.Margin = new Padding(3, 4, 3, 4);
            this.tabControlSnowManEditor.Name = "tabControlSnowManEditor";
            this.tabControlSnowManEditor.SelectedIndex = 0;
            this.tabControlSnowManEditor.Size = new Size(549, 593);
            this.tabControlSnowManEditor.TabIndex = 0;
            // 
            // tabPageProfile
            // 
            this.tabPageProfile.BackColor = SystemColors.Control;
            this.tabPageProfile.Controls.Add(this.splitContainer1);
            this.tabPageProfile.Location = new Point(4, 24);
            this.tabPageProfile.Margin = new Padding(3, 4, 3, 4);
            this.tabPageProfile.Name = "tabPageProfile";
            this.tabPageProfile.Padding = new Padding(3, 4, 3, 4);
            this.tabPageProfile.Size = new Size(541, 565);
            this.tabPageProfile.TabIndex = 0;
            this.tabPageProfile.Text = "Profile";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new Point(3, 4);
            this.splitContainer1.Margin = new Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.gbInformation);
            this.splitContainer1.Size = new Size(535, 557);
            this.splitContainer1.SplitterDistance = 381;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Margin = new Padding(3, 4, 3, 4);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.gbVelocity);
            this.splitContainer2.Panel1.Controls.Add(this.gbSize);
            this.splitContainer2.Panel2.Controls.Add(this.pbShapeOfSnowMan);
            this.splitContainer2.Size = new Size(535, 381);
            this.splitContainer2.SplitterDistance = 242;
            this.splitContainer2.TabIndex = 0;
            // 
            // gbVelocity
            // 
            this.gbVelocity.Controls.Add(this.btnApplyVelocityByRatio);
            this.gbVelocity.Controls.Add(this.btnApplyVelocityAbsolute);
            this.gbVelocity.Controls.Add(this.tbBodyVelocityPercent);
            this.gbVelocity.Controls.Add(this.label14);
            this.gbVelocity.Controls.Add(this.tbBodyVelocity);
            this.gbVelocity.Controls.Add(this.label13);
            this.gbVelocity.Controls.Add(this.label8);
            this.gbVelocity.Controls.Add(this.tbHeadVelocity2);
            this.gbVelocity.Controls.Add(this.label9);
            this.gbVelocity.Controls.Add(this.label10);
            this.gbVelocity.Controls.Add(this.tbHeadVelocity);
            this.gbVelocity.Controls.Add(this.label7);
            this.gbVelocity.Controls.Add(this.label11);
            this.gbVelocity.Controls.Add(this.label12);
            this.gbVelocity.Location = new Point(3, 168);
            this.gbVelocity.Margin = new Padding(3, 4, 3, 4);
            this.gbVelocity.Name = "gbVelocity";
            this.gbVelocity.Padding = new Padding(3, 4, 3, 4);
            this.gbVelocity.Size = new Size(234, 208);
            this.gbVelocity.TabIndex = 1;
            this.gbVelocity.TabStop = false;
            this.gbVelocity.Text = "Velocity";
            // 
            // btnApplyVelocityByRatio
            // 
            this.btnApplyVelocityByRatio.Location = new Point(96, 170);
            this.btnApplyVelocityByRatio.Name = "btnApplyVelocityByRatio";
            this.btnApplyVelocityByRatio.Size = new Size(132, 32);
            this.btnApplyVelocityByRatio.TabIndex = 8;
            this.btnApplyVelocityByRatio.Text = "Apply";
            this.btnApplyVelocityByRatio.UseVisualStyleBackColor = true;
            this.btnApplyVelocityByRatio.Click += new EventHandler(this.btnApplyVelocityByRatio_Click);
            // 
            // btnApplyVelocityAbsolute
            // 
            this.btnApplyVelocityAbsolute.Location = new Point(96, 78);
            this.btnApplyVelocityAbsolute.Name = "btnApplyVelocityAbsolute";
            this.btnApplyVelocityAbsolute.Size = new Size(132, 32);
            this.btnApplyVelocityAbsolute.TabIndex = 8;
            this.btnApplyVelocityAbsolute.Text = "Apply";
            this.btnApplyVelocityAbsolute.UseVisualStyleBackColor = true;
            this.btnApplyVelocityAbsolute.Click += new EventHandler(this.btnApplyVelocityAbsolute_Click);
            // 
            // tbBodyVelocityPercent
            // 
            this.tbBodyVelocityPercent.Location = new Point(96, 142);
            this.tbBodyVelocityPercent.Margin = new Padding(3, 4, 3, 4);
            this.tbBodyVelocityPercent.Name = "tbBodyVelocityPercent";
            this.tbBodyVelocityPercent.Size = new Size(64, 21);
            this.tbBodyVelocityPercent.TabIndex = 6;
            this.tbBodyVelocityPercent.Text = "10";
            // 
            // label14
            // 
            this.label14.BorderStyle = BorderStyle.FixedSingle;
            this.label14.Location = new Point(166, 142);
            this.label14.Name = "label14";
            this.label14.Size = new Size(62, 21);
            this.label14.TabIndex = 3;
            this.label14.Text = "%";
            this.label14.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbBodyVelocity
            // 
            this.tbBodyVelocity.Location = new Point(96, 50);
            this.tbBodyVelocity.Margin = new Padding(3, 4, 3, 4);
            this.tbBodyVelocity.Name = "tbBodyVelocity";
            this.tbBodyVelocity.Size = new Size(64, 21);
            this.tbBodyVelocity.TabIndex = 6;
            this.tbBodyVelocity.Text = "10";
            // 
            // label13
            // 
            this.label13.BorderStyle = BorderStyle.FixedSingle;
            this.label13.Location = new Point(3, 142);
            this.label13.Name = "label13";
            this.label13.Size = new Size(89, 21);
            this.label13.TabIndex = 4;
            this.label13.Text = "Body";
            this.label13.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BorderStyle = BorderStyle.FixedSingle;
            this.label8.Location = new Point(166, 50);
            this.label8.Name = "label8";
            this.label8.Size = new Size(62, 21);
            this.label8.TabIndex = 3;
            this.label8.Text = "mm/sec";
            this.label8.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbHeadVelocity2
            // 
            this.tbHeadVelocity2.Location = new Point(96, 117);
            this.tbHeadVelocity2.Margin = new Padding(3, 4, 3, 4);
            this.tbHeadVelocity2.Name = "tbHeadVelocity2";
            this.tbHeadVelocity2.ReadOnly = true;
            this.tbHeadVelocity2.Size = new Size(64, 21);
            this.tbHeadVelocity2.TabIndex = 1;
            this.tbHeadVelocity2.Text = "10";
            // 
            // label9
            // 
            this.label9.BorderStyle = BorderStyle.FixedSingle;
            this.label9.Location = new Point(3, 50);
            this.label9.Name = "label9";
            this.label9.Size = new Size(89, 21);
            this.label9.TabIndex = 4;
            this.label9.Text = "Body";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BorderStyle = BorderStyle.FixedSingle;
            this.label10.Location = new Point(166, 117);
            this.label10.Name = "label10";
            this.label10.Size = new Size(62, 21);
            this.label10.TabIndex = 0;
            this.label10.Text = "mm/sec";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbHeadVelocity
            // 
            this.tbHeadVelocity.Location = new Point(96, 25);
            this.tbHeadVelocity.Margin = new Padding(3, 4, 3, 4);
            this.tbHeadVelocity.Name = "tbHeadVelocity";
            this.tbHeadVelocity.Size = new Size(64, 21);
            this.tbHeadVelocity.TabIndex = 1;
            this.tbHeadVelocity.Text = "10";
            // 
            // label7
            // 
            this.label7.BorderStyle = BorderStyle.FixedSingle;
            this.label7.Location = new Point(3, 117);
            this.label7.Name = "label7";
            this.label7.Size = new Size(89, 21);
            this.label7.TabIndex = 0;
            this.label7.Text = "Head";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.BorderStyle = BorderStyle.FixedSingle;
            this.label11.Location = new Point(166, 25);
            this.label11.Name = "label11";
            this.label11.Size = new Size(62, 21);
            this.label11.TabIndex = 0;
            this.label11.Text = "mm/sec";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label12
            // 
            this.label12.BorderStyle = BorderStyle.FixedSingle;
            this.label12.Location = new Point(3, 25);
            this.label12.Name = "label12";
            this.label12.Size = new Size(89, 21);
            this.label12.TabIndex = 0;
            this.label12.Text = "Head";
            this.label12.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // gbSize
            // 
            this.gbSize.Controls.Add(this.btnApplySize);
            this.gbSize.Controls.Add(this.ckbReverse);
            this.gbSize.Controls.Add(this.tbBodyHeight);
            this.gbSize.Controls.Add(this.label4);
            this.gbSize.Controls.Add(this.tbBodyWidth);
            this.gbSize.Controls.Add(this.label5);
            this.gbSize.Controls.Add(this.label6);
            this.gbSize.Controls.Add(this.tbHeadHeight);
            this.gbSize.Controls.Add(this.label3);
            this.gbSize.Controls.Add(this.tbHeadWidth);
            this.gbSize.Controls.Add(this.label2);
            this.gbSize.Controls.Add(this.label1);
            this.gbSize.Location = new Point(5, 4);
            this.gbSize.Margin = new Padding(3, 4, 3, 4);
            this.gbSize.Name = "gbSize";
            this.gbSize.Padding = new Padding(3, 4, 3, 4);
            this.gbSize.Size = new Size(234, 165);
            this.gbSize.TabIndex = 0;
            this.gbSize.TabStop = false;
            this.gbSize.Text = "Size";
            // 
            // btnApplySize
            // 
            this.btnApplySize.Location = new Point(96, 125);
            this.btnApplySize.Name = "btnApplySize";
            this.btnApplySize.Size = new Size(132, 32);
            this.btnApplySize.TabIndex = 8;
            this.btnApplySize.Text = "Apply";
            this.btnApplySize.UseVisualStyleBackColor = true;
            this.btnApplySize.Click += new EventHandler(this.btnApplySize_Click);
            // 
            // ckbReverse
            // 
            this.ckbReverse.AutoSize = true;
            this.ckbReverse.Location = new Point(6, 129);
            this.ckbReverse.Name = "ckbReverse";
            this.ckbReverse.Size = new Size(71, 19);
            this.ckbReverse.TabIndex = 7;
            this.ckbReverse.Text = "Reverse";
            this.ckbReverse.UseVisualStyleBackColor = true;
            // 
            // tbBodyHeight
            // 
            this.tbBodyHeight.Location = new Point(96, 96);
            this.tbBodyHeight.Margin = new Padding(3, 4, 3, 4);
            this.tbBodyHeight.Name = "tbBodyHeight";
            this.tbBodyHeight.Size = new Size(64, 21);
            this.tbBodyHeight.TabIndex = 5;
            this.tbBodyHeight.Text = "10";
            // 
            // label4
            // 
            this.label4.BorderStyle = BorderStyle.FixedSingle;
            this.label4.Location = new Point(166, 96);
            this.label4.Name = "label4";
            this.label4.Size = new Size(62, 21);
            this.label4.TabIndex = 2;
            this.label4.Text = "mm";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbBodyWidth
            // 
            this.tbBodyWidth.Location = new Point(96, 73);
            this.tbBodyWidth.Margin = new Padding(3, 4, 3, 4);
            this.tbBodyWidth.Name = "tbBodyWidth";
            this.tbBodyWidth.Size = new Size(64, 21);
            this.tbBodyWidth.TabIndex = 6;
            this.tbBodyWidth.Text = "10";
            // 
            // label5
            // 
            this.label5.BorderStyle = BorderStyle.FixedSingle;
            this.label5.Location = new Point(166, 73);
            this.label5.Name = "label5";
            this.label5.Size = new Size(62, 21);
            this.label5.TabIndex = 3;
            this.label5.Text = "mm";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = BorderStyle.FixedSingle;
            this.label6.Location = new Point(3, 73);
            this.label6.Name = "label6";
            this.label6.Size = new Size(87, 44);
            this.label6.TabIndex = 4;
            this.label6.Text = "Body";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbHeadHeight
            // 
            this.tbHeadHeight.Location = new Point(96, 48);
            this.tbHeadHeight.Margin = new Padding(3, 4, 3, 4);
            this.tbHeadHeight.Name = "tbHeadHeight";
            this.tbHeadHeight.Size = new Size(64, 21);
            this.tbHeadHeight.TabIndex = 1;
            this.tbHeadHeight.Text = "10";
            // 
            // label3
            // 
            this.label3.BorderStyle = BorderStyle.FixedSingle;
            this.label3.Location = new Point(166, 48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(62, 21);
            this.label3.TabIndex = 0;
            this.label3.Text = "mm";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbHeadWidth
            // 
            this.tbHeadWidth.Location = new Point(96, 25);
            this.tbHeadWidth.Margin = new Padding(3, 4, 3, 4);
            this.tbHeadWidth.Name = "tbHeadWidth";
            this.tbHeadWidth.Size = new Size(64, 21);
            this.tbHeadWidth.TabIndex = 1;
            this.tbHeadWidth.Text = "10";
            // 
            // label2
            // 
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Location = new Point(166, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(62, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "mm";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Location = new Point(3, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(87, 44);
            this.label1.TabIndex = 0;
            this.label1.Text = "Head";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbShapeOfSnowMan
            // 
            this.pbShapeOfSnowMan.BackColor = Color.White;
            this.pbShapeOfSnowMan.BorderStyle = BorderStyle.Fixed3D;
            this.pbShapeOfSnowMan.Dock = DockStyle.Fill;
            this.pbShapeOfSnowMan.Location = new Point(0, 0);
            this.pbShapeOfSnowMan.Name = "pbShapeOfSnowMan";
            this.pbShapeOfSnowMan.Size = new Size(289, 381);
            this.pbShapeOfSnowMan.TabIndex = 0;
            this.pbShapeOfSnowMan.TabStop = false;
            // 
            // gbInformation
            // 
            this.gbInformation.Controls.Add(this.pbShowPitch);
            this.gbInformation.Controls.Add(this.label23);
            this.gbInformation.Controls.Add(this.lbPitch);
            this.gbInformation.Controls.Add(this.label16);
            this.gbInformation.Controls.Add(this.label22);
            this.gbInformation.Controls.Add(this.lbAngle);
            this.gbInformation.Controls.Add(this.label15);
            this.gbInformation.Controls.Add(this.label21);
            this.gbInformation.Controls.Add(this.lbFrequency);
            this.gbInformation.Controls.Add(this.label17);
            this.gbInformation.Location = new Point(5, 3);
            this.gbInformation.Name = "gbInformation";
            this.gbInformation.Size = new Size(527, 165);
            this.gbInformation.TabIndex = 0;
            this.gbInformation.TabStop = false;
            this.gbInformation.Text = "Information";
            // 
            // pbShowPitch
            // 
            this.pbShowPitch.BackColor = Color.White;
            this.pbShowPitch.BorderStyle = BorderStyle.Fixed3D;
            this.pbShowPitch.Location = new Point(241, 13);
            this.pbShowPitch.Name = "pbShowPitch";
            this.pbShowPitch.Size = new Size(280, 146);
            this.pbShowPitch.TabIndex = 9;
            this.pbShowPitch.TabStop = false;
            // 
            // label23
            // 
            this.label23.BorderStyle = BorderStyle.FixedSingle;
            this.label23.Location = new Point(166, 77);
            this.label23.Name = "label23";
            this.label23.Size = new Size(60, 21);
            this.label23.TabIndex = 8;
            this.label23.Text = "mm";
            this.label23.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbPitch
            // 
            this.lbPitch.BorderStyle = BorderStyle.FixedSingle;
            this.lbPitch.Location = new Point(101, 77);
            this.lbPitch.Name = "lbPitch";
            this.lbPitch.Size = new Size(59, 21);
            this.lbPitch.TabIndex = 8;
            this.lbPitch.Text = "1";
            this.lbPitch.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label16
            // 
            this.label16.BorderStyle = BorderStyle.FixedSingle;
            this.label16.Location = new Point(6, 77);
            this.label16.Name = "label16";
            this.label16.Size = new Size(89, 21);
            this.label16.TabIndex = 8;
            this.label16.Text = "pitch";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label22
            // 
            this.label22.BorderStyle = BorderStyle.FixedSingle;
            this.label22.Location = new Point(166, 51);
            this.label22.Name = "label22";
            this.label22.Size = new Size(60, 21);
            this.label22.TabIndex = 7;
            this.label22.Text = "degree";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbAngle
            // 
            this.lbAngle.BorderStyle = BorderStyle.FixedSingle;
            this.lbAngle.Location = new Point(101, 51);
            this.lbAngle.Name = "lbAngle";
            this.lbAngle.Size = new Size(59, 21);
            this.lbAngle.TabIndex = 7;
            this.lbAngle.Text = "0";
            this.lbAngle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.BorderStyle = BorderStyle.FixedSingle;
            this.label15.Location = new Point(6, 51);
            this.label15.Name = "label15";
            this.label15.Size = new Size(89, 21);
            this.label15.TabIndex = 7;
            this.label15.Text = "Angle";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label21
            // 
            this.label21.BorderStyle = BorderStyle.FixedSingle;
            this.label21.Location = new Point(166, 26);
            this.label21.Name = "label21";
            this.label21.Size = new Size(60, 21);
            this.label21.TabIndex = 6;
            this.label21.Text = "Hz";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbFrequency
            // 
            this.lbFrequency.BorderStyle = BorderStyle.FixedSingle;
            this.lbFrequency.Location = new Point(101, 26);
            this.lbFrequency.Name = "lbFrequency";
            this.lbFrequency.Size = new Size(59, 21);
            this.lbFrequency.TabIndex = 6;
            this.lbFrequency.Text = "1";
            this.lbFrequency.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label17
            // 
            this.label17.BorderStyle = BorderStyle.FixedSingle;
            this.label17.Location = new Point(6, 26);
            this.label17.Name = "label17";
            this.label17.Size = new Size(89, 21);
            this.label17.TabIndex = 6;
            this.label17.Text = "Frequency";
            this.label17.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPageRotation
            // 
            this.tabPageRotation.BackColor = SystemColors.Control;
            this.tabPageRotation.Controls.Add(this.pbRotationAngle);
            this.tabPageRotation.Controls.Add(this.gbRotation);
            this.tabPageRotation.Controls.Add(this.rbAngle345);
            this.tabPageRotation.Controls.Add(this.rbAngle255);
            this.tabPageRotation.Controls.Add(this.rbAngle165);
            this.tabPageRotation.Controls.Add(this.rbAngle75);
            this.tabPageRotation.Controls.Add(this.rbAngle330);
            this.tabPageRotation.Controls.Add(this.rbAngle0240);
            this.tabPageRotation.Controls.Add(this.rbAngle150);
            this.tabPageRotation.Controls.Add(this.rbAngle60);
            this.tabPageRotation.Controls.Add(this.rbAngle315);
            this.tabPageRotation.Controls.Add(this.rbAngle225);
            this.tabPageRotation.Controls.Add(this.rbAngle135);
            this.tabPageRotation.Controls.Add(this.rbAngle45);
            this.tabPageRotation.Controls.Add(this.rbAngle300);
            this.tabPageRotation.Controls.Add(this.rbAngle210);
            this.tabPageRotation.Controls.Add(this.rbAngle120);
            this.tabPageRotation.Controls.Add(this.rbAngle30);
            this.tabPageRotation.Controls.Add(this.rbAngle285);
            this.tabPageRotation.Controls.Add(this.rbAngle195);
            this.tabPageRotation.Controls.Add(this.rbAngle105);
            this.tabPageRotation.Controls.Add(this.rbAngle15);
            this.tabPageRotation.Controls.Add(this.rbAngle270);
            this.tabPageRotation.Controls.Add(this.rbAngle180);
            this.tabPageRotation.Controls.Add(this.rbAngle90);
            this.tabPageRotation.Controls.Add(this.rbAngle0);
            this.tabPageRotation.Controls.Add(this.pbAngle345);
            this.tabPageRotation.Controls.Add(this.pbAngle255);
            this.tabPageRotation.Controls.Add(this.pbAngle165);
            this.tabPageRotation.Controls.Add(this.pbAngle75);
            this.tabPageRotation.Controls.Add(this.pbAngle330);
            this.tabPageRotation.Controls.Add(this.pbAngle240);
            this.tabPageRotation.Controls.Add(this.pbAngle150);
            this.tabPageRotation.Controls.Add(this.pbAngle60);
            this.tabPageRotation.Controls.Add(this.pbAngle285);
            this.tabPageRotation.Controls.Add(this.pbAngle195);
            this.tabPageRotation.Controls.Add(this.pbAngle105);
            this.tabPageRotation.Controls.Add(this.pbAngle15);
            this.tabPageRotation.Controls.Add(this.pbAngle270);
            this.tabPageRotation.Controls.Add(this.pbAngle315);
            this.tabPageRotation.Controls.Add(this.pbAngle180);
            this.tabPageRotation.Controls.Add(this.pbAngle225);
            this.tabPageRotation.Controls.Add(this.pbAngle90);
            this.tabPageRotation.Controls.Add(this.pbAngle300);
            this.tabPageRotation.Controls.Add(this.pbAngle135);
            this.tabPageRotation.Controls.Add(this.pbAngle210);
            this.tabPageRotation.Controls.Add(this.pbAngle0);
            this.tabPageRotation.Controls.Add(this.pbAngle120);
            this.tabPageRotation.Controls.Add(this.pbAngle45);
            this.tabPageRotation.Controls.Add(this.pbAngle30);
            this.tabPageRotation.Location = new Point(4, 24);
            this.tabPageRotation.Margin = new Padding(3, 4, 3, 4);
            this.tabPageRotation.Name = "tabPageRotation";
            this.tabPageRotation.Padding = new Padding(3, 4, 3, 4);
            this.tabPageRotation.Size = new Size(541, 565);
            this.tabPageRotation.TabIndex = 1;
            this.tabPageRotation.Text = "Rotation";
            // 
            // pbRotationAngle
            // 
            this.pbRotationAngle.BackColor = Color.White;
            this.pbRotationAngle.BorderStyle = BorderStyle.Fixed3D;
            this.pbRotationAngle.Location = new Point(426, 456);
            this.pbRotationAngle.Name = "pbRotationAngle";
            this.pbRotationAngle.Size = new Size(100, 100);
            this.pbRotationAngle.TabIndex = 18;
            this.pbRotationAngle.TabStop = false;
            // 
            // gbRotation
            // 
            this.gbRotation.Controls.Add(this.trackBarAngle);
            this.gbRotation.Controls.Add(this.btnApplyRotationAngle);
            this.gbRotation.Controls.Add(this.tbRotationAngle);
            this.gbRotation.Controls.Add(this.label18);
            this.gbRotation.Location = new Point(8, 447);
            this.gbRotation.Name = "gbRotation";
            this.gbRotation.Size = new Size(402, 111);
            this.gbRotation.TabIndex = 17;
            this.gbRotation.TabStop = false;
            this.gbRotation.Text = "Rotation";
            // 
            // trackBarAngle
            // 
            this.trackBarAngle.LargeChange = 15;
            this.trackBarAngle.Location = new Point(6, 45);
            this.trackBarAngle.Maximum = 360;
            this.trackBarAngle.Name = "trackBarAngle";
            this.trackBarAngle.Size = new Size(390, 45);
            this.trackBarAngle.TabIndex = 12;
            this.trackBarAngle.TickFrequency = 15;
            this.trackBarAngle.Scroll += new EventHandler(this.trackBarAngle_Scroll);
            // 
            // btnApplyRotationAngle
            // 
            this.btnApplyRotationAngle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnApplyRotationAngle.Location = new Point(169, 17);
            this.btnApplyRotationAngle.Name = "btnApplyRotationAngle";
            this.btnApplyRotationAngle.Size = new Size(102, 21);
            this.btnApplyRotationAngle.TabIndex = 11;
            this.btnApplyRotationAngle.Text = "Apply";
            this.btnApplyRotationAngle.UseVisualStyleBackColor = true;
            this.btnApplyRotationAngle.Click += new EventHandler(this.btnApplyRotationAngle_Click);
            // 
            // tbRotationAngle
            // 
            this.tbRotationAngle.Location = new Point(99, 17);
            this.tbRotationAngle.Margin = new Padding(3, 4, 3, 4);
            this.tbRotationAngle.Name = "tbRotationAngle";
            this.tbRotationAngle.Size = new Size(64, 21);
            this.tbRotationAngle.TabIndex = 10;
            this.tbRotationAngle.Text = "0";
            // 
            // label18
            // 
            this.label18.BorderStyle = BorderStyle.FixedSingle;
            this.label18.Location = new Point(6, 17);
            this.label18.Name = "label18";
            this.label18.Size = new Size(89, 21);
            this.label18.TabIndex = 9;
            this.label18.Text = "Angle";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // rbAngle345
            // 
            this.rbAngle345.AutoSize = true;
            this.rbAngle345.Location = new Point(473, 422);
            this.rbAngle345.Name = "rbAngle345";
            this.rbAngle345.Size = new Size(46, 19);
            this.rbAngle345.TabIndex = 16;
            this.rbAngle345.Text = "345";
            this.rbAngle345.UseVisualStyleBackColor = true;
            this.rbAngle345.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle255
            // 
            this.rbAngle255.AutoSize = true;
            this.rbAngle255.Location = new Point(473, 312);
            this.rbAngle255.Name = "rbAngle255";
            this.rbAngle255.Size = new Size(46, 19);
            this.rbAngle255.TabIndex = 16;
            this.rbAngle255.Text = "255";
            this.rbAngle255.UseVisualStyleBackColor = true;
            this.rbAngle255.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle165
            // 
            this.rbAngle165.AutoSize = true;
            this.rbAngle165.Location = new Point(473, 202);
            this.rbAngle165.Name = "rbAngle165";
            this.rbAngle165.Size = new Size(46, 19);
            this.rbAngle165.TabIndex = 16;
            this.rbAngle165.Text = "165";
            this.rbAngle165.UseVisualStyleBackColor = true;
            this.rbAngle165.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle75
            // 
            this.rbAngle75.AutoSize = true;
            this.rbAngle75.Location = new Point(473, 92);
            this.rbAngle75.Name = "rbAngle75";
            this.rbAngle75.Size = new Size(39, 19);
            this.rbAngle75.TabIndex = 16;
            this.rbAngle75.Text = "75";
            this.rbAngle75.UseVisualStyleBackColor = true;
            this.rbAngle75.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle330
            // 
            this.rbAngle330.AutoSize = true;
            this.rbAngle330.Location = new Point(386, 422);
            this.rbAngle330.Name = "rbAngle330";
            this.rbAngle330.Size = new Size(46, 19);
            this.rbAngle330.TabIndex = 16;
            this.rbAngle330.Text = "330";
            this.rbAngle330.UseVisualStyleBackColor = true;
            this.rbAngle330.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle0240
            // 
            this.rbAngle0240.AutoSize = true;
            this.rbAngle0240.Location = new Point(386, 312);
            this.rbAngle0240.Name = "rbAngle0240";
            this.rbAngle0240.Size = new Size(46, 19);
            this.rbAngle0240.TabIndex = 16;
            this.rbAngle0240.Text = "240";
            this.rbAngle0240.UseVisualStyleBackColor = true;
            this.rbAngle0240.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle150
            // 
            this.rbAngle150.AutoSize = true;
            this.rbAngle150.Location = new Point(386, 202);
            this.rbAngle150.Name = "rbAngle150";
            this.rbAngle150.Size = new Size(46, 19);
            this.rbAngle150.TabIndex = 16;
            this.rbAngle150.Text = "150";
            this.rbAngle150.UseVisualStyleBackColor = true;
            this.rbAngle150.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle60
            // 
            this.rbAngle60.AutoSize = true;
            this.rbAngle60.Location = new Point(386, 92);
            this.rbAngle60.Name = "rbAngle60";
            this.rbAngle60.Size = new Size(39, 19);
            this.rbAngle60.TabIndex = 16;
            this.rbAngle60.Text = "60";
            this.rbAngle60.UseVisualStyleBackColor = true;
            this.rbAngle60.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle315
            // 
            this.rbAngle315.AutoSize = true;
            this.rbAngle315.Location = new Point(297, 422);
            this.rbAngle315.Name = "rbAngle315";
            this.rbAngle315.Size = new Size(46, 19);
            this.rbAngle315.TabIndex = 16;
            this.rbAngle315.Text = "315";
            this.rbAngle315.UseVisualStyleBackColor = true;
            this.rbAngle315.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle225
            // 
            this.rbAngle225.AutoSize = true;
            this.rbAngle225.Location = new Point(297, 312);
            this.rbAngle225.Name = "rbAngle225";
            this.rbAngle225.Size = new Size(46, 19);
            this.rbAngle225.TabIndex = 16;
            this.rbAngle225.Text = "225";
            this.rbAngle225.UseVisualStyleBackColor = true;
            this.rbAngle225.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle135
            // 
            this.rbAngle135.AutoSize = true;
            this.rbAngle135.Location = new Point(297, 202);
            this.rbAngle135.Name = "rbAngle135";
            this.rbAngle135.Size = new Size(46, 19);
            this.rbAngle135.TabIndex = 16;
            this.rbAngle135.Text = "135";
            this.rbAngle135.UseVisualStyleBackColor = true;
            this.rbAngle135.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle45
            // 
            this.rbAngle45.AutoSize = true;
            this.rbAngle45.Location = new Point(297, 92);
            this.rbAngle45.Name = "rbAngle45";
            this.rbAngle45.Size = new Size(39, 19);
            this.rbAngle45.TabIndex = 16;
            this.rbAngle45.Text = "45";
            this.rbAngle45.UseVisualStyleBackColor = true;
            this.rbAngle45.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle300
            // 
            this.rbAngle300.AutoSize = true;
            this.rbAngle300.Location = new Point(206, 422);
            this.rbAngle300.Name = "rbAngle300";
            this.rbAngle300.Size = new Size(46, 19);
            this.rbAngle300.TabIndex = 16;
            this.rbAngle300.Text = "300";
            this.rbAngle300.UseVisualStyleBackColor = true;
            this.rbAngle300.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle210
            // 
            this.rbAngle210.AutoSize = true;
            this.rbAngle210.Location = new Point(206, 312);
            this.rbAngle210.Name = "rbAngle210";
            this.rbAngle210.Size = new Size(46, 19);
            this.rbAngle210.TabIndex = 16;
            this.rbAngle210.Text = "210";
            this.rbAngle210.UseVisualStyleBackColor = true;
            this.rbAngle210.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle120
            // 
            this.rbAngle120.AutoSize = true;
            this.rbAngle120.Location = new Point(206, 202);
            this.rbAngle120.Name = "rbAngle120";
            this.rbAngle120.Size = new Size(46, 19);
            this.rbAngle120.TabIndex = 16;
            this.rbAngle120.Text = "120";
            this.rbAngle120.UseVisualStyleBackColor = true;
            this.rbAngle120.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle30
            // 
            this.rbAngle30.AutoSize = true;
            this.rbAngle30.Location = new Point(206, 92);
            this.rbAngle30.Name = "rbAngle30";
            this.rbAngle30.Size = new Size(39, 19);
            this.rbAngle30.TabIndex = 16;
            this.rbAngle30.Text = "30";
            this.rbAngle30.UseVisualStyleBackColor = true;
            this.rbAngle30.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle285
            // 
            this.rbAngle285.AutoSize = true;
            this.rbAngle285.Location = new Point(122, 422);
            this.rbAngle285.Name = "rbAngle285";
            this.rbAngle285.Size = new Size(46, 19);
            this.rbAngle285.TabIndex = 16;
            this.rbAngle285.Text = "285";
            this.rbAngle285.UseVisualStyleBackColor = true;
            this.rbAngle285.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle195
            // 
            this.rbAngle195.AutoSize = true;
            this.rbAngle195.Location = new Point(122, 312);
            this.rbAngle195.Name = "rbAngle195";
            this.rbAngle195.Size = new Size(46, 19);
            this.rbAngle195.TabIndex = 16;
            this.rbAngle195.Text = "195";
            this.rbAngle195.UseVisualStyleBackColor = true;
            this.rbAngle195.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle105
            // 
            this.rbAngle105.AutoSize = true;
            this.rbAngle105.Location = new Point(122, 202);
            this.rbAngle105.Name = "rbAngle105";
            this.rbAngle105.Size = new Size(46, 19);
            this.rbAngle105.TabIndex = 16;
            this.rbAngle105.Text = "105";
            this.rbAngle105.UseVisualStyleBackColor = true;
            this.rbAngle105.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle15
            // 
            this.rbAngle15.AutoSize = true;
            this.rbAngle15.Location = new Point(122, 92);
            this.rbAngle15.Name = "rbAngle15";
            this.rbAngle15.Size = new Size(39, 19);
            this.rbAngle15.TabIndex = 16;
            this.rbAngle15.Text = "15";
            this.rbAngle15.UseVisualStyleBackColor = true;
            this.rbAngle15.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle270
            // 
            this.rbAngle270.AutoSize = true;
            this.rbAngle270.Location = new Point(31, 422);
            this.rbAngle270.Name = "rbAngle270";
            this.rbAngle270.Size = new Size(46, 19);
            this.rbAngle270.TabIndex = 16;
            this.rbAngle270.Text = "270";
            this.rbAngle270.UseVisualStyleBackColor = true;
            this.rbAngle270.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle180
            // 
            this.rbAngle180.AutoSize = true;
            this.rbAngle180.Location = new Point(31, 312);
            this.rbAngle180.Name = "rbAngle180";
            this.rbAngle180.Size = new Size(46, 19);
            this.rbAngle180.TabIndex = 16;
            this.rbAngle180.Text = "180";
            this.rbAngle180.UseVisualStyleBackColor = true;
            this.rbAngle180.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle90
            // 
            this.rbAngle90.AutoSize = true;
            this.rbAngle90.Location = new Point(31, 202);
            this.rbAngle90.Name = "rbAngle90";
            this.rbAngle90.Size = new Size(39, 19);
            this.rbAngle90.TabIndex = 16;
            this.rbAngle90.Text = "90";
            this.rbAngle90.UseVisualStyleBackColor = true;
            this.rbAngle90.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // rbAngle0
            // 
            this.rbAngle0.AutoSize = true;
            this.rbAngle0.Location = new Point(31, 92);
            this.rbAngle0.Name = "rbAngle0";
            this.rbAngle0.Size = new Size(32, 19);
            this.rbAngle0.TabIndex = 16;
            this.rbAngle0.Text = "0";
            this.rbAngle0.UseVisualStyleBackColor = true;
            this.rbAngle0.CheckedChanged += new EventHandler(this.rbAngle_CheckedChanged);
            // 
            // pbAngle345
            // 
            this.pbAngle345.BackColor = Color.White;
            this.pbAngle345.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle345.Location = new Point(453, 337);
            this.pbAngle345.Name = "pbAngle345";
            this.pbAngle345.Size = new Size(80, 80);
            this.pbAngle345.TabIndex = 15;
            this.pbAngle345.TabStop = false;
            // 
            // pbAngle255
            // 
            this.pbAngle255.BackColor = Color.White;
            this.pbAngle255.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle255.Location = new Point(453, 227);
            this.pbAngle255.Name = "pbAngle255";
            this.pbAngle255.Size = new Size(80, 80);
            this.pbAngle255.TabIndex = 15;
            this.pbAngle255.TabStop = false;
            // 
            // pbAngle165
            // 
            this.pbAngle165.BackColor = Color.White;
            this.pbAngle165.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle165.Location = new Point(453, 117);
            this.pbAngle165.Name = "pbAngle165";
            this.pbAngle165.Size = new Size(80, 80);
            this.pbAngle165.TabIndex = 15;
            this.pbAngle165.TabStop = false;
            // 
            // pbAngle75
            // 
            this.pbAngle75.BackColor = Color.White;
            this.pbAngle75.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle75.Location = new Point(453, 7);
            this.pbAngle75.Name = "pbAngle75";
            this.pbAngle75.Size = new Size(80, 80);
            this.pbAngle75.TabIndex = 15;
            this.pbAngle75.TabStop = false;
            // 
            // pbAngle330
            // 
            this.pbAngle330.BackColor = Color.White;
            this.pbAngle330.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle330.Location = new Point(364, 337);
            this.pbAngle330.Name = "pbAngle330";
            this.pbAngle330.Size = new Size(80, 80);
            this.pbAngle330.TabIndex = 14;
            this.pbAngle330.TabStop = false;
            // 
            // pbAngle240
            // 
            this.pbAngle240.BackColor = Color.White;
            this.pbAngle240.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle240.Location = new Point(364, 227);
            this.pbAngle240.Name = "pbAngle240";
            this.pbAngle240.Size = new Size(80, 80);
            this.pbAngle240.TabIndex = 14;
            this.pbAngle240.TabStop = false;
            // 
            // pbAngle150
            // 
            this.pbAngle150.BackColor = Color.White;
            this.pbAngle150.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle150.Location = new Point(364, 117);
            this.pbAngle150.Name = "pbAngle150";
            this.pbAngle150.Size = new Size(80, 80);
            this.pbAngle150.TabIndex = 14;
            this.pbAngle150.TabStop = false;
            // 
            // pbAngle60
            // 
            this.pbAngle60.BackColor = Color.White;
            this.pbAngle60.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle60.Location = new Point(364, 7);
            this.pbAngle60.Name = "pbAngle60";
            this.pbAngle60.Size = new Size(80, 80);
            this.pbAngle60.TabIndex = 14;
            this.pbAngle60.TabStop = false;
            // 
            // pbAngle285
            // 
            this.pbAngle285.BackColor = Color.White;
            this.pbAngle285.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle285.Location = new Point(97, 337);
            this.pbAngle285.Name = "pbAngle285";
            this.pbAngle285.Size = new Size(80, 80);
            this.pbAngle285.TabIndex = 13;
            this.pbAngle285.TabStop = false;
            // 
            // pbAngle195
            // 
            this.pbAngle195.BackColor = Color.White;
            this.pbAngle195.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle195.Location = new Point(97, 227);
            this.pbAngle195.Name = "pbAngle195";
            this.pbAngle195.Size = new Size(80, 80);
            this.pbAngle195.TabIndex = 13;
            this.pbAngle195.TabStop = false;
            // 
            // pbAngle105
            // 
            this.pbAngle105.BackColor = Color.White;
            this.pbAngle105.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle105.Location = new Point(97, 117);
            this.pbAngle105.Name = "pbAngle105";
            this.pbAngle105.Size = new Size(80, 80);
            this.pbAngle105.TabIndex = 13;
            this.pbAngle105.TabStop = false;
            // 
            // pbAngle15
            // 
            this.pbAngle15.BackColor = Color.White;
            this.pbAngle15.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle15.Location = new Point(97, 7);
            this.pbAngle15.Name = "pbAngle15";
            this.pbAngle15.Size = new Size(80, 80);
            this.pbAngle15.TabIndex = 13;
            this.pbAngle15.TabStop = false;
            // 
            // pbAngle270
            // 
            this.pbAngle270.BackColor = Color.White;
            this.pbAngle270.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle270.Location = new Point(8, 337);
            this.pbAngle270.Name = "pbAngle270";
            this.pbAngle270.Size = new Size(80, 80);
            this.pbAngle270.TabIndex = 12;
            this.pbAngle270.TabStop = false;
            // 
            // pbAngle315
            // 
            this.pbAngle315.BackColor = Color.White;
            this.pbAngle315.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle315.Location = new Point(275, 337);
            this.pbAngle315.Name = "pbAngle315";
            this.pbAngle315.Size = new Size(80, 80);
            this.pbAngle315.TabIndex = 11;
            this.pbAngle315.TabStop = false;
            // 
            // pbAngle180
            // 
            this.pbAngle180.BackColor = Color.White;
            this.pbAngle180.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle180.Location = new Point(8, 227);
            this.pbAngle180.Name = "pbAngle180";
            this.pbAngle180.Size = new Size(80, 80);
            this.pbAngle180.TabIndex = 12;
            this.pbAngle180.TabStop = false;
            // 
            // pbAngle225
            // 
            this.pbAngle225.BackColor = Color.White;
            this.pbAngle225.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle225.Location = new Point(275, 227);
            this.pbAngle225.Name = "pbAngle225";
            this.pbAngle225.Size = new Size(80, 80);
            this.pbAngle225.TabIndex = 11;
            this.pbAngle225.TabStop = false;
            // 
            // pbAngle90
            // 
            this.pbAngle90.BackColor = Color.White;
            this.pbAngle90.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle90.Location = new Point(8, 117);
            this.pbAngle90.Name = "pbAngle90";
            this.pbAngle90.Size = new Size(80, 80);
            this.pbAngle90.TabIndex = 12;
            this.pbAngle90.TabStop = false;
            // 
            // pbAngle300
            // 
            this.pbAngle300.BackColor = Color.White;
            this.pbAngle300.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle300.Location = new Point(186, 337);
            this.pbAngle300.Name = "pbAngle300";
            this.pbAngle300.Size = new Size(80, 80);
            this.pbAngle300.TabIndex = 10;
            this.pbAngle300.TabStop = false;
            // 
            // pbAngle135
            // 
            this.pbAngle135.BackColor = Color.White;
            this.pbAngle135.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle135.Location = new Point(275, 117);
            this.pbAngle135.Name = "pbAngle135";
            this.pbAngle135.Size = new Size(80, 80);
            this.pbAngle135.TabIndex = 11;
            this.pbAngle135.TabStop = false;
            // 
            // pbAngle210
            // 
            this.pbAngle210.BackColor = Color.White;
            this.pbAngle210.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle210.Location = new Point(186, 227);
            this.pbAngle210.Name = "pbAngle210";
            this.pbAngle210.Size = new Size(80, 80);
            this.pbAngle210.TabIndex = 10;
            this.pbAngle210.TabStop = false;
            // 
            // pbAngle0
            // 
            this.pbAngle0.BackColor = Color.White;
            this.pbAngle0.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle0.Location = new Point(8, 7);
            this.pbAngle0.Name = "pbAngle0";
            this.pbAngle0.Size = new Size(80, 80);
            this.pbAngle0.TabIndex = 12;
            this.pbAngle0.TabStop = false;
            // 
            // pbAngle120
            // 
            this.pbAngle120.BackColor = Color.White;
            this.pbAngle120.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle120.Location = new Point(186, 117);
            this.pbAngle120.Name = "pbAngle120";
            this.pbAngle120.Size = new Size(80, 80);
            this.pbAngle120.TabIndex = 10;
            this.pbAngle120.TabStop = false;
            // 
            // pbAngle45
            // 
            this.pbAngle45.BackColor = Color.White;
            this.pbAngle45.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle45.Location = new Point(275, 7);
            this.pbAngle45.Name = "pbAngle45";
            this.pbAngle45.Size = new Size(80, 80);
            this.pbAngle45.TabIndex = 11;
            this.pbAngle45.TabStop = false;
            // 
            // pbAngle30
            // 
            this.pbAngle30.BackColor = Color.White;
            this.pbAngle30.BorderStyle = BorderStyle.Fixed3D;
            this.pbAngle30.Location = new Point(186, 7);
            this.pbAngle30.Name = "pbAngle30";
            this.pbAngle30.Size = new Size(80, 80);
            this.pbAngle30.TabIndex = 10;
            this.pbAngle30.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(10, 600);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(117, 56);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(420, 600);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(117, 56);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // SnowmanEditorDlg
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(549, 668);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControlSnowManEditor);
            this.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "SnowmanEditorDlg";
            this.Text = "Snowman Editor";
            this.tabControlSnowManEditor.ResumeLayout(false);
            this.tabPageProfile.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.gbVelocity.ResumeLayout(false);
            this.gbVelocity.PerformLayout();
            this.gbSize.ResumeLayout(false);
            this.gbSize.PerformLayout();
            ((ISupportInitialize)(this.pbShapeOfSnowMan)).EndInit();
            this.gbInformation.ResumeLayout(false);
            ((ISupportInitialize)(this.pbShowPitch)).EndInit();
            this.tabPageRotation.ResumeLayout(false);
            this.tabPageRotation.PerformLayout();
            ((ISupportInitialize)(this.pbRotationAngle)).EndInit();
            this.gbRotation.ResumeLayout(false);
            this.gbRotation.PerformLayout();
            ((ISupportInitialize)(this.trackBarAngle)).EndInit();
            ((ISupportInitialize)(this.pbAngle345)).EndInit();
            ((ISupportInitialize)(this.pbAngle255)).EndInit();
            ((ISupportInitialize)(this.pbAngle165)).EndInit();
            ((ISupportInitialize)(this.pbAngle75)).EndInit();
            ((ISupportInitialize)(this.pbAngle330)).EndInit();
            ((ISupportInitialize)(this.pbAngle240)).EndInit();
            ((ISupportInitialize)(this.pbAngle150)).EndInit();
            ((ISupportInitialize)(this.pbAngle60)).EndInit();
            ((ISupportInitialize)(this.pbAngle285)).EndInit();
            ((ISupportInitialize)(this.pbAngle195)).EndInit();
            ((ISupportInitialize)(this.pbAngle105)).EndInit();
            ((ISupportInitialize)(this.pbAngle15)).EndInit();
            ((ISupportInitialize)(this.pbAngle270)).EndInit();
            ((ISupportInitialize)(this.pbAngle315)).EndInit();
            ((ISupportInitialize)(this.pbAngle180)).EndInit();
            ((ISupportInitialize)(this.pbAngle225)).EndInit();
            ((ISupportInitialize)(this.pbAngle90)).EndInit();
            ((ISupportInitialize)(this.pbAngle300)).EndInit();
            ((ISupportInitialize)(this.pbAngle135)).EndInit();
            ((ISupportInitialize)(this.pbAngle210)).EndInit();
            ((ISupportInitialize)(this.pbAngle0)).EndInit();
            ((ISupportInitialize)(this.pbAngle120)).EndInit();
            ((ISupportInitialize)(this.pbAngle45)).EndInit();
            ((ISupportInitialize)(this.pbAngle30)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Controls created by InitializeComponent; the pbAngle names are parsed for their angle by
        /// the name-based DrawSnowManAngle overload.
        /// </summary>
        private TabControl tabControlSnowManEditor;
        private TabPage tabPageProfile;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private GroupBox gbSize;
        private TextBox tbHeadHeight;
        private Label label3;
        private TextBox tbHeadWidth;
        private Label label2;
        private Label label1;
        private TabPage tabPageRotation;
        private GroupBox gbVelocity;
        private Button btnApplyVelocityAbsolute;
        private TextBox tbBodyVelocity;
        private Label label8;
        private Label label9;
        private TextBox tbHeadVelocity;
        private Label label11;
        private Label label12;
        private Button btnApplySize;
        private CheckBox ckbReverse;
        private TextBox tbBodyHeight;
        private Label label4;
        private TextBox tbBodyWidth;
        private Label label5;
        private Label label6;
        private Button btnApplyVelocityByRatio;
        private TextBox tbBodyVelocityPercent;
        private Label label14;
        private Label label13;
        private TextBox tbHeadVelocity2;
        private Label label10;
        private Label label7;
        private GroupBox gbInformation;
        private Label label16;
        private Label label15;
        private Label label17;
        private Label label23;
        private Label lbPitch;
        private Label label22;
        private Label lbAngle;
        private Label label21;
        private Label lbFrequency;
        private Button btnOk;
        private Button btnCancel;
        private PictureBox pbShapeOfSnowMan;
        private PictureBox pbShowPitch;
        private PictureBox pbAngle75;
        private PictureBox pbAngle60;
        private PictureBox pbAngle15;
        private PictureBox pbAngle0;
        private PictureBox pbAngle45;
        private PictureBox pbAngle30;
        private RadioButton rbAngle345;
        private RadioButton rbAngle255;
        private RadioButton rbAngle165;
        private RadioButton rbAngle75;
        private RadioButton rbAngle330;
        private RadioButton rbAngle0240;
        private RadioButton rbAngle150;
        private RadioButton rbAngle60;
        private RadioButton rbAngle315;
        private RadioButton rbAngle225;
        private RadioButton rbAngle135;
        private RadioButton rbAngle45;
        private RadioButton rbAngle300;
        private RadioButton rbAngle210;
        private RadioButton rbAngle120;
        private RadioButton rbAngle30;
        private RadioButton rbAngle285;
        private RadioButton rbAngle195;
        private RadioButton rbAngle105;
        private RadioButton rbAngle15;
        private RadioButton rbAngle270;
        private RadioButton rbAngle180;
        private RadioButton rbAngle90;
        private RadioButton rbAngle0;
        private PictureBox pbAngle345;
        private PictureBox pbAngle255;
        private PictureBox pbAngle165;
        private PictureBox pbAngle330;
        private PictureBox pbAngle240;
        private PictureBox pbAngle150;
        private PictureBox pbAngle285;
        private PictureBox pbAngle195;
        private PictureBox pbAngle105;
        private PictureBox pbAngle270;
        private PictureBox pbAngle315;
        private PictureBox pbAngle180;
        private PictureBox pbAngle225;
        private PictureBox pbAngle90;
        private PictureBox pbAngle300;
        private PictureBox pbAngle135;
        private PictureBox pbAngle210;
        private PictureBox pbAngle120;
        private PictureBox pbRotationAngle;
        private GroupBox gbRotation;
        private Button btnApplyRotationAngle;
        private TextBox tbRotationAngle;
        private Label label18;
        private TrackBar trackBarAngle;

        #endregion
    }
}
