using System;
using SELDALIX.Core.Model;

namespace SELDALIX.Core.ViewModel
{
    /// <summary>
    /// The issue a button of the current alerts list was pressed on.
    /// </summary>
    public class IssueSelectedEventArgs : EventArgs
    {
        public IssueSelectedEventArgs(Issue issue)
        {
            this.issue = issue;
        }

        public Issue issue { get; }
    }
}
