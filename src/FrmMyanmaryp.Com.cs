/*
 * Runs a queue of target URLs for one session; the process button starts or stops it. Starting
 * disables the option controls, turns on the save timers and calls GetDetail. GetDetail takes the
 * first URL, downloads and parses its JSON, and adds either a Lead or a log entry. It then arms a
 * timer with a random delay whose tick calls GetDetail again, so one URL is handled per tick until
 * the queue is empty or the user stops. StopProcess restores the controls and writes the session
 * as JSON next to the executable.
 */
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Obsalin;
using Sunny.UI;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace Obsalin {
  /// <summary>
  /// Form untuk ObnoLor
  /// </summary>
  public partial class FrmObnoLor : FrmWithCallBack {
    AppSession Session;
    LeadResult Result;
    readonly Random Rnd = new Random();

    public FrmObnoLor(AppSession session) {
      InitializeComponent();
      Session = session;
      // Result is built from the session's Results and Logs, and SaveSession hands them back
      // through SetData before writing.
      Result = new LeadResult { Datas = session.Results, Logs = session.Logs };
      Text = Session.Name;
      BtnProses.Text = BaseConfig<ButtonTexts>.Current.Start;
      SetIgnoredRequest();
    }

    public static string SessionFile(string code) {
      // For example, code "abc" gives StartupPath\abc.json.
      return Path.Combine(Application.StartupPath, code + ".json");
    }

    private void LastStarted() {
      BtnContinue.Visible = false;
      // The start steps run only when LastProcess is ButtonTexts.None; otherwise this method only
      // hides the continue button.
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
        // Each line of FilterUrls becomes one filter entry. Because StringSplitOptions.None is
        // used, empty lines are kept.
        var urls = Session.Cfg.FilterUrls.Split("\r\n", StringSplitOptions.None);
        Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
      }
    }

    private void IncrementProgress() {
      Progres.Value++;
    }

    private void StopProcess() {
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
      Session.LastUpdate = System.DateTime.UtcNow;
      SaveSession(false);
    }

    private void BtnProses_Click(object sender, EventArgs e) {
      if (Session.IsProcessing) {
        DelayWaitingLoad();
        // The pending wait timer is stopped first, so no further tick calls GetDetail after
        // stopping.
        StopProcess();
      } else {
        Progres.Value = 0;
        // The maximum is the number of targets still queued, because GetDetail removes each URL as
        // it is handled.
        Progres.Maximum = Session.Targets.Count;
        LastStarted();
      }
    }

    private void BtnOtherOptions_Click(object sender, EventArgs e) {
      using (var frm = new FrmObnoLorSetting(Session)) frm.ShowDialog(this);
    }

    private void GetDetail() {
      if (Session.Targets.Count == 0) {
        StopProcess();
        return;
      }
      var url = Session.Targets[0].Url;
      // The URL is removed before the download, so a failing URL is logged once and not retried.
      Session.Targets.RemoveAt(0);
      try {
        using (var web = new WebClient { Encoding = Encoding.UTF8 }) {
          var user = JsonConvert.DeserializeObject<ObnoLorUser>(web.DownloadString(url)).data;
          // With IsSaveOnlyHasPhone on, users with an empty phone are only counted as ignored.
          if (Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(user.phone)) {
            Session.JmlIgnored++;
          } else {
            Result.Datas.Add(new Lead { Id = user.id, Name = user.name, Phone = user.phone, Url = url });
            Session.JmlInsert++;
          }
        }
      } catch (Exception err) {
        Result.Logs.Add(new Log { Message = url + ": " + err.Message });
      }
      IncrementProgress();
      Waiting.Visible = true;
      // Random.Next excludes its upper bound, hence the +1. With min 3 and max 5 the delay is
      // 3000, 4000 or 5000 ms. With both set to 0 it is 0, which Math.Max raises to 1 ms.
      TimerWaiting.Interval = Math.Max(1, Rnd.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1) * 1000);
      TimerWaiting.Start();
    }

    private void TimerWaiting_Tick(object sender, EventArgs e) {
      DelayWaitingLoad();
      GetDetail();
    }

    private void timerSaveSetting_Tick(object sender, EventArgs e) {
      SaveSession(false);
    }

    private void SaveSession(bool showMessage) {
      // The current lists are pushed into the session before it is serialized, so the file holds
      // the latest results and logs.
      Session.SetData(Result.Datas, Result.Logs);
      File.WriteAllText(SessionFile(Session.Code), JsonConvert.SerializeObject(Session, Formatting.Indented));
      if (showMessage) MessageBox.Show(this, "Saved: " + SessionFile(Session.Code));
    }
  }
}
