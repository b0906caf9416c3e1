// Stand-in for the outside library Microsoft.WindowsAPICodePack.Shell, namespace Taskbar: the
// project imports the namespace but calls nothing in it; there is no taskbar progress here.
namespace Microsoft.WindowsAPICodePack.Taskbar {
	/// <summary>The taskbar of the application; it shows no progress here (no members are used by this project).</summary>
	public static class TaskbarManager {
	}
}
