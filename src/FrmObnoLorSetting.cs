/*
 * A settings dialog that copies an AppSettings object into its controls, writes some edits
 * straight back into the session's live configuration as change events arrive, and labels itself
 * from the current ButtonTexts resource. On load it fills the controls from the session
 * configuration first and only then sets SdhInit, so the phone-prefix preview is not rebuilt by
 * the change events that this filling raises. After that, edits to the prefix text or the phone
 * format rebuild the preview through SetFilterPhoneInitial. Reset fills the controls from a new
 * AppSettings instead.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public partial class FrmObnoLorSetting : Sunny.UI.UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false until Load has filled the controls, so SetFilterPhoneInitial is not run for
        /// change events raised during that first fill.
        /// </summary>
        bool SdhInit = false;

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabOptions;
        private System.Windows.Forms.TabPage TabFilters;
        private Sunny.UI.UITextBox FilterUrls;
        private Sunny.UI.UILabel LblFilterUrls;
        private Sunny.UI.UILabel LblSecond1;
        private Sunny.UI.UITextBox IntervalListMin;
        private Sunny.UI.UILabel LblIntervalList;
        private Sunny.UI.UILabel uiLabel11;
        private Sunny.UI.UITextBox IntervalListMax;
        private Sunny.UI.UILabel uiLabel7;
        private Sunny.UI.UITextBox IntervalNextPageMax;
        private Sunny.UI.UILabel LblSecond2;
        private Sunny.UI.UITextBox IntervalNextPageMin;
        private Sunny.UI.UILabel LblIntervalNextPage;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UITextBox IntervalDetailMax;
        private Sunny.UI.UILabel LblSecond3;
        private Sunny.UI.UITextBox IntervalDetailMin;
        private Sunny.UI.UILabel LblIntervalDetail;
        private Sunny.UI.UISymbolButton BtnReset;
        private Sunny.UI.UITextBox Password;
        private Sunny.UI.UILabel LblPassword;
        private Sunny.UI.UITextBox Username;
        private Sunny.UI.UILabel LblUsername;
        private Sunny.UI.UILabel LblLogin;
        private Sunny.UI.UILabel LblInterval;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsSaveOnlyHasPhone;
        private Sunny.UI.UILabel FilterPhoneInitialInfo;
        private Sunny.UI.UITextBox FilterPhoneInitial;
        private Sunny.UI.UILabel LblPhoneFormat;
        private Sunny.UI.UILabel LblFilterPhoneInitial;
        private Sunny.UI.UIComboBox PhoneFormat;

        public FrmObnoLorSetting(AppSession session)
        {
            InitializeComponent();

            this.Session = session;
            // Gives the tab pages the form's own background colour.
            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;

            // Adds the form to App.TranslateForms, then applies the current texts once.
            App.TranslateForms.Add(this);
            this.TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Written to the session configuration on every selection change, including changes
            // made by SetCfg before SdhInit is set.
            this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();

        }


        private void FrmObnoLorSetting_Load(object sender, EventArgs e)
        {
            // Must come before SdhInit is set, so the prefix preview is built once, below, from
            // the fully filled controls.
            this.SetCfg(this.Session.Cfg);
            this.SdhInit = true;
            SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            // Only refills the controls from a new AppSettings; the session configuration changes
            // only as far as the change handlers write it back.
            this.SetCfg(new AppSettings());
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        /// <summary>
        /// Copies each setting into its control; numeric intervals are shown with ToString.
        /// </summary>
        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            // Cleared first so that an empty stored password leaves the box blank instead of
            // showing an earlier value.
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // The format is chosen by an exact text match against the combo box items.
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (!string.IsNullOrEmpty(cfg.Password))
                this.Password.Text = cfg.Password.DecryptRSA("");

            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;

            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();

            this.FilterUrls.Text = cfg.FilterUrls;
        }

        public void TranslateForm()
        {
            var rs = Sunny.UI.BaseConfig<ButtonTexts>.Current;
            this.Text = rs.Options;

            this.TabOptions.Text = rs.Options;
            this.TabFilters.Text = rs.Filters;

            this.LblLogin.Text = rs.Login;
            this.LblUsername.Text = rs.Username;
            this.LblPassword.Text = rs.Password;

            this.LblOptions.Text = rs.Options;
            this.IsSaveOnlyHasPhone.Text = rs.IsSaveOnlyHasPhone;

            this.LblInterval.Text = rs.Interval;
            this.LblIntervalList.Text = rs.GetList;
            this.LblIntervalNextPage.Text = rs.NextPage;
            this.LblIntervalDetail.Text = rs.GetDetail;

            this.LblSecond1.Text = rs.Seconds;
            this.LblSecond2.Text = rs.Seconds;
            this.LblSecond3.Text = rs.Seconds;

            this.LblFilterUrls.Text = rs.FilterBlockedUrls;

            this.BtnReset.Text = rs.ResetDefault;
        }

        /// <summary>
        /// Rebuilds the preview label from the prefix text and the selected phone format, and
        /// stores the cleaned prefix text in the session configuration.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            var r = "";
            try
            {
                // A marker character is removed from the user's text before it is stored or split.
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace("ฒ", "");
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
                // With no format or no prefix text, r stays empty and the label shows only the
                // caption.
                if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && !string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                {
                    // Only the part of the format text between the two markers is used as the lead
                    // of each entry.
                    var tx = this.PhoneFormat.Text.GetBetween("ᐲ", "\u0D0D");
                    if (!string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                    {
                        // Each piece between separators becomes one entry. For example, two
                        // prefixes with one separator give two entries, each built from the format
                        // fragment, then the prefix, then a fixed suffix. An empty piece still
                        // gives an entry.
                        var ts = this.FilterPhoneInitial.Text.Split("ꂬ", StringSplitOptions.None);
                        var tm = new List<string>();
                        foreach (var tl in ts) tm.Add(tx + tl + "\uEB60\uEB60");
                        r = String.Join("ﺽﺱ", tm);
                    }
                }
            }
            catch (Exception err)
            {
                // Errors are only logged; the caption below is still shown, with whatever r held
                // at that point.
                App.Debug("Error: " + err.Message, "讳讄讄讙讄");
            }

            this.FilterPhoneInitialInfo.Text = r + "\uE728\uE726" + Sunny.UI.BaseConfig<ButtonTexts>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer component container only during an explicit Dispose call, not
            // during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
