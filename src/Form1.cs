/*
 * Runs a small translation window. Text typed, pasted or dragged into the upper box is sent to the
 * Youdao translation API and to the iciba dictionary API on two background threads, and their
 * results are merged into the lower box. The two threads share four result-string fields and lock
 * on the form, so they run one after the other, and the one that runs second sees the other's
 * fields and shows the combined text. Each iciba lookup relabels and rewires the pronunciation
 * buttons, using reflection to drop their earlier Click handlers. The constructor also fetches a
 * daily sentence on a third thread, and resizeControls keeps the layout proportional to the
 * window.
 */
using System;
using System.Web;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Media;
using System.Reflection;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace 快点翻译
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Wired to SizeChanged in the designer, so every resize of the window recomputes the
        /// layout.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            resizeControls();
        }

        /// <summary>
        /// Lays controls out relative to the two text boxes rather than through anchors, so the
        /// buttons follow the boxes when their heights change.
        /// </summary>
        private void resizeControls()
        {
            // Each box takes 40% of the outer window height, which includes title bar and borders.
            // For example, a Height of 522 gives (int)208.8 = 208 for each box, leaving the middle
            // band for the buttons.
            tb_contentOfTrans.Height = (int)(this.Height * 0.4);
            tb_ydResultOfTrans.Height = (int)(this.Height * 0.4);

            // The bounds are read before any SetBounds call, so the widths and heights used below
            // are the controls' current sizes, not values changed during this pass.
            Rectangle rc1 = bt_translate.Bounds;//取得元件矩陣
            Rectangle rc2 = bt_emptyContent.Bounds;//取得元件矩陣

            Rectangle rc3 = bt_pronunciation1.Bounds;//取得元件矩陣
            Rectangle rc4 = bt_pronunciation2.Bounds;//取得元件矩陣

            Rectangle rc5 = bt_about.Bounds;//取得元件矩陣

            // The translate button sits flush right, just below the input box.
            bt_translate.SetBounds(this.ClientRectangle.Width - rc1.Width, tb_contentOfTrans.Height, rc1.Width, rc1.Height);
            // The clear button sits immediately to the left of the translate button, so its x uses
            // both widths: a 356-wide client area with two 75-wide buttons puts it at 206.
            bt_emptyContent.SetBounds(this.ClientRectangle.Width - rc1.Width - rc2.Width, tb_contentOfTrans.Height, rc2.Width, rc2.Height);

            // The two pronunciation buttons sit side by side from the left edge, with their
            // bottoms touching the top of the result box.
            bt_pronunciation1.SetBounds(0, this.ClientRectangle.Height - tb_ydResultOfTrans.Height - rc3.Height, rc3.Width, rc3.Height);
            bt_pronunciation2.SetBounds(rc3.Width, this.ClientRectangle.Height - tb_ydResultOfTrans.Height - rc4.Height, rc4.Width, rc4.Height);

            // Offsetting by the difference in heights aligns the checkbox's bottom with the
            // translate button's bottom. A 30-high button and a 24-high checkbox put the checkbox
            // 6 pixels below the input box.
            cb_topMost.SetBounds(0, tb_contentOfTrans.Height + (rc1.Height - cb_topMost.Height), cb_topMost.Width, cb_topMost.Height);
            // The about button follows the checkbox horizontally on the same row as the translate
            // button.
            bt_about.SetBounds(cb_topMost.Width, tb_contentOfTrans.Height, rc5.Width, rc5.Height);

        }

        /// <summary>
        /// These four fields are written by both worker threads started in translate. Each holds
        /// one fragment of the final result text: the Youdao translation, the Youdao basic
        /// explanations, the Youdao web phrases and the iciba meanings. An empty string means that
        /// part has not been filled in yet.
        /// </summary>
        string ydResultText_translation = "";
        string ydResultText_explains = "";
        string ydResultText_web = "";
        string jsResultText_meansOrExchange = "";


        /// <summary>
        /// Builds the form, sets up the initial button label, starts the daily-sentence fetch and
        /// applies the first layout.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            // With KeyPreview on, the form's KeyDown handler sees keys before the focused control
            // does, so Delete reaches Form1_KeyDown even while typing in a text box.
            this.KeyPreview = true;
            // Pushing the checkbox and about button to the back of the z-order keeps the text
            // boxes and other buttons drawn over them when a small window makes controls overlap.
            cb_topMost.SendToBack();
            bt_about.SendToBack();
            // Matches the label rule in tb_contentOfTrans_TextChanged, because that handler only
            // runs once the text changes.
            if (tb_contentOfTrans.Text.Equals(""))
            {
                bt_translate.Text = "粘贴并翻译";
            }
            else
            {
                bt_translate.Text = "翻译";
            }

            //先建好窗口句柄，每日一句的线程回来时才能Invoke
            this.CreateHandle();
            // Fetches the daily sentence off the UI thread so startup is not held up by the
            // network.
            new Thread(() =>
            {
                try
                {
                    // The empty second argument makes httpGet request the URL unchanged.
                    JsonValue jsonOne = Json.Parse(httpGet("http://open.iciba.com/dsapi/", ""));
                    string dailySentence = "";
                    string content = jsonOne.AsObjectGetString("content");
                    string note = jsonOne.AsObjectGetString("note");
                    string dateline = jsonOne.AsObjectGetString("dateline");
                    // The dateline goes only in the heading line and only when content exists. A
                    // note is still appended on its own line even without content.
                    if (content != null)
                    {
                        dailySentence = dailySentence + "\r\n\r\n【每日一句】";
                        if (dateline != null)
                        {
                            dailySentence = dailySentence + dateline;
                        }
                        dailySentence = dailySentence + "\r\n" + content;
                    }
                    if (note != null)
                    {
                        dailySentence = dailySentence + "\r\n" + note;
                    }
                    // Only non-empty text is marshalled to the UI thread. It is appended rather
                    // than assigned, so the placeholder text in the result box stays above it.
                    if (!dailySentence.Equals(""))
                    {
                        Action<string> action = (s) =>
                        {
                            tb_ydResultOfTrans.Text = tb_ydResultOfTrans.Text + s;
                        };
                        // Invoke blocks this thread until the UI thread has run the append, so it
                        // needs the handle created above.
                        Invoke(action, new Object[] { dailySentence });
                    }
                }
                catch (Exception) { }
            }).Start();

            // Applies the proportional layout once before the first resize event.
            this.resizeControls();
        }

        /// <summary>
        /// Also reached by Enter, since the designer makes bt_translate the form's AcceptButton.
        /// </summary>
        private void bt_translate_Click(object sender, EventArgs e)
        {
            string translateText = tb_contentOfTrans.Text;

            // An empty box switches to paste-and-translate. When the clipboard holds no text,
            // nothing happens at all.
            if (translateText == "")

            {
                if (Clipboard.ContainsText())
                {
                    translateText = Clipboard.GetText();
                    // Putting the pasted text into the box also raises TextChanged, which flips
                    // the button label back to translate.
                    tb_contentOfTrans.Text = translateText;
                    translate(translateText);
                }
            }
            else
            {
                translate(translateText);
            }
        }

        /// <summary>
        /// Starts two threads, one for Youdao and one for iciba, that both lock on this form. The
        /// second one to get the lock sees the first one's fields and shows the merged result.
        /// </summary>
        private void translate(String content)
        {
            // Clears the shared fragments on the UI thread before either worker starts, so
            // leftovers from the last query cannot leak into the merge.
            ydResultText_translation = ydResultText_explains = jsResultText_meansOrExchange = ydResultText_web = "";
            new System.Threading.Thread(() =>
            {
                String ydResultText = "";
                // The lock covers the whole try/catch/finally, including the Invoke in the finally
                // block.
                lock (this)
                try
                {

                    String keyfrom_key = "&keyfrom=YOUR_KEYFROM_0&key=YOUR_YOUDAO_KEY_0";
                    // Seeding from a fresh GUID's hash rather than the clock keeps two queries
                    // made in quick succession from getting the same random choice of credentials.
                    switch (new Random(Guid.NewGuid().GetHashCode()).Next(1, 3))
                    {
                        case 1:
                            keyfrom_key = "&keyfrom=YOUR_KEYFROM_1&key=YOUR_YOUDAO_KEY_1";
                            break;
                        case 2:
                            keyfrom_key = "&keyfrom=YOUR_KEYFROM_2&key=YOUR_YOUDAO_KEY_2";
                            break;
                        case 3:
                            keyfrom_key = "&keyfrom=YOUR_KEYFROM_3&key=YOUR_YOUDAO_KEY_3";
                            break;
                    }

                    // UrlEncode keeps spaces, ampersands and non-ASCII text from breaking the
                    // query string.
                    string url = "http://fanyi.youdao.com/openapi.do?type=data&doctype=json&version=1.1&q=" + HttpUtility.UrlEncode(content) + keyfrom_key;

                    string jsonStr = httpGet(url, "");
                    // An empty body becomes a failure message. It ends up in ydResultText, and the
                    // finally block prepends it to the translation fragment.
                    if (jsonStr.Equals(""))
                    {
                        ydResultText = "翻译失败：有道API返回值为空";
                    }
                    else
                    {
                        try
                        {
                            JsonValue jsonOne = Json.Parse(jsonStr);

                            //translation

                            List<JsonValue> jt = jsonOne.AsObjectGetArray("translation");

                            // Adds " ，" after every item whenever there are two or more. For
                            // example, ["a", "b"] becomes "a ，b ，".
                            for (int i = 0; i < jt.Count; i++)
                            {
                                ydResultText_translation = ydResultText_translation + jt[i].AsString();
                                if (jt.Count > 1)
                                {
                                    ydResultText_translation = ydResultText_translation + " ，";
                                }
                            }

                            //basic
                            Dictionary<string, JsonValue> jo = jsonOne.AsObjectGetObject("basic");
                            // Entries without a "basic" section, or without "explains" in it,
                            // leave the explanations fragment empty.
                            if (jo != null && jo.ContainsKey("explains"))
                            {
                                List<JsonValue> ja = jo["explains"].AsArray();
                                for (int i = 0; i < ja.Count; i++)
                                {
                                    if (!ja[i].AsString().Trim().Equals(ydResultText.Trim()))
                                    {
                                        ydResultText_explains = ydResultText_explains + ja[i].AsString();
                                    }
                                    // Joins the explanations with line breaks and leaves none
                                    // after the last one: three entries give two breaks.
                                    if (ja.Count > 1 && i != ja.Count - 1)
                                    {
                                        ydResultText_explains = ydResultText_explains + "\r\n";
                                    }
                                }
                            }

                            //web
                            List<JsonValue> ja1 = jsonOne.AsObjectGetArray("web");
                            // Each web entry starts on its own line with a bullet, followed by the
                            // key, two spaces and its values joined by " ，". For example, key "k"
                            // with values ["x", "y"] adds "\r\n· k  x ，y".
                            if (ja1 != null)
                            {
                                for (int i = 0; i < ja1.Count; i++)
                                {
                                    if (i != ja1.Count)
                                    {
                                        ydResultText_web = ydResultText_web + "\r\n· ";
                                    }
                                    JsonValue jo1 = ja1[i];
                                    string key = jo1.AsObjectGetString("key");
                                    List<JsonValue> values = jo1.AsObjectGetArray("value");
                                    // Entries missing either the key or the value array still get
                                    // their bullet line, but no text after it.
                                    if (key != null && values != null)
                                    {
                                        ydResultText_web = ydResultText_web + key + "  ";
                                        for (int j = 0; j < values.Count; j++)
                                        {
                                            ydResultText_web = ydResultText_web + values[j].AsString();
                                            if (j != values.Count - 1)
                                            {
                                                ydResultText_web = ydResultText_web + " ，";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex1)
                        {
                            // The error text replaces the translation fragment. The return still
                            // runs the finally block, so the message is shown.
                            ydResultText_translation = "处理有道翻译数据异常：" + ex1.ToString();
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Also reached when httpGet hands back a null body and the code that works on
                    // it throws.
                    ydResultText_translation = "获取翻译数据异常，请确保网络连接正常：" + ex.ToString();
                    return;
                }
                finally
                {
                    // Runs after success and after both error returns, so something is always
                    // pushed to the result box.
                    Action<string> action = (s) =>
                    {
                        tb_ydResultOfTrans.Text = s;
                    };
                    // An empty iciba fragment means iciba has not run yet or found nothing.
                    // Youdao's parts are shown alone, and the fields are kept for iciba to merge
                    // later.
                    if (jsResultText_meansOrExchange.Equals(""))
                    {
                        ydResultText = ydResultText + ydResultText_translation;
                        if (!ydResultText_explains.Equals(""))
                        {
                            ydResultText += "\r\n" + ydResultText_explains;
                        }
                        if (!ydResultText_web.Equals(""))
                        {
                            ydResultText += "\r\n" + ydResultText_web;
                        }
                    }
                    else
                    {
                        ydResultText = ydResultText + ydResultText_translation;
                        if (!ydResultText_explains.Equals(""))
                        {
                            ydResultText = ydResultText + "\r\n" + ydResultText_explains;
                        }
                        if (!jsResultText_meansOrExchange.Equals(""))
                        {
                            ydResultText = ydResultText + "\r\n" + "\r\n" + jsResultText_meansOrExchange;
                        }
                        if (!ydResultText_web.Equals(""))
                        {
                            ydResultText = ydResultText + "\r\n" + ydResultText_web;
                        }
                        ydResultText_translation = ydResultText_explains = jsResultText_meansOrExchange = ydResultText_web = "";
                    }
                    Invoke(action, new Object[] { ydResultText });
                }
            }).Start();

            // The iciba lookup fills the dictionary-meanings fragment and drives the pronunciation
            // buttons.
            new Thread(() =>
            {
                // Shares the Youdao thread's lock, so the two never read or write the shared
                // fragments at the same time.
                lock (this)
                try
                {

                    string url = "http://dict-co.iciba.com/api/dictionary.php?type=json&key=YOUR_ICIBA_KEY&w=" + HttpUtility.UrlEncode(content);

                    string jsonStr = httpGet(url, "");

                    string jsResultText = "";
                    // A response with no "symbols" array hides both pronunciation buttons and ends
                    // the lookup without changing the result box.
                    List<JsonValue> symbols = Json.Parse(jsonStr).AsObjectGetArray("symbols");
                    if (symbols == null)
                    {
                        bt_pronunciation1.Visible = false;
                        bt_pronunciation2.Visible = false;
                        return;
                    }
                    // Only the first symbol entry is used for meanings and pronunciation.
                    JsonValue symbol = symbols[0];
                    List<JsonValue> parts = symbol.AsObjectGetArray("parts");
                    //parts == null认为字典内容为空(比如info三角洲)
                    if (parts != null)
                    {
                        for (int i = 0; i < parts.Count; i++)
                        {
                            JsonValue jo = parts[i];
                            string part = jo.AsObjectGetString("part");
                            List<JsonValue> means = jo.AsObjectGetArray("means");
                            // A null part uses the form where each mean is an object holding
                            // word_mean. Those meanings are joined by "，" with no part label and
                            // no line breaks between parts.
                            if (part == null)
                            {
                                for (int j = 0; j < means.Count; j++)
                                {
                                    string wordMean = means[j].AsObjectGetString("word_mean");
                                    if (wordMean != null)
                                    {
                                        jsResultText = jsResultText + wordMean;
                                    }
                                    if (j != means.Count - 1)
                                    {
                                        jsResultText = jsResultText + "，";
                                    }
                                }
                            }
                            else
                            {
                                // A labelled part is written as the label, a space and its
                                // meanings joined by "，", with a line break between parts. Part
                                // "n." with ["a", "b"] gives "n. a，b".
                                jsResultText = jsResultText + part + " ";
                                for (int j = 0; j < means.Count; j++)
                                {
                                    jsResultText = jsResultText + means[j].AsString();
                                    if (j != means.Count - 1)
                                    {
                                        jsResultText = jsResultText + "，";
                                    }
                                }
                                if (i != parts.Count - 1)
                                {
                                    jsResultText = jsResultText + "\r\n";
                                }
                            }
                        }
                    }
                    jsResultText_meansOrExchange = jsResultText;

                    jsResultText = "";
                    // An empty Youdao translation means Youdao has not run yet, so only the
                    // dictionary meanings are shown and the fields are kept for Youdao's finally
                    // block to merge.
                    if (ydResultText_translation.Equals(""))
                    {
                        jsResultText = jsResultText_meansOrExchange;
                    }
                    else
                    {
                        jsResultText = jsResultText + ydResultText_translation;
                        if (!ydResultText_explains.Equals(""))
                        {
                            jsResultText = jsResultText + "\r\n" + ydResultText_explains;
                        }
                        if (!jsResultText_meansOrExchange.Equals(""))
                        {
                            jsResultText = jsResultText + "\r\n" + "\r\n" + jsResultText_meansOrExchange;
                        }
                        if (!ydResultText_web.Equals(""))
                        {
                            jsResultText = jsResultText + "\r\n" + ydResultText_web;
                        }
                        ydResultText_translation = ydResultText_explains = jsResultText_meansOrExchange = ydResultText_web = "";
                    }
                    Action<string> resultAction = (s) =>
                    {
                        tb_ydResultOfTrans.Text = s;
                    };
                    Invoke(resultAction, new Object[] { jsResultText });

                    Action<bool> action = (b) =>
                    {
                        bt_pronunciation1.Visible = b;
                        bt_pronunciation2.Visible = b;
                        bt_pronunciation1.Enabled = true;
                    };
                    // Hides both pronunciation buttons and re-enables the first one, so a previous
                    // word's buttons don't linger before the branches below decide what to show.
                    Invoke(action, new Object[] { false });

                    // A non-empty word_symbol selects the single-button case, which labels the
                    // first button with that symbol. The second button stays hidden from the step
                    // above.
                    string phPy = symbol.AsObjectGetString("word_symbol");
                    //PY
                    if (phPy != null && !phPy.Equals(""))
                    {
                        phPy = phPy.Trim();
                        Action<bool> action1 = (b) =>
                        {
                            bt_pronunciation1.Text = phPy;
                            bt_pronunciation1.Visible = b;
                            // The first button stays visible but is disabled when there is no
                            // audio address to play.
                            if (symbol.AsObjectGetString("symbol_mp3").Equals(""))
                            {
                                bt_pronunciation1.Enabled = false;
                            }
                        };
                        Invoke(action1, new Object[] { true });
                        // Earlier words left their own Click lambdas on the button. Clearing them
                        // first means one click plays only the current word's audio.
                        ClearEvent(bt_pronunciation1, "Click");
                        this.bt_pronunciation1.Click += (object sender, EventArgs e) =>
                        {
                            // The audio address has its backslashes removed before it is handed to
                            // musicplay.PlayMusic.
                            musicplay.PlayMusic(symbol.AsObjectGetString("symbol_mp3").Replace(@"\", ""));
                        };
                    }
                    else
                    {
                        // Without word_symbol, the English and American pronunciations fill the
                        // two buttons independently, and each is hidden when its ph_ field is
                        // missing.
                        string phEn = symbol.AsObjectGetString("ph_en");
                        if (phEn != null)
                        {
                            Action<bool> action1 = (b) =>
                            {
                                bt_pronunciation1.Text = phEn.Trim() + "英音";
                                bt_pronunciation1.Visible = b;
                            };
                            Invoke(action1, new Object[] { true });
                            ClearEvent(bt_pronunciation1, "Click");
                            this.bt_pronunciation1.Click += (object sender, EventArgs e) =>
                            {
                                musicplay.PlayMusic(symbol.AsObjectGetString("ph_en_mp3").Replace(@"\", ""));
                            };
                        }
                        else
                        {
                            Action<bool> action1 = (b) =>
                            {
                                bt_pronunciation1.Visible = b;
                            };
                            Invoke(action1, new Object[] { false });
                        }

                        string phAm = symbol.AsObjectGetString("ph_am");
                        if (phAm != null)
                        {
                            Action<bool> action2 = (b) =>
                            {
                                bt_pronunciation2.Text = phAm.Trim() + "美音";
                                bt_pronunciation2.Visible = b;
                            };
                            Invoke(action2, new Object[] { true });
                            ClearEvent(bt_pronunciation2, "Click");
                            this.bt_pronunciation2.Click += (object sender, EventArgs e) =>
                            {
                                musicplay.PlayMusic(symbol.AsObjectGetString("ph_am_mp3").Replace(@"\", ""));
                            };
                        }
                        else
                        {
                            Action<bool> action2 = (b) =>
                            {
                                bt_pronunciation2.Visible = b;
                            };
                            Invoke(action2, new Object[] { false });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the dictionary lookup is shown in a message box, unlike the
                    // Youdao thread, which writes errors into the result box.
                    MessageBox.Show(ex.ToString());
                    return;
                }
            }).Start();
        }

        public string Unicode2String(string source)
        {
            return new Regex(@"\\u([0-9A-F]{4})", RegexOptions.IgnoreCase | RegexOptions.Compiled).Replace(
            source, x => string.Empty + Convert.ToChar(Convert.ToUInt16(x.Result("$1"), 16)));
        }

        /// <summary>
        /// Removes every handler currently attached to the named event of a control. It does this
        /// by reaching into the control's internal event list through reflection, because C# only
        /// lets outside code remove handlers it still holds a reference to.
        /// </summary>
        private void ClearEvent(Control control, string eventname)
        {
            if (control == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(eventname))
            {
                return;
            }

            //移除动态添加的时间(同一时间多次绑定，执行多次事件！)
            BindingFlags propertyFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            BindingFlags fieldFlags = BindingFlags.Static | BindingFlags.NonPublic;
            Type ControlType = typeof(System.Windows.Forms.Control);

            // Control keeps its handlers in the non-public Events list, keyed by static key
            // objects.
            PropertyInfo propertyInfo = ControlType.GetProperty("Events", propertyFlags);
            EventHandlerList list = propertyInfo.GetValue(control, null) as EventHandlerList;
            // The key field name is tried in both spellings, "Event" + name and then name +
            // "Event". For "Click" the first lookup is "EventClick".
            object keyObject = (ControlType.GetField("Event" + eventname, fieldFlags) ?? ControlType.GetField(eventname + "Event", fieldFlags)).GetValue(control);
            Delegate eventDelegate = list[keyObject];

            if (eventDelegate == null)
            {
                return;
            }
            EventInfo eventInfo = ControlType.GetEvent(eventname);
            // Each entry in the multicast delegate is removed separately through the public event,
            // so the list ends up with no handlers.
            Delegate[] array = eventDelegate.GetInvocationList();
            foreach (Delegate d in array)
            {
                eventInfo.RemoveEventHandler(control, d);
            }
        }

        /// <summary>
        /// Returns the text between the first sStr and the next eStr after it, or "" when eStr is
        /// missing or immediately follows. For example, "a[bc]d" with "[" and "]" gives start 2 and
        /// end 4, so the result is "bc".
        /// </summary>
        private string subDataStr(string data, string sStr, string eStr)
        {
            String result = "";
            int start = data.IndexOf(sStr) + sStr.Length;
            if (start != -1)
            {
                int end = data.IndexOf(eStr, start);
                if (end != -1 && end > start)
                {
                    result = data.Substring(start, end - start);
                }
            }
            return result;
        }

        /// <summary>
        /// Performs a GET and returns the body as UTF-8 text after Unicode2String. Any request or
        /// read error is swallowed here, and retString then stays null when it is passed on.
        /// </summary>
        private string httpGet(string Url, string postDataStr)
        {
            string retString = null;
            try
            {
                // A non-empty postDataStr is added after a "?". The callers here pass "" and so
                // request their URLs as given.
                HttpWebRequest request = (HttpWebRequest)WebRequest.
                Create(Url + (postDataStr == "" ? "" : "?") + postDataStr);
                request.Method = "GET";
                request.ContentType = "text/html;charset=UTF-8";

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream instream = response.GetResponseStream();

                StreamReader sr = new StreamReader(instream, Encoding.GetEncoding("utf-8"));
                retString = sr.ReadToEnd();
                sr.Close();
                instream.Close();
            }
            catch (Exception)
            {
            }
            return Unicode2String(retString);
        }


        /// <summary>
        /// Sends postDataStr as a UTF-8 form-encoded POST body and returns the response text.
        /// Unlike httpGet, errors reach the caller.
        /// </summary>
        public static string httpPost(string url, string postDataStr)
        {
            string retString;
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(postDataStr);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // ContentLength counts bytes, not characters. A two-character Chinese string encodes
            // to 6 UTF-8 bytes.
            request.ContentLength = bytes.Length;
            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(bytes, 0, bytes.Length);
            }

            using (WebResponse wb = request.GetResponse())
            {
                StreamReader streamReader = new StreamReader(wb.GetResponseStream(), System.Text.Encoding.GetEncoding("utf-8"));
                retString = streamReader.ReadToEnd();
                streamReader.Close();
                streamReader.Dispose();
            }
            return retString;
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Because KeyPreview is on, Delete clears the whole input box even while the caret is
            // inside it, rather than deleting one character.
            if (e.KeyCode == Keys.Delete)
            {
                tb_contentOfTrans.Text = "";
            }
        }

        private void tb_contentOfTrans_TextChanged(object sender, EventArgs e)
        {
            // An empty box shows the paste-and-translate label and hides the clear button, which
            // matches the empty-box branch in bt_translate_Click.
            if (tb_contentOfTrans.Text.Equals(""))
            {
                bt_translate.Text = "粘贴并翻译";
                bt_emptyContent.Visible = false;
            }
            else
            {
                bt_translate.Text = "翻译";
                bt_emptyContent.Visible = true;
            }
        }

        private void bt_emptyContent_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, which resets the translate label and hides
            // this button.
            tb_contentOfTrans.Text = "";
        }

        private void cb_topMost_CheckedChanged(object sender, EventArgs e)
        {
            // Assigning Checked the value it already has raises no further CheckedChanged, so
            // these lines do not recurse.
            if (cb_topMost.Checked)
            {
                this.TopMost = true;
                cb_topMost.Checked = true;
            }
            else
            {
                this.TopMost = false;
                cb_topMost.Checked = false;
            }
        }

        private void tb_contentOfTrans_DragEnter(object sender, DragEventArgs e)
        {
            // The dragged text replaces the input as soon as the drag enters the box, before any
            // drop.
            tb_contentOfTrans.Text = (string)e.Data.GetData(DataFormats.Text);
        }

        private void bt_about_Click(object sender, EventArgs e)
        {
            // Shows the about text with OK and Cancel buttons. Only OK goes on to the project
            // page.
            if (MessageBox.Show("快点翻译(Windows版)是一款快速、小巧、极简、效率设计的翻译软件，提供了多种外语到中文和中文到英语的翻译服务。在工作学习时(特别是在电脑上)常会接触到一些外语单词需要翻译，而此时打开翻译软件、翻译网站又要等待其缓慢地加载完毕，且部分翻译软件功能繁杂体积庞大，实在是烦心。我深受困扰于是一气之下决定开发这款符合自己心意的翻译软件——快点翻译，提高工作和学习效率。正如您所看到的，它大小不到0.1MB，使用有道、金山翻译接口，下载后无需安装直接运行，内存占用小到可忽略不计，高低性能的电脑均可秒速冷启动，界面设计极简正如软件名“快点翻译”——专为快速翻译而生，窗口形状可自由拉伸可大可小……更多便捷设计您可自行体验，以下介绍本软件的一些特色和快捷操作，以便于您更加熟悉和快速地使用本软件来辅助您的工作、学习、生活！\r\n\r\n1、键盘快捷键操作：鼠标选中文本 并按Ctrl + C组合键可复制文本到剪贴板，在编辑框内按Ctrl + V组合键可将剪贴板内文本粘贴到编辑框内，两步操作相当于鼠标右键的复制粘贴。\r\n2、快点翻译内按键盘的删除(Delete)键可清空编辑框，按回车(Enter)键可直接翻译编辑框内文本，提高操作速度。\r\n3、在其他地方鼠标选中文本直接鼠标左键拖动选中文本到快点翻译，即可将选中文本粘贴到编辑框，提高操作速度。\r\n4、快点翻译主界面说明：窗口置顶：勾选后使快点翻译主界面始终处于所有窗口顶部不会被其他窗口遮挡(类似悬浮窗)，便于在使用其他软件时进行快速翻译。英音、美音、拼音按钮：对应单词的英式读音、美式读音、中文读音，点击可发声(注意调节计算机音量)。\r\n5、快点翻译界面可使用鼠标自由调节大小和位置，根据您的心意而定可以是巨无霸也可以是超迷你。\r\n\r\n快点翻译第一版于2020年03月08日开发完毕，此时我正是一位高三学生 因新型冠状病毒学校延迟开学，在家开发了这款软件，希望对大家有用！高考结束后会为快点翻译增加更多功能，敬请期待！\r\n联系开发者：QQ 123456789 邮箱 developer@mail.example ，欢迎访问网站 app-site.example 下载体验我在2016年初二学生之时开发的一款APP —— 一句，暂时只支持Android系统哦~ 来支持一下吧，希望今后能带给大家更多有用好用的软件！\r\n点击下方“确定”按钮可访问快点翻译官方页面(translate.app-site.example)查看更多信息，今后有更新也会在官方页面发布！", "关于 快点翻译   版本号：v1.0.0 (20200308)\r", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Starting a process with a web address opens it in the system's default browser.
                System.Diagnostics.Process.Start("http://translate.app-site.example");
            }
        }
    }

}
