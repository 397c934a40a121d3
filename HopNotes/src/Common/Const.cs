using System.Windows.Forms;

namespace HopNotes.Common {
    /// <summary>
    /// 定数集
    /// </summary>
    public class Const {
        /// <summary>
        /// Const クラスの新しいインスタンスを初期化します。
        /// </summary>
        public Const() {
        }
        /// <summary>
        /// 進捗度->中断
        /// </summary>
        public static readonly string STR_TASK_STAT_ABORT = "5";
    }
}
