// Stand-in for the outside wizard library TSWizards, written for this project from its callers.
using System;

namespace TSWizards
{
    /// <summary>
    /// Data of the ShowStep event, raised each time the wizard shows a step.
    /// </summary>
    public class ShowStepEventArgs : EventArgs
    {
    }
}
