// Stand-in for the Office core interop types (Microsoft.Office.Core) that the add-in's ribbon uses.
// The real assembly belongs to Office, which cannot run here; only the members the add-in calls are
// present.
namespace Microsoft.Office.Core
{
    public interface IRibbonExtensibility
    {
        string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void Invalidate();
    }

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
        string Tag { get; }
    }
}
