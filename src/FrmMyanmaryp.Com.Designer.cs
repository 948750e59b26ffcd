using Microsoft.Web.WebView2.WinForms;
using Sunny.UI;
using System.Windows.Forms;

namespace Obsalin {
  partial class FrmObnoLor {
    private System.ComponentModel.IContainer components;
    private FlowLayoutPanel Toolbar;
    private UIComboBox Category;
    private UITextBox LimitResults;
    private UICheckBox SaveToList;
    private UISymbolButton BtnAddList;
    private UISymbolButton BtnRefreshList;
    private UISymbolButton BtnProses;
    private UISymbolButton BtnContinue;
    private UISymbolButton BtnOtherOptions;
    private UISymbolButton BtnActions;
    private UISymbolButton BtnExportToExcel;
    private UIProcessBar Progres;
    private UILabel Waiting;
    private WebView2 Browser;
    private Timer timerSaveSetting;
    private Timer timerSaveToDb;
    private Timer TimerWaiting;

    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      Toolbar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
      Category = new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
      LimitResults = new UITextBox();
      SaveToList = new UICheckBox { Text = "Save to list", AutoSize = true };
      BtnAddList = new UISymbolButton { Text = "Add list", AutoSize = true };
      BtnRefreshList = new UISymbolButton { Text = "Refresh list", AutoSize = true };
      BtnProses = new UISymbolButton { AutoSize = true };
      BtnContinue = new UISymbolButton { Text = "Continue", AutoSize = true, Visible = false };
      BtnOtherOptions = new UISymbolButton { Text = "Options", AutoSize = true };
      BtnActions = new UISymbolButton { Text = "Actions", AutoSize = true };
      BtnExportToExcel = new UISymbolButton { Text = "Export to Excel", AutoSize = true, Visible = false };
      Progres = new UIProcessBar { Visible = false };
      Waiting = new UILabel { Text = "Waiting...", AutoSize = true, Visible = false };
      Browser = new WebView2 { Dock = DockStyle.Fill };
      timerSaveSetting = new Timer(components) { Interval = 60000 };
      timerSaveToDb = new Timer(components);
      TimerWaiting = new Timer(components);

      BtnProses.Click += BtnProses_Click;
      BtnOtherOptions.Click += BtnOtherOptions_Click;
      TimerWaiting.Tick += TimerWaiting_Tick;
      timerSaveSetting.Tick += timerSaveSetting_Tick;

      Toolbar.Controls.AddRange(new Control[] {
        Category, LimitResults, SaveToList, BtnAddList, BtnRefreshList, BtnProses, BtnContinue,
        BtnOtherOptions, BtnActions, BtnExportToExcel, Progres, Waiting });
      Controls.Add(Browser);
      Controls.Add(Toolbar);
      ClientSize = new System.Drawing.Size(1000, 600);
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
