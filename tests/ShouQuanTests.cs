/*
 * Authorization tests run one at a time against the shared TestEnv service and database. Config
 * values and GlobalParams persist between tests, so each test uses its own shop name and resets
 * the globals it changes.
 */
using Pdd;
using Pdd.common;
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using XiaPiQunKong;
using Xunit;

namespace LiaoTianFu.Tests
{
    [Collection("shop service")]
    public class ShouQuanTests
    {
        private static DataTable Rows(string column, string value)
        {
            // The value is pasted into the SQL in quotes, so test values must not contain a quote.
            return SQLiteHelper.QueryData("select * from Dp_info where " + column + "='" + value + "'", Helper.GetValue("Dp_DbName"));
        }

        [Fact]
        public void Authorize_InsertsThenUpdatesAndReportsTheServersReason()
        {
            string code = TestEnv.NewCode("ShopA");
            Assert.Equal("success", authorize.GetweidianAccess_token(code, "1"));
            string openid = Helper.GetValue("Dp_id");
            Assert.Equal("ShopA", Helper.GetValue("Dp_Name"));
            DataTable row = Rows("Dp_id", openid);
            Assert.Equal(1, row.Rows.Count);
            Assert.Equal(Helper.GetValue("access_token"), row.Rows[0]["access_token"]);
            Assert.Equal(Helper.GetValue("refresh_token"), row.Rows[0]["refresh_token"]);
            Assert.Equal(Helper.GetValue("expire"), row.Rows[0]["expire"]);

            // A fresh code for the same shop takes the update path and must leave exactly one row
            // holding the newly saved token.
            Assert.Equal("chongfu", authorize.GetweidianAccess_token(TestEnv.NewCode("ShopA"), "1"));
            Assert.Equal(Helper.GetValue("access_token"), Rows("Dp_id", openid).Rows.Cast<DataRow>().Single()["access_token"]);

            // Reusing a spent code returns the server's reason text instead of "success" or
            // "chongfu".
            Assert.Equal("code已被使用", authorize.GetweidianAccess_token(code, "1"));
        }

        [Fact]
        public void Authorize_BingStr2KeepsSettings_AccountPathUpdatesByPhone()
        {
            Helper.SaveValue("access_token", "kept");
            // Binding type "2" with phone and password must not overwrite access_token in config;
            // the row is found by phone instead.
            Assert.Equal("success", authorize.GetweidianAccess_token(TestEnv.NewCode("ShopB"), "2", "13800000000", "mima"));
            Assert.Equal("kept", Helper.GetValue("access_token"));
            string first = (string)Rows("phone", "13800000000").Rows[0]["access_token"];

            // The second account authorization updates the same phone's row in place, so the count
            // stays 1 while the token changes.
            Assert.Equal("chongfu", authorize.GetweidianAccess_token(TestEnv.NewCode("ShopB"), "2", "13800000000", "mima"));
            DataTable rows = Rows("phone", "13800000000");
            Assert.Equal(1, rows.Rows.Count);
            Assert.NotEqual(first, rows.Rows[0]["access_token"]);
        }

        [Fact]
        public void Shouquan_WithNoSavedCode_OpensTheAuthorizationWindow()
        {
            Helper.SaveValue("code", "");
            // With an empty saved code, shouquan returns "" and opens exactly one authorization
            // window, and state reads "0".
            Assert.Equal("", authorize.shouquan("1"));
            Form form = Application.OpenForms.OfType<ShouQuan>().Single();
            form.Close();
            Assert.Equal("0", GlobalParams.state);
        }

        [Fact]
        public void Refresh_UpdatesTheRow_RefusesAnUnknownToken()
        {
            // The refresh address is set first because weidianrefreshAccess_token posts to it.
            Helper.SaveValue("ShuaXin_Url", "http://oauth.open.weidian.com/oauth2/refresh_token");
            Assert.Equal("success", authorize.GetweidianAccess_token(TestEnv.NewCode("ShopC"), "1"));
            string refresh_token = Helper.GetValue("refresh_token");
            object before = Rows("refresh_token", refresh_token).Rows[0]["access_token"];

            Assert.True(authorize.weidianrefreshAccess_token(refresh_token));
            Assert.NotEqual(before, Rows("refresh_token", refresh_token).Rows[0]["access_token"]);
            // A token the service does not know makes the refresh report false.
            Assert.False(authorize.weidianrefreshAccess_token("unknown"));
        }

        [Fact]
        public void Jiebang_ListsTheShopsUnbindRecordsFromOne()
        {
            // A user token is set so the unbind records belong to it; it is cleared after the form
            // closes.
            GlobalParams.usertoken = "jiebang-test";
            for (int i = 0; i < 3; i++)
            {
                Assert.Contains(authorize.GetweidianAccess_token(TestEnv.NewCode("ShopD"), "1"), new[] { "success", "chongfu" });
            }
            Fm_Jiebang form = new Fm_Jiebang();
            // The list is private, so reflection reads it before the form loads it.
            ListView list = (ListView)typeof(Fm_Jiebang).GetField("lv_jiebangShow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            form.Show();
            // The list fills while the form runs; messages are pumped up to 100 × 100 ms, 10 s,
            // until two items appear.
            for (int i = 0; i < 100 && list.Items.Count < 2; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            form.Close();
            GlobalParams.usertoken = "";

            // Three authorizations of one shop must list two records, numbered from "1".
            Assert.Equal(new[] { "1", "2" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));
            // The time column uses ShiJianChuoZhuanHuan's format and must lie within 5 minutes of
            // now.
            DateTime time = DateTime.ParseExact(list.Items[1].SubItems[1].Text, "yyyy/MM/dd HH:mm:ss", null);
            Assert.True(Math.Abs((DateTime.Now - time).TotalMinutes) < 5);
        }

        [Fact]
        public void Jiebang_WithTheServiceUnanswered_ShowsTheFailure()
        {
            string[] banben = GlobalParams.banben_Array;
            // A null banben_Array makes the form's service call fail, and the test waits for a box
            // captioned "提示".
            GlobalParams.banben_Array = null;
            Fm_Jiebang form = new Fm_Jiebang();
            form.Show();
            Form shown = null;
            for (int i = 0; i < 100 && shown == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
                shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "提示");
            }
            // The array is restored before the assertion, so a failure cannot leave later tests
            // without it.
            GlobalParams.banben_Array = banben;
            form.Close();
            Assert.NotNull(shown);
            shown.Close();
        }

        [Fact]
        public void ShowMessageBoxTimeout_ClosesByItself()
        {
            // The box blocks its own thread, so it runs on a background thread. Join returning
            // within 20 s shows it closed itself after 2000 ms.
            Thread shower = new Thread(() => new ShowMsg().ShowMessageBoxTimeout("自动关闭", "ShowMsg测试", MessageBoxButtons.OK, 2000));
            shower.IsBackground = true;
            shower.Start();
            Assert.True(shower.Join(20000));
        }
    }
}
