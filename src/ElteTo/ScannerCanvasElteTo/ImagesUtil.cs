/*
 * Builds a toolbar ImageList from one embedded bitmap strip, cut into images of the given size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElteTo.ScannerCanvasElteTo
{
	class ImagesUtil
	{
        public static ImageList GetToolbarImageList(Type type, string resourceName, Size imageSize, Color transparentColor)
        {
            Bitmap bitmap = new Bitmap(type, resourceName);
            ImageList iml = new ImageList();
            // Set before AddStrip, which divides the strip by this width.
            iml.ImageSize = imageSize;
            iml.TransparentColor = transparentColor;
            iml.Images.AddStrip(bitmap);
            iml.ColorDepth = ColorDepth.Depth24Bit;
            return iml;
        }
	}
}
