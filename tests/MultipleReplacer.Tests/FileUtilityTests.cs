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
                Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", xml);
                Assert.Contains("<SearchStrTop>置換</SearchStrTop>", xml);
            }
            finally
            {
                File.Delete(path);
            }
        }

        private static (bool, string, string, string, bool) Tuple(Row r) =>
            (r.RepChk, r.SearchStrTop, r.SearchStrEnd, r.ReplaceStr, r.IsRegex);
    }
}
