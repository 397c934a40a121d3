using System.Linq;
using Xunit;

namespace HopNotes.Tests
{
    // Shell.Init switches the texts and maps for the whole process, so the tests that read or
    // switch them share one collection and never run at the same time.
    [Collection("Shell texts")]
    public class ShellTests
    {
        [Fact]
        public void EveryTaskStateAndPriorityNameLeadsBackToItsCode()
        {
            Assert.Equal(new[] { "0", "1", "2", "3" }, Shell.UI_String.SMAP_TASK_PRIY.Keys.ToArray());
            Assert.Equal(new[] { "0", "1", "2", "3", "4", "5" }, Shell.UI_String.SMAP_TASK_STAT.Keys.ToArray());

            foreach (var entry in Shell.UI_String.SMAP_TASK_PRIY)
                Assert.Equal(entry.Key, Shell.UI_String.GetTaskPRIYValue(entry.Value));
            foreach (var entry in Shell.UI_String.SMAP_TASK_STAT)
                Assert.Equal(entry.Key, Shell.UI_String.GetTaskSTATValue(entry.Value));
        }
    }
}
