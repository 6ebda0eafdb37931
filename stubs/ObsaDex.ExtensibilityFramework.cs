// Stand-in for the host program's plug-in framework, which can't be had here: the base interface of
// IImportMediaModule. No member of it is called, so it is empty.
namespace ObsaDex.ExtensibilityFramework
{
    public interface IFeatureModule
    {
    }
}
