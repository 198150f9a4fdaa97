namespace VisionCommon
{
    public class ChildBufRowCol
    {
    }
}
