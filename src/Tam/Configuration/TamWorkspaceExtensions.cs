using System.IO;

namespace Melbenex.Configuration
{
    /// <content>
    /// Adds TAM configuration specific settings to <see cref="Workspace"/>.
    /// </content>
    public static class TamWorkspaceExtensions
    {
        /// <summary>
        /// The sub-setting is resolved from the shared workspace settings instance and then made
        /// relative to the workspace's TAM root.
        /// </summary>
        static string GetTamPath(this Workspace workspace, string subSetting)
        {
            var path = UserSettings.GetPath(Tam.Configuration.Workspace.WorkspaceSettings.Instance, subSetting, true);
            // Path.Combine returns the second part unchanged when it is rooted, so an absolute
            // setting ignores TamWorkspacePath.
            return Path.Combine(workspace.TamWorkspacePath, path);
        }

        /// <summary>
        /// Gets the path to the TAMA files of the TAMView launch profile.
        /// </summary>
        /// <param name="workspace">
        /// The workspace with information about the TAM directories.
        /// </param>
        /// <returns>
        /// The path of the TAMA root directory.
        /// </returns>
        public static string GetTamaPath(this Workspace workspace) =>
            workspace.GetTamPath(nameof(Tam.Configuration.Workspace.WorkspaceSettings.TamaDirectory));

        /// <summary>
        /// Gets the path to the firmware directory.
        /// </summary>
        /// <param name="workspace">
        /// The workspace with information about the TAM directories.
        /// </param>
        /// <returns>
        /// The path of the firmware directory.
        /// </returns>
        public static string GetFirmwarePath(this Workspace workspace) =>
            workspace.GetTamPath(nameof(Tam.Configuration.Workspace.WorkspaceSettings.FirmwareDirectory));

        /// <summary>
        /// Gets the path to the CPU firmware directory.
        /// </summary>
        /// <param name="workspace">
        /// The workspace with information about the TAM directories.
        /// </param>
        /// <returns>
        /// The path of the CPU firmware directory.
        /// </returns>
        public static string GetCpuFirmwarePath(this Workspace workspace) =>
            workspace.GetTamPath(nameof(Tam.Configuration.Workspace.WorkspaceSettings.CpuFirmwareDirectory));

        /// <summary>
        /// Gets the path to the FPGA firmware directory.
        /// </summary>
        /// <param name="workspace">
        /// The workspace with information about the TAM directories.
        /// </param>
        /// <returns>
        /// The path of the FPGA firmware directory.
        /// </returns>
        public static string GetFpgaFirmwarePath(this Workspace workspace) =>
            workspace.GetTamPath(nameof(Tam.Configuration.Workspace.WorkspaceSettings.FpgaFirmwareDirectory));
    }
}
