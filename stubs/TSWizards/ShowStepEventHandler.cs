// Stand-in for the outside wizard library TSWizards, written for this project from its callers.
namespace TSWizards
{
    public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);
}
