using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace GmlDownloader.Tests
{
    public class Downloader3Tests
    {
        public Downloader3Tests()
        {
            TestHelper.ClearSavedSettings();
        }

        [Fact]
        public void WrongPasswordFailsAtLogin()
        {
            using (var site = new GsiSiteProcess())
            {
                site.AddArchive("FG-GML-5339-DEM10B.zip");
                Assert.Throws<ApplicationException>(() => TestHelper.DownloadMesh("wrong", "5339", MeshSizeType.Mesh10m, Mesh5mSurveyType.None));
                Assert.Equal("POST /download/login.php 200", site.Log[site.Log.Length - 1]);
                Assert.False(File.Exists(Path.Combine(TestHelper.ZipsFolder, "FG-GML-5339-DEM10B.zip")));
            }
        }

        [Fact]
        public void MissingArchiveFailsAndLeavesNoFile()
        {
            using (var site = new GsiSiteProcess())
            {
                // 写真測量の5mは DEM5B。置いてあるのは DEM5A だけ
                site.AddArchive("FG-GML-5339-DEM5A.zip");
                File.Delete(Path.Combine(TestHelper.ZipsFolder, "FG-GML-5339-DEM5B.zip"));
                var ex = Assert.Throws<ApplicationException>(() => TestHelper.DownloadMesh(GsiSiteProcess.Password, "5339", MeshSizeType.Mesh5m, Mesh5mSurveyType.Photo));
                Assert.Equal("FG-GML-5339-DEM5B.zipが見つかりませんでした。", ex.Message);
                Assert.False(File.Exists(Path.Combine(TestHelper.ZipsFolder, "FG-GML-5339-DEM5B.zip")));
            }
        }

        [Fact]
        public void ArchiveIsSavedInGivenFolder()
        {
            using (var site = new GsiSiteProcess())
            {
                var bytes = site.AddArchive("FG-GML-5339-DEM10B.zip");
                var saveDir = Directory.CreateDirectory(Path.Combine(site.Folder, "save")).FullName;
                TestHelper.DownloadMesh(GsiSiteProcess.Password, "5339", MeshSizeType.Mesh10m, Mesh5mSurveyType.None, saveDir);
                Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(saveDir, "FG-GML-5339-DEM10B.zip")));
            }
        }

        [Fact]
        public void TestExecuteSendsAllEightSteps()
        {
            using (var site = new GsiSiteProcess())
            {
                var downloader = new Downloader3(GsiSiteProcess.User, GsiSiteProcess.Password);
                Task.Run(() => downloader.TestExecute()).Wait();
                Assert.Equal(new[]
                {
                    "GET /download/menu.php 200",
                    "POST /download/mapGis.php 200",
                    "POST /download/list.php 200",
                    "GET /download/enquete.php 200",
                    "POST /download/login.php 200",
                    "POST /download/enquete.php 200",
                    "POST /download/dl.php 200",
                    "GET /download/LogOut.php 200",
                }, site.Log);
            }
        }
    }
}
