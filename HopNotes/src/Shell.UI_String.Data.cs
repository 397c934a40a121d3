/*
 * Adds to UI_String the warning shown when a catalog move targets itself or a sub-catalog.
 */
namespace HopNotes
{
    public static partial class Shell
    {
        public static partial class UI_String
        {
            [Zh("不能把目录移到它自己或它的子目录下。")] public static string MSG_WARN_MOVECATALOG_INTO_ITSELF = "A catalog cannot be moved into itself or into one of its sub-catalogs.";
        }
    }
}
