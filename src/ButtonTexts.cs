/*
 * Supplies the interface captions as settable strings with English defaults. The base class's
 * static Current property creates one shared instance when the type is first used.
 */
namespace Obsalin
{
    public class ButtonTexts : Sunny.UI.BaseConfig<ButtonTexts>
    {
        /// <summary>
        /// None is a compile-time empty string and is not one of the settable captions.
        /// </summary>
        public const string None = "";

        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        /// <summary>
        /// Caption for the option that keeps only leads that carry a phone number.
        /// </summary>
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string GetDetail { get; set; } = "Get detail";
        public string Seconds { get; set; } = "seconds";
        /// <summary>
        /// Caption for the multi-line list of blocked URLs, which are entered one per line.
        /// </summary>
        public string FilterBlockedUrls { get; set; } = "Blocked URLs, one a line";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "Phone initial";
    }
}
