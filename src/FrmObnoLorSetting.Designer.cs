using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmObnoLorSetting
    {
        private void InitializeComponent()
        {
            this.Tab1 = Place(this, new UITabControl(), 8, 8, 504, 410);
            this.TabOptions = new TabPage();
            this.TabFilters = new TabPage();
            this.Tab1.TabPages.AddRange(new[] { this.TabOptions, this.TabFilters });
            this.BtnReset = Place(this, new UISymbolButton(), 8, 426, 160, 32);

            this.LblLogin = Place(this.TabOptions, new UILabel(), 10, 10, 480, 20);
            this.LblUsername = Place(this.TabOptions, new UILabel(), 10, 36, 115, 20);
            this.Username = Place(this.TabOptions, new UITextBox(), 130, 34, 200, 23);
            this.LblPassword = Place(this.TabOptions, new UILabel(), 10, 64, 115, 20);
            this.Password = Place(this.TabOptions, new UITextBox { UseSystemPasswordChar = true }, 130, 62, 200, 23);
            this.LblOptions = Place(this.TabOptions, new UILabel(), 10, 98, 480, 20);
            this.IsSaveOnlyHasPhone = Place(this.TabOptions, new UICheckBox(), 10, 122, 480, 22);
            this.LblPhoneFormat = Place(this.TabOptions, new UILabel { Text = "Phone format" }, 10, 152, 115, 20);
            this.PhoneFormat = Place(this.TabOptions, new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 130, 150, 120, 23);
            this.PhoneFormat.Items.AddRange(new object[] { "\u1432+95\u0D0D", "\u143295\u0D0D", "\u14320\u0D0D" });
            this.LblFilterPhoneInitial = Place(this.TabOptions, new UILabel { Text = "Phone initials" }, 10, 180, 115, 20);
            this.FilterPhoneInitial = Place(this.TabOptions, new UITextBox(), 130, 178, 200, 23);
            this.FilterPhoneInitialInfo = Place(this.TabOptions, new UILabel(), 130, 204, 360, 20);
            this.LblInterval = Place(this.TabOptions, new UILabel(), 10, 234, 480, 20);
            this.LblIntervalList = Place(this.TabOptions, new UILabel(), 10, 260, 115, 20);
            this.IntervalListMin = Place(this.TabOptions, new UITextBox(), 130, 258, 50, 23);
            this.uiLabel11 = Place(this.TabOptions, new UILabel { Text = "-" }, 185, 260, 15, 20);
            this.IntervalListMax = Place(this.TabOptions, new UITextBox(), 205, 258, 50, 23);
            this.LblSecond1 = Place(this.TabOptions, new UILabel(), 260, 260, 100, 20);
            this.LblIntervalNextPage = Place(this.TabOptions, new UILabel(), 10, 288, 115, 20);
            this.IntervalNextPageMin = Place(this.TabOptions, new UITextBox(), 130, 286, 50, 23);
            this.uiLabel7 = Place(this.TabOptions, new UILabel { Text = "-" }, 185, 288, 15, 20);
            this.IntervalNextPageMax = Place(this.TabOptions, new UITextBox(), 205, 286, 50, 23);
            this.LblSecond2 = Place(this.TabOptions, new UILabel(), 260, 288, 100, 20);
            this.LblIntervalDetail = Place(this.TabOptions, new UILabel(), 10, 316, 115, 20);
            this.IntervalDetailMin = Place(this.TabOptions, new UITextBox(), 130, 314, 50, 23);
            this.uiLabel1 = Place(this.TabOptions, new UILabel { Text = "-" }, 185, 316, 15, 20);
            this.IntervalDetailMax = Place(this.TabOptions, new UITextBox(), 205, 314, 50, 23);
            this.LblSecond3 = Place(this.TabOptions, new UILabel(), 260, 316, 100, 20);
            this.LblFilterUrls = Place(this.TabFilters, new UILabel(), 10, 10, 480, 20);
            this.FilterUrls = Place(this.TabFilters, new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical }, 10, 34, 476, 330);

            this.ClientSize = new System.Drawing.Size(520, 466);
            this.Load += this.FrmObnoLorSetting_Load;
            this.PhoneFormat.SelectedIndexChanged += this.PhoneFormat_SelectedIndexChanged;
            this.FilterPhoneInitial.TextChanged += this.FilterPhoneInitial_TextChanged;
            this.IsSaveOnlyHasPhone.CheckedChanged += this.IsSaveOnlyHasPhone_CheckedChanged;
            this.BtnReset.Click += this.BtnReset_Click;
        }

        private static T Place<T>(Control parent, T control, int x, int y, int width, int height) where T : Control
        {
            control.SetBounds(x, y, width, height);
            parent.Controls.Add(control);
            return control;
        }
    }
}
