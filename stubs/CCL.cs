// Stand-in for the outside CAN library (namespaces CCL.CAN and EventManager) that
// mTabPage.cs and frmMain.SettingsEngineRunningOutputs.cs import. That library can't be had
// here and nothing in it is called, so the two namespaces are declared empty.
namespace CCL.CAN
{
}

namespace EventManager
{
}
