using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace ObraLio.Tests
{
    public class InstallerTests
    {
        static string Top()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "ObraLio.sln"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        /// <summary>
        /// The installer run as the README runs it, against the stand-in of the site: SQL Server's
        /// database statements (create, detach, attach) are refused there, so the installer logs
        /// each failed step, stops with 安装数据库失败 and leaves Web.config as it was.
        /// </summary>
        [Fact]
        public void InstallStopsWhenTheDatabaseStepsFailAndLogsThem()
        {
            string top = Top();
            string dir = Path.Combine(Path.GetTempPath(), "obralio-install-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                string config = "<configuration><appSettings><$strconn$></appSettings></configuration>";
                File.WriteAllText(Path.Combine(dir, "Web.config"), config);
                string standInLog = Path.Combine(top, ".run", "sqlserver.log");
                long logFrom = File.Exists(standInLog) ? new FileInfo(standInLog).Length : 0;

                var psi = new ProcessStartInfo("csharp", "-s stubs/installutil/installutil.csx \"/Path=" + dir + "\" /DataBase=ObraLio" +
                    " /Server=127.0.0.1,1433 /User=obralio /Pwd=obralio Minedor.Install/bin/Debug/Minedor.Install.dll")
                { WorkingDirectory = top, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                using (Process p = Process.Start(psi))
                {
                    var err = p.StandardError.ReadToEndAsync();
                    string output = p.StandardOutput.ReadToEnd() + err.Result;
                    p.WaitForExit();
                    Assert.True(output.Contains("InstallException: 安装数据库失败") && !output.Contains("NewsInstaller: installed"), output);
                }

                Assert.Equal(config, File.ReadAllText(Path.Combine(dir, "Web.config")));
                string log = File.ReadAllText(Path.Combine(dir, "SetupLog.rtf"), Encoding.GetEncoding("GB2312"));
                Assert.Contains("创建数据库失败", log);
                Assert.Contains("附加数据库失败", log);
                Assert.DoesNotContain("成功", log);
                // The installer's logins to master were taken, so its statements reached the stand-in.
                if (File.Exists(standInLog))
                    using (var f = new FileStream(standInLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    {
                        if (f.Length >= logFrom) f.Seek(logFrom, SeekOrigin.Begin);
                        Assert.DoesNotContain("to 'master' refused", new StreamReader(f).ReadToEnd());
                    }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }

    public class FireControlTests
    {
        /// <summary>
        /// FireControlExample.aspx: TreeCatalog nests each row under its parent's row and gives leaves
        /// a radio button; DateTimePicker posts back the date and time typed in.
        /// </summary>
        [Fact]
        public void ExampleTreeNestsRowsAndPickerPostsDateTime()
        {
            var site = new Site();
            string html = site.Get("FireControlExample.aspx");
            var depth = new Dictionary<string, int>();
            int level = 0;
            foreach (Match m in Regex.Matches(html, "<table|</table>|'\\*'>(\\w+)</a>"))
                if (m.Value == "<table") level++;
                else if (m.Value == "</table>") level--;
                else depth[m.Groups[1].Value] = level;
            Assert.Equal(new[] { 1, 2, 3, 2, 1 }, new[] { depth["Science"], depth["Physics"], depth["Optics"], depth["Chemistry"], depth["Sports"] });
            Assert.Contains("value='3@Optics'", html);
            Assert.DoesNotContain("value='1@Science'", html);

            html = site.Post(html, new Dictionary<string, string> { { "Picker", "2024-02-29" }, { "Picker_Hour", "13" }, { "Picker_Minute", "5" }, { "Picker_Second", "7" } }, "Send");
            Assert.Contains("<span id=\"Chosen\">2024-02-29 13:05:07</span>", html);

            // a wrong hour, a date that doesn't parse and an empty date leave what the picker had
            foreach (var bad in new[] { new[] { "2024-02-29", "x", "13" }, new[] { "abc", "14", "14" }, new[] { "", "14", "14" } })
            {
                html = site.Post(html, new Dictionary<string, string> { { "Picker", bad[0] }, { "Picker_Hour", bad[1] }, { "Picker_Minute", "5" }, { "Picker_Second", "7" } }, "Send");
                Assert.Contains("<span id=\"Chosen\">2024-02-29 " + bad[2] + ":05:07</span>", html);
            }
        }
    }
}
