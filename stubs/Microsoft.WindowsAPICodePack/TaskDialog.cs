// Stand-in for the outside library Microsoft.WindowsAPICodePack (core): only what this project
// uses. The project names these types in using aliases and calls none of their members, so
// they are empty.
namespace Microsoft.WindowsAPICodePack.Dialogs {
	/// <summary>A task dialog (no members are used by this project).</summary>
	public class TaskDialog {
	}

	/// <summary>A button of a task dialog (no members are used by this project).</summary>
	public class TaskDialogButton {
	}
}
