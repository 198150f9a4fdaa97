namespace ElteTo.Control.UserControl.Canvas
{
    /// <summary>
    /// What DataModel.AddObject builds an object from (the DXF import hands these in).
    /// </summary>
    public class AddObjectParam
    {
        public string ObjectType { get; set; } = string.Empty;
        public UnitPoint Point1 { get; set; }
        public UnitPoint Point2 { get; set; }
        public UnitPoint Center { get; set; }
        public float MajorRadius { get; set; }
        public float StartAngle { get; set; }
        public float EndAngle { get; set; }
        public float RotateAngle { get; set; }
    }
}
