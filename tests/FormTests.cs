/*
 * xUnit tests that build the settings form and the main form and read their private controls by
 * reflection. One test moves settings between a session and the settings form, including an
 * RSA-encrypted password. Another runs a scrape over local JSON files and pumps the message loop
 * until processing ends. The last checks that blocked URLs become browser request filters.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json.Linq;
using Obsalin;
using Xunit;

public class FormTests
{
    /// <summary>
    /// If no field has this name, GetField returns null and the GetValue call throws.
    /// </summary>
    static T Control<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    [Fact]
    public void SettingsShowTheSessionAndWriteBack()
    {
        string secret;
        // Encrypts with the default key container, the one DecryptRSA picks for an empty key name,
        // so the form can show the plain password asserted below.
        var csp = new CspParameters { Flags = CspProviderFlags.UseDefaultKeyContainer };
        using (var rsa = new RSACryptoServiceProvider(csp))
            secret = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("s3cret"), true));
        var cfg = new AppSettings { PhoneFormat = "\u1432+95\u0D0D", FilterPhoneInitial = "9\uA0AC8", IsSaveOnlyHasPhone = true, Password = secret };
        var session = new AppSession("test", "Test", cfg);

        using (var form = new FrmObnoLorSetting(session))
        {
            form.Show();
            Assert.StartsWith("+959\uEB60\uEB60\uFEBD\uFEB1+958\uEB60\uEB60", Control<Label>(form, "FilterPhoneInitialInfo").Text);
            Assert.Equal("s3cret", Control<TextBox>(form, "Password").Text);

            // Unticking the box must write straight through to the session settings, with no
            // separate save step.
            Control<CheckBox>(form, "IsSaveOnlyHasPhone").Checked = false;
            Assert.False(session.Cfg.IsSaveOnlyHasPhone);

            // Reset restores defaults: an empty password, a detail minimum of 1, and the default
            // blocked URLs.
            Control<Button>(form, "BtnReset").PerformClick();
            Assert.Equal("", Control<TextBox>(form, "Password").Text);
            Assert.Equal("1", Control<TextBox>(form, "IntervalDetailMin").Text);
            Assert.Equal(new AppSettings().FilterUrls, Control<TextBox>(form, "FilterUrls").Text);
        }
    }

    [Fact]
    public void StartCollectsLeadsFromTheTargets()
    {
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        // Only a.json has a phone. With IsSaveOnlyHasPhone set, b.json counts as ignored and
        // missing.json produces the single log entry, so one lead comes from three targets.
        File.WriteAllText(Path.Combine(dir, "a.json"), "{\"data\":{\"id\":7,\"name\":\"Aung\",\"phone\":\"+95911\",\"has_phone\":true}}");
        File.WriteAllText(Path.Combine(dir, "b.json"), "{\"data\":{\"id\":8,\"name\":\"Mya\"}}");
        // Zero minimum and maximum detail intervals keep waits out of the run.
        var session = new AppSession("test-run", "Test", new AppSettings { IsSaveOnlyHasPhone = true, IntervalDetailMin = 0, IntervalDetailMax = 0 });
        foreach (var name in new[] { "a.json", "b.json", "missing.json" })
            session.Targets.Add(new LeadTarget { Url = new Uri(Path.Combine(dir, name)).AbsoluteUri });

        using (var form = new FrmObnoLor(session))
        {
            form.Show();
            var start = Control<Button>(form, "BtnProses");
            start.PerformClick();
            // The run continues after the click returns, so the test pumps the message loop until
            // IsProcessing clears or twenty seconds pass.
            var until = DateTime.UtcNow.AddSeconds(20);
            while (session.IsProcessing && DateTime.UtcNow < until) Application.DoEvents();

            Assert.False(session.IsProcessing);
            var lead = Assert.Single(session.Results);
            Assert.Equal("+95911", lead.Phone);
            Assert.Equal(1, session.JmlIgnored);
            Assert.Contains("missing.json", Assert.Single(session.Logs).Message);
            // The start button's caption returns to Start once the run ends.
            Assert.Equal("Start", start.Text);
            // The finished run is saved to the session file for its key.
            var saved = JObject.Parse(File.ReadAllText(FrmObnoLor.SessionFile("test-run")));
            Assert.Equal("Aung", (string)saved["Results"][0]["Name"]);
        }
        // Removes the session file the run wrote.
        File.Delete(FrmObnoLor.SessionFile("test-run"));
    }

    [Fact]
    public void BlockedUrlsReachTheBrowser()
    {
        var session = new AppSession("test", "Test", new AppSettings { FilterUrls = "https://a.test/*\r\nhttps://b.test/*" });
        // The filters are registered during construction, before the form is shown, with one
        // filter per line of FilterUrls.
        using (var form = new FrmObnoLor(session))
            Assert.Equal(new[] { "https://a.test/*", "https://b.test/*" }, Control<WebView2>(form, "Browser").CoreWebView2.Filters);
    }
}
