namespace ElteTo.Common
{
    /// <summary>
    /// Imported statically by the draw objects; holds nothing they call.
    /// </summary>
    public static class SerializeObject
    {
    }
}
