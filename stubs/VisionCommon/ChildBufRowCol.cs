// Stand-in for the vision library (camera scout of the scanner field), which is not available
// here. Only what this program uses: the tile position of a child buffer of the stitched scout
// image, kept per page in FieldHelper.json (RecipeFieldScan, System.Text.Json).

namespace VisionCommon
{
    /// <summary>
    /// Row and column of one child buffer (tile) of the scout image.
    /// </summary>
    public class ChildBufRowCol : System.ICloneable
    {
        public int RowIdx { get; set; }

        public int ColIdx { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
