using System.ComponentModel;

namespace ElteTo.Common
{
    public class PointFConverter : TypeConverter
    {
    }
}
