/*
 * Keeps one process-wide undo/redo history for operations that each perform an action and return
 * the operation that reverses it. Do runs an operation and pushes its inverse onto the undo stack,
 * while Undo and Redo pop one stack, execute that entry and push the inverse it returns onto the
 * other stack. All state is static, so every operation shares one history, save point and
 * modifiedChanged event. Each of these paths compares IsModified before and after, and raises
 * modifiedChanged with the Parent object as sender only when the value flips.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syrevik.Presenter.CommandClasses
{
    public abstract class OperationBase
    {
        string name;
        public OperationBase(string name)
        {
            this.name = name;
        }
        public override string ToString()
        {
            return name;
        }
        #region Old
        /// <summary>
        /// Performs the operation and returns the operation that reverses it; Do treats a null
        /// result as not undoable, while Undo throws on one.
        /// </summary>
        protected abstract OperationBase Execute();
        public static List<OperationBase> undoList = new List<OperationBase>();
        public static List<OperationBase> redoList = new List<OperationBase>();
        /// <summary>
        /// Holds the undo stack count at the last save; -1 can never equal a count, so the history
        /// reads as modified until IsModified is set to false or Clear runs.
        /// </summary>
        public static int savePoint = 0;
        #endregion

        private static object parent;

        public static object Parent
        {
            set
            {
                parent = value;
            }
        }

        public static bool IsModified
        {
            get
            {
                return savePoint != OperationBase.undoList.Count;
            }
            set
            {
                bool oldIsModified = IsModified;
                if (value)
                    savePoint = -1;
                else
                    savePoint = OperationBase.undoList.Count;
                if (oldIsModified != IsModified && modifiedChanged != null)
                    modifiedChanged(parent, new CommandEventArgs(IsModified));
            }
        }

        public void Do()
        {
            bool oldIsModified = IsModified;
            OperationBase undoMethod = Execute();
            if (undoMethod != null)
            {
                OperationBase.undoList.Add(undoMethod);
                // A new action after undoing past the save point can bring the count back to the
                // saved value with different content, so the save point is dropped: saved at 3,
                // undo to 2, then Do makes 3 again.
                if (savePoint >= OperationBase.undoList.Count)
                    savePoint = -1;
                OperationBase.redoList.Clear();
            }
            if (oldIsModified != IsModified && modifiedChanged != null)
                modifiedChanged(parent, new CommandEventArgs(IsModified));
        }

        public static bool Undo()
        {
            bool retval = false;
            bool oldIsModified = IsModified;
            if (OperationBase.undoList.Count > 0)
            {
                OperationBase redoMethod = OperationBase.undoList[OperationBase.undoList.Count - 1].Execute();
                // The throw happens before the entry is removed, so it stays on the undo stack.
                if (redoMethod == null)
                    throw new ArgumentException("An undo method cannot return null for its redo method");
                OperationBase.redoList.Add(redoMethod);
                OperationBase.undoList.RemoveAt(OperationBase.undoList.Count - 1);
                retval = true;
            }
            if (oldIsModified != IsModified && modifiedChanged != null)
                modifiedChanged(parent, new CommandEventArgs(IsModified));
            return retval;
        }
        public static bool Redo()
        {
            bool retval = false;
            bool oldIsModified = IsModified;
            if (OperationBase.redoList.Count > 0)
            {
                OperationBase.undoList.Add(OperationBase.redoList[OperationBase.redoList.Count - 1].Execute());
                OperationBase.redoList.RemoveAt(OperationBase.redoList.Count - 1);
                retval = true;
            }
            if (oldIsModified != IsModified && modifiedChanged != null)
                modifiedChanged(parent, new CommandEventArgs(IsModified));
            return retval;
        }
        public static string UndoName
        {
            get
            {
                if (OperationBase.undoList.Count > 0)
                    return OperationBase.undoList[OperationBase.undoList.Count - 1].ToString();
                else
                    return "";
            }
        }
        public static string RedoName
        {
            get
            {
                if (OperationBase.redoList.Count > 0)
                    return OperationBase.redoList[OperationBase.redoList.Count - 1].ToString();
                else
                    return "";
            }
        }

        public static void Clear()
        {
            bool oldIsModified = IsModified;
            OperationBase.undoList.Clear();
            OperationBase.redoList.Clear();
            // Resetting to 0 matches the now empty undo stack, so IsModified becomes false.
            OperationBase.savePoint = 0;
            if (oldIsModified != IsModified && modifiedChanged != null)
                modifiedChanged(parent, new CommandEventArgs(IsModified));
        }
        public static event CommandEventHandler modifiedChanged;
    }
}
