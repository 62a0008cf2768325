/*
 * Checks that starting the application opens the main window with its two-node calendar tree and
 * clears the FirstRun flag. It also checks that undo and redo move IsModified relative to the
 * point marked as saved.
 */
using System.Windows.Forms;
using Syrevik.Model;
using Syrevik.Presenter.CommandClasses;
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

        /// <summary>
        /// Step is the smallest possible operation: its Execute returns another Step, which is
        /// enough to fill the undo and redo history.
        /// </summary>
        class Step : OperationBase
        {
            public Step() : base("Schritt") { }
            protected override OperationBase Execute() { return new Step(); }
        }

        [Fact]
        public void UndoAndRedoReadTheSavePoint()
        {
            OperationBase.Clear();
            new Step().Do();
            new Step().Do();
            OperationBase.IsModified = false;       // saved after two steps
            Assert.True(OperationBase.Undo());
            Assert.True(OperationBase.IsModified);
            Assert.True(OperationBase.Redo());
            Assert.False(OperationBase.IsModified);
            OperationBase.Clear();
            new Step().Do();
            OperationBase.Undo();                   // back to the unchanged start
            Assert.False(OperationBase.IsModified);
            // Clearing at the end keeps this static history out of the next test.
            OperationBase.Clear();
        }
    }
}
