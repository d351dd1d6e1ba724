/*
 * Runs the real Form1 against a local stub service. One fixture starts the stub for the test class
 * and points the default web proxy and ALSA sound output at it; each test then builds a fresh
 * window, waits for its startup request, drives controls by name and polls the result box while
 * pumping messages. Because web traffic goes through the stub, expected texts are the stub's
 * answers. JsonTests checks the JSON wrapper on its own.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Xunit;

namespace 快点翻译
{
    //启动stubs/里的替身服务，程序经代理设置访问它；声音经ALSA写进文件
    public class StubServer : IDisposable
    {
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/"));
        private readonly Process server;

        public StubServer()
        {
            // The stub is started with argument 0 and must print its port as the first line of
            // output; ReadLine blocks until then, and the proxy set next sends later WebClient and
            // WebRequest traffic to it.
            server = Process.Start(new ProcessStartInfo("python3", "\"" + Stubs + "server.py\" 0") { UseShellExecute = false, RedirectStandardOutput = true });
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", int.Parse(server.StandardOutput.ReadLine()));
            // Set once for the whole test class, before any window plays sound.
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Stubs + "asoundrc");
        }

        public void Dispose()
        {
            // Kill ends the stub when xUnit disposes the fixture after the class's last test.
            server.Kill();
        }
    }

    public class Form1Tests : IClassFixture<StubServer>, IDisposable
    {
        private const string Sound = "/tmp/快点翻译.raw";
        /// <summary>
        /// xUnit builds a new test-class instance per test, so each test gets its own window.
        /// </summary>
        private readonly Form1 form = new Form1();

        public Form1Tests()
        {
            form.Show();
            //等每日一句的线程结束
            WaitFor(() => Result.Contains("【每日一句】"));
        }

        public void Dispose()
        {
            form.Dispose();
        }

        private T Find<T>(string name) where T : Control
        {
            // Find searches nested controls too; indexing [0] throws if no control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        private TextBox Input { get { return Find<TextBox>("tb_contentOfTrans"); } }
        private Button TranslateButton { get { return Find<Button>("bt_translate"); } }
        private Button Pronunciation1 { get { return Find<Button>("bt_pronunciation1"); } }
        private Button Pronunciation2 { get { return Find<Button>("bt_pronunciation2"); } }
        /// <summary>
        /// CRLF is turned into LF so expected texts can be written with \n.
        /// </summary>
        private string Result { get { return Find<TextBox>("tb_ydResultOfTrans").Text.Replace("\r\n", "\n"); } }

        private static void WaitFor(Func<bool> done)
        {
            // Polls up to 500 times, 20 ms apart, about ten seconds, pumping messages so results
            // posted back to the UI thread get applied; the final check fails the test on timeout.
            for (int i = 0; i < 500 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        private void Translate(string text)
        {
            Input.Text = text;
            TranslateButton.PerformClick();
        }

        [Fact]
        public void Start_opens_the_window_and_the_layout_follows_its_size()
        {
            Assert.Equal("快点翻译 v1.0.0", form.Text);
            Assert.Equal(16, form.Icon.Width);
            // The resize is pumped through DoEvents so layout runs before the edges are compared.
            form.Size = new Size(500, 700);
            Application.DoEvents();
            Assert.Equal(form.ClientSize.Width, TranslateButton.Right);
            Assert.Equal(Input.Bottom, TranslateButton.Top);
        }

        [Fact]
        public void Start_shows_the_sentence_of_the_day()
        {
            // The expected sentence is fetched through the same proxy, so it is the stub's answer,
            // and the date must be today's in yyyy-MM-dd form.
            Dictionary<string, object> day = new JavaScriptSerializer().DeserializeObject(new WebClient().DownloadString("http://open.iciba.com/dsapi/")) as Dictionary<string, object>;
            Assert.EndsWith("【每日一句】" + DateTime.Now.ToString("yyyy-MM-dd") + "\n" + day["content"] + "\n" + day["note"], Result);
        }

        [Fact]
        public void Translate_shows_the_full_result_of_the_current_word_only()
        {
            //字典里没有的词：只有原样的翻译，读音按钮隐藏
            Translate("zzz");
            // Translating an unknown word first makes the exact match for hello also prove that
            // nothing from the earlier result is left.
            WaitFor(() => Result == "zzz");
            Translate("hello");
            WaitFor(() => Result == "你好\nint. 喂；哈罗\nn. 表示问候的叫声\n\nint. 喂，哈罗\nn. 表示问候的叫声\n\n· Hello  你好 ，哈罗\n· Hello Kitty  凯蒂猫" && Pronunciation2.Visible);
            Assert.True(Pronunciation1.Visible);
            Assert.Equal("həˈləʊ英音", Pronunciation1.Text);
            Assert.Equal("həˈloʊ美音", Pronunciation2.Text);
        }

        [Fact]
        public void Paste_and_translate_takes_the_clipboard_text()
        {
            Clipboard.SetText("你好");
            Assert.Equal("粘贴并翻译", TranslateButton.Text);
            TranslateButton.PerformClick();
            // The input is filled synchronously by the click, before any reply arrives.
            Assert.Equal("你好", Input.Text);
            WaitFor(() => Result == "hello\nhello\nhi\n\nhello，hi，how do you do\n\n· 你好吗  How are you" && Pronunciation1.Text == "nǐ hǎo");
        }

        [Fact]
        public void Pronunciation_button_plays_the_word()
        {
            Translate("hello");
            //美音按钮出现时，英音按钮的点击事件已经加上
            WaitFor(() => Pronunciation2.Visible);
            // Deleting the sound file first means only a file written by this click can satisfy
            // the wait.
            File.Delete(Sound);
            Pronunciation1.PerformClick();
            WaitFor(() => File.Exists(Sound) && new FileInfo(Sound).Length > 0);
        }

        [Fact]
        public void Clear_button_and_Delete_key_empty_the_input()
        {
            Button empty = Find<Button>("bt_emptyContent");
            Input.Text = "hello";
            Assert.True(empty.Visible);
            Assert.Equal("翻译", TranslateButton.Text);
            empty.PerformClick();
            Assert.Equal("", Input.Text);
            Assert.Equal("粘贴并翻译", TranslateButton.Text);
            Input.Text = "hello";
            //按下Delete键的消息，经窗体的KeyPreview交给Form1_KeyDown
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Input, new object[] { Message.Create(Input.Handle, 0x100, (IntPtr)Keys.Delete, IntPtr.Zero) });
            Assert.Equal("", Input.Text);
        }

        [Fact]
        public void Keep_on_top_sets_and_unsets_TopMost()
        {
            CheckBox topMost = Find<CheckBox>("cb_topMost");
            topMost.Checked = true;
            Assert.True(form.TopMost);
            topMost.Checked = false;
            Assert.False(form.TopMost);
        }

        [Fact]
        public void Dragged_text_lands_in_the_input()
        {
            DragEventArgs drag = new DragEventArgs(new DataObject(DataFormats.Text, "拖进来的文字"), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
            // Drag-enter alone is enough to move the text; no drop event is raised.
            typeof(Control).GetMethod("OnDragEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Input, new object[] { drag });
            Assert.Equal("拖进来的文字", Input.Text);
        }
    }

    public class JsonTests
    {
        [Fact]
        public void Json_reads_nested_values_and_gives_null_for_missing_keys()
        {
            // Covers an escaped quote inside a nested array and all three getters on a missing
            // key.
            JsonValue json = Json.Parse("{\"a\":[{\"b\":[\"x\",\"say \\\"hi\\\"\"]}],\"o\":{\"k\":\"v\"}}");
            Assert.Equal("say \"hi\"", json.AsObjectGetArray("a")[0].AsObjectGetArray("b")[1].AsString());
            Assert.Equal("v", json.AsObjectGetObject("o")["k"].AsString());
            Assert.Null(json.AsObjectGetString("missing"));
            Assert.Null(json.AsObjectGetArray("missing"));
            Assert.Null(json.AsObjectGetObject("missing"));
        }
    }
}
