using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin;
using Sunny.UI;
using System;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace Obsalin {
  /// <summary>
  /// Form untuk ObnoLor
  /// </summary>
  public partial class FrmObnoLor : FrmWithCallBack {

    private void LastStarted() {
      BtnContinue.Visible = false;
      if (Session.LastProcess == ButtonTexts.None) {
        Category.Enabled = false;
        LimitResults.Enabled = false;
        SaveToList.Enabled = false;
        BtnOtherOptions.Enabled = false;
        BtnActions.Enabled = false;
        Progres.Visible = true;
        BtnExportToExcel.Visible = false;
        Session.IsProcessing = true;
        Session.IsStopScroll = true;
        BtnProses.Text = BaseConfig<ButtonTexts>.Current.Stop;
        BtnProses.Enabled = true;
        timerSaveSetting.Enabled = true;
        timerSaveToDb.Enabled = true;
        GetDetail();
      }
    }

    private void DelayWaitingLoad() {
      TimerWaiting.Stop();
      Waiting.Visible = false;
    }

    private void SetIgnoredRequest() {
      if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls)) {
        var urls = Session.Cfg.FilterUrls.Split("\r\n", StringSplitOptions.None);
        Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
      }
    }

    private void IncrementProgress() {
      Progres.Value++;
    }

    private void Get() {
      Session.IsProcessing = false;
      Session.IsStopScroll = true;
      Progres.Visible = false;
      BtnExportToExcel.Visible =  Result.Datas.Count > 0;

      Category.Enabled = Session.IsProcessing == false;
      LimitResults.Enabled = Session.IsProcessing == false;
      SaveToList.Enabled = Session.IsProcessing == false;
      BtnAddList.Enabled = Session.IsProcessing == false;
      BtnRefreshList.Enabled = Session.IsProcessing == false;
      BtnOtherOptions.Enabled = Session.IsProcessing == false;
      BtnActions.Enabled = Session.IsProcessing == false;

      BtnProses.Text = BaseConfig<ButtonTexts>.Current.Start;
      BtnProses.Enabled = true;

      timerSaveSetting.Enabled = false;
      timerSaveToDb.Enabled = false;
      Session.LastUpdate = System.DateTime.Now;
      SaveSession(false);
    }
  }
}
