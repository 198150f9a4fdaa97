using System.Windows.Forms;

namespace ElteTo.Common
{
    /// <summary>
    /// Base of the program's windows and dialogs (MainPage, the welding parameter and canvas dialogs).
    /// </summary>
    public class FormBase : Form
    {
    }
}
