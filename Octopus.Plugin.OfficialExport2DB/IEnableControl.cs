/*
 * Declares one method whose single flag enables or disables previous and next together.
 */
namespace Octopus.Plugin.OfficialExport2DB
{
    public interface IEnableControl
    {
        void EnablePreviousAndNext(bool isEnable);
    }
}
