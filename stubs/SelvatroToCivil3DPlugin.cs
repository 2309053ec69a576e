// Stand-in for the types of Selvatro's Civil 3D plugin (SelvatroToCivil3DPlugin) that PellaNex names.
// The plugin is called by name, so its interfaces declare nothing.
namespace SelvatroToCivil3DPlugin
{
    public interface ISelvatroToCivil3DImportExportPlugin
    {
    }

    public interface ISelvatroToCivil3DConnectSession
    {
    }

    public interface ISelvatroToCivil3DSettings
    {
    }

    public struct TinSurfaceVertex
    {
        public double N;
        public double E;
        public double H;
    }
}
