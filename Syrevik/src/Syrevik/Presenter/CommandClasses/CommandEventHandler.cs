/*
 * Defines the handler signature for command events and their argument, which carries a read-only
 * flag fixed in the constructor.
 */
using System;

namespace Syrevik.Presenter.CommandClasses
{

    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    public class CommandEventArgs : EventArgs
    {
        private bool isModified;

        public CommandEventArgs(bool isModified)
        {
            this.isModified = isModified;
        }

        public bool IsModified
        {
            get { return this.isModified; }
        }
    }
}
