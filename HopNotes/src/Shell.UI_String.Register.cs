/*
 * Adds the registration dialog's texts to UI_String; Init switches them like every other field.
 */
namespace HopNotes
{
    public static partial class Shell
    {
        public static partial class UI_String
        {
            [Zh("注册")] public static string DLG_TITLE_REGISTER = "Register";
            /// <summary>
            /// {0} is the number of days left, so 5 gives "5 days left in the trial."; the Zh text
            /// places the number mid-sentence with the same {0}.
            /// </summary>
            [Zh("试用期还剩 {0} 天。")] public static string LBL_REGISTER_FORM_DAYSLEFT_TEXT = "{0} days left in the trial.";
            /// <summary>
            /// Has no placeholder, unlike the days-left text, so it needs no string.Format.
            /// </summary>
            [Zh("试用期已结束。注册后才能继续使用本程序。")] public static string LBL_REGISTER_FORM_TRIAL_OVER_TEXT = "The trial is over. Register to go on using the program.";
            [Zh("电子邮件：")] public static string LBL_REGISTER_FORM_EMAIL_TEXT = "E-mail:";
            [Zh("注册码：")] public static string LBL_REGISTER_FORM_CODE_TEXT = "Registration code:";
            [Zh("注册")] public static string BTN_REGISTER_FORM_REGISTER_TEXT = "Register";
            [Zh("请输入有效的电子邮件地址。")] public static string MSG_INFO_REGISTER_EMAIL_INVALID = "Please enter a valid e-mail address.";
            [Zh("注册码无效。")] public static string MSG_WARN_REGISTER_CODE_INVALID = "The registration code is not valid.";
        }
    }
}
