/*
 * Checks FileUtility's XML save and load. It round-trips rows through a temp file and checks the
 * UTF-8 output. It also shows that Deserialize waits while a SerializeAsync is still writing, even
 * when that save targets a different path.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace MultipleReplacer.Tests
{
    public class FileUtilityTests
    {
        // The shape of MRepItem, as Save and Open write and read it
        public class Row
        {
            public bool RepChk { get; set; }
            public string SearchStrTop { get; set; }
            public string SearchStrEnd { get; set; }
            public string ReplaceStr { get; set; }
            public bool IsRegex { get; set; }
        }

        [Fact]
        public async Task SerializeThenDeserialize_GivesTheSameItemsInUtf8Xml()
        {
            // The rows hold Japanese text, XML-special characters and regex replacement syntax, so
            // escaping and encoding are both tested.
            var rows = new ObservableCollection<Row>
            {
                new Row { RepChk = true, SearchStrTop = "置換", SearchStrEnd = "", ReplaceStr = "<&>", IsRegex = false },
                new Row { RepChk = false, SearchStrTop = @"(\d+)", SearchStrEnd = "", ReplaceStr = "$1", IsRegex = true },
            };
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mrpml");
            try
            {
                await FileUtility.SerializeAsync(rows, path);
                var back = FileUtility.Deserialize<ObservableCollection<Row>>(path);

                Assert.Equal(
                    new[] { (true, "置換", "", "<&>", false), (false, @"(\d+)", "", "$1", true) },
                    new[] { Tuple(back[0]), Tuple(back[1]) });
                string xml = File.ReadAllText(path, System.Text.Encoding.UTF8);
                // The saved file must declare UTF-8.
                Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
                // The Japanese text must appear literally, not as character references.
                Assert.Contains("<SearchStrTop>置換</SearchStrTop>", xml);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // A row whose save stops until the gate opens, so that the save holds the file lock
        public class SlowRow
        {
            /// <summary>
            /// Gate is static, so it is shared across tests. Once it is Set, it stays open.
            /// </summary>
            public static readonly System.Threading.ManualResetEventSlim Gate = new System.Threading.ManualResetEventSlim();
            /// <summary>
            /// The serializer reads this getter, so the save blocks here until Gate opens. The
            /// empty setter only lets the type be serialized.
            /// </summary>
            public string ReplaceStr { get { Gate.Wait(); return "x"; } set { } }
        }

        [Fact]
        public async Task Deserialize_WaitsForASaveInProgress()
        {
            var rows = new ObservableCollection<Row> { new Row { SearchStrTop = "a", ReplaceStr = "b" } };
            string loadPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mrpml");
            string savePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".mrpml");
            try
            {
                await FileUtility.SerializeAsync(rows, loadPath);
                // A first load runs with no save in progress, so the later wait cannot come from
                // first-time setup.
                FileUtility.Deserialize<ObservableCollection<Row>>(loadPath);

                // The save is not awaited here; it stays blocked inside ReplaceStr.
                Task save = FileUtility.SerializeAsync(new SlowRow(), savePath);
                var load = Task.Run(() => FileUtility.Deserialize<ObservableCollection<Row>>(loadPath));

                // The load must still be unfinished after one second. Because the save uses a
                // different path, this shows the two calls share one lock rather than a per-file
                // lock.
                Assert.False(load.Wait(1000));
                SlowRow.Gate.Set();
                await save;
                Assert.Equal("b", (await load)[0].ReplaceStr);
            }
            finally
            {
                // Opening the gate again here keeps a failed assertion from leaving the save
                // blocked.
                SlowRow.Gate.Set();
                File.Delete(loadPath);
                File.Delete(savePath);
            }
        }

        /// <summary>
        /// Turning each row into a tuple lets one Assert.Equal compare all five fields of both
        /// rows.
        /// </summary>
        private static (bool, string, string, string, bool) Tuple(Row r) =>
            (r.RepChk, r.SearchStrTop, r.SearchStrEnd, r.ReplaceStr, r.IsRegex);
    }
}
