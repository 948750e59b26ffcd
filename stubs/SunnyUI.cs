// Stand-in for SunnyUI, a Windows Forms control library that no registry serves here:
// plain Windows Forms subclasses under the names the program uses, nothing more.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form { }

    public class UIEditForm : Form { }

    public class UITabControl : TabControl { }

    public class UITextBox : TextBox { }

    public class UILabel : Label { }

    public class UISymbolButton : Button { }

    public class UICheckBox : CheckBox { }

    public class UIComboBox : ComboBox { }

    public class UIProcessBar : ProgressBar { }

    public class BaseConfig<TConfig> where TConfig : new()
    {
        public static TConfig Current { get; } = new TConfig();
    }
}
