/*
 * Starts the program through its entry point and checks what start-up leaves behind: kept and
 * default settings, the Log folder, the Dp_info table, service-supplied values and the
 * authorization window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using XiaPiQunKong;
using Xunit;

namespace LiaoTianFu.Tests
{
    [Collection("shop service")]
    public class StartTests
    {
        [Fact]
        public void Main_WritesDefaultsAndStartsTheAuthorizationWindow()
        {
            // txtPrice must keep "8". An empty txtKuCunNum and an empty version, with banben_Array
            // null, make start-up fill them.
            Helper.SaveValue("txtPrice", "8");
            Helper.SaveValue("txtKuCunNum", "");
            Helper.SaveValue("version", "");
            GlobalParams.banben_Array = null;
            Type shown = null;
            // Every open form is closed whenever the message loop goes idle, so Main returns;
            // shown ends as the type of the last form closed.
            EventHandler close = (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    shown = form.GetType();
                    form.Close();
                }
            };
            Application.Idle += close;
            try
            {
                typeof(ShouQuan).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // The handler is removed even if Main throws, so later tests' message loops are
                // unaffected.
                Application.Idle -= close;
            }

            Assert.Equal(typeof(ShouQuan), shown);
            Assert.Equal("8", Helper.GetValue("txtPrice"));
            // An empty setting is replaced by the default, while a set one stays.
            Assert.Equal("200", Helper.GetValue("txtKuCunNum"));
            Assert.True(Directory.Exists(Path.Combine(Environment.CurrentDirectory, "Log")));
            Assert.Equal(1, SQLiteHelper.QueryData("select * from sqlite_master where name='Dp_info'", Helper.GetValue("Dp_DbName")).Rows.Count);
            // run as root under Mono, the start takes the administrator branch
            Assert.Equal("1.0.0", Helper.GetValue("version"));
            Assert.Equal("http://www.shopservice.example/app/open/weidian/api.php", Helper.GetValue("url"));
            Assert.Equal("1001", GlobalParams.banben_Array[1]);
            Assert.Equal("800000000", GlobalParams.KeFu_QQ);
        }

        [Fact]
        public void Sha256Hmac_GivesThePublishedDigest()
        {
            // RFC 4231, test case 2
            Assert.Equal("5bdcc146bf60754e6a042426089575c75a003f089d2739839dec58b964ec3843", shopeeApi.sha256_HMAC("what do ya want for nothing?", "Jefe"));
        }
    }
}
