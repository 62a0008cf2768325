using System.Windows.Forms;
using Syrevik.Model;
using Syrevik.Utils;
using Xunit;

namespace Syrevik.Tests
{
    [Collection("Data")]
    public class PresenterTests
    {
        [Fact]
        public void StartOpensTheMainWindowWithTheCalendarTree()
        {
            App.Do(() =>
            {
                Assert.Equal(2, App.Form.tvMaster.Nodes.Count);
                Assert.False(Reg.GetValue("FirstRun", true));
            });
        }
    }
}
