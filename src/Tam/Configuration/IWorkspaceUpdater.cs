using System.ComponentModel;

namespace Melbenex.Configuration
{
    /// <summary>
    /// Hidden from IntelliSense; implementations move a workspace document from oldVersion to
    /// newVersion.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IWorkspaceUpdater
    {
        /// <summary>
        /// Performs an update for a <see cref='Workspace'/> xml document.
        /// </summary>
        /// <param name="workspace">The <see cref='Workspace'/> to update.</param>
        /// <param name="oldVersion">The version of the <paramref name="workspace"/>.</param>
        /// <param name="newVersion">The version to update the <paramref name="workspace"/> to.</param>
        void Update(Workspace workspace, WorkspaceVersion oldVersion, WorkspaceVersion newVersion);
    }

}
