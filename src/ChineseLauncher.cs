/*
 * Starts Player.exe from the launcher's own folder with fixed language, encoding and engine
 * arguments and its own config folder, but only if RPG_RT.ldb sits beside it; any failure is shown
 * in an information box.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class ChineseLauncher
{
    [STAThread]
    private static void Main()
    {
        try
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Without this file the folder is not a game install, and the thrown message asks for
            // the patch to go into the original game folder.
            if (!File.Exists(Path.Combine(dir, "RPG_RT.ldb")))
            {
                throw new Exception("请将中文补丁安装到原版游戏目录。");
            }

            string configDir = Path.Combine(dir, ".perfect-home-zh-config");
            Directory.CreateDirectory(configDir);

            ProcessStartInfo info = new ProcessStartInfo(
                Path.Combine(dir, "Player.exe"),
                "--language zh_CN --encoding 1252 --engine rpg2k3e --config-path \"" + configDir + "\"");
            info.WorkingDirectory = dir;
            info.UseShellExecute = false;
            Process.Start(info);
        }
        catch (Exception ex)
        {
            // Start errors, such as a missing Player.exe, also end up here; the launcher never
            // waits for the game.
            MessageBox.Show(
                ex.Message,
                "完美之家 · 中文启动器",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }
}
