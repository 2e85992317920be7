// テストの共通処理: 一時フォルダでの起動準備、画面の操作、開いたダイアログへの応答
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TanaKanri2014.Tests
{
    /// <summary>
    /// Base of every test class. Its constructor runs before each test, so each one starts from
    /// reset settings and cleaned folders. The assembly attribute turns off parallel runs because
    /// all tests share test_dir, environment variables, the current directory and Settings.Default.
    /// </summary>
    public abstract class GamenTest
    {
        // テスト全体の作業フォルダ（カレントディレクトリ、設定と ApplicationData の置き場）
        protected static string test_dir;

        protected GamenTest()
        {
            // The folder and environment setup runs only for the first instance in the process;
            // later tests reuse the same static test_dir.
            if (test_dir == null)
            {
                // The "N" format gives 32 hex digits without hyphens, which makes a folder name
                // unique to this run.
                test_dir = Path.Combine(Path.GetTempPath(), "tanakanri_test_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(test_dir);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(test_dir, "config"));
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(test_dir, "data"));
                // README の起動コマンドと同じく、cmd と net の代わりを使う
                string commands = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "commands"));
                // The stubs folder is found by going four levels up from the test binaries.
                // ComSpec and the front of PATH both point there, so cmd and net resolve to the
                // stubs first.
                Environment.SetEnvironmentVariable("ComSpec", Path.Combine(commands, "cmd"));
                Environment.SetEnvironmentVariable("PATH", commands + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
                // Relative paths used by the program and by the tests resolve inside test_dir.
                Directory.SetCurrentDirectory(test_dir);
            }
            // Set on every construction, since culture is per thread; dates written and parsed in
            // the tests then use ja-JP formats such as 2014/05/01.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ja-JP");

            // 毎回、初めて起動したときの設定と新しいデータベースから始める
            if (Directory.Exists(Path.Combine(test_dir, "data")))
            {
                Directory.Delete(Path.Combine(test_dir, "data"), true);
            }
            // Drops any setting values a previous test assigned in memory without saving, such as
            // Receipt_Printer in LabelTest.
            Properties.Settings.Default.Reload();
            // Deletes only the files directly in test_dir, such as the CSVs; subfolders are
            // handled separately.
            foreach (string file in Directory.GetFiles(test_dir))
            {
                File.Delete(file);
            }
            if (Directory.Exists(work_dir))
            {
                Directory.Delete(work_dir, true);
            }
            // Called after all cleanup so startup preparation begins from the emptied folders.
            Program.kidou_junbi();
        }

        // Program が作る作業フォルダ
        protected static string work_dir
        {
            // Computed on every access from ApplicationData, so it follows the environment
            // variables set in the constructor.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EVNENIA.JP", "棚卸管理システム"); }
        }

        #region データベース

        // 本体のデータベースに SQL を実行する（テストデータの用意と確認）
        protected static void sql(string command)
        {
            // Each call opens and disposes its own connection, so no connection stays open while a
            // form is using the database. Any SQL error throws and fails the test.
            using (SQLiteConnection conn = new SQLiteConnection(Properties.Settings.Default.App_Data))
            {
                conn.Open();
                new SQLiteCommand(command, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Because of the appended DateTimeFormat, date columns come back as DateTime values that
        /// can be compared with new DateTime(...).
        /// </summary>
        protected static DataTable select(string command)
        {
            // 日付はフォームが書いた ja-JP の文字列
            return select(Properties.Settings.Default.App_Data + ";DateTimeFormat=CurrentCulture", command);
        }

        protected static DataTable select(string conn_string, string command)
        {
            using (SQLiteConnection conn = new SQLiteConnection(conn_string))
            {
                DataTable dt = new DataTable();
                // Fill opens and closes the connection itself, which is why Open is not called
                // here.
                new SQLiteDataAdapter(command, conn).Fill(dt);
                return dt;
            }
        }

        // グループ（食品・雑貨）と荷姿（個・箱）のコード
        protected static void codes()
        {
            // Bunrui 100 holds groups and 101 holds packings. An insert that would break a
            // constraint is skipped instead of failing, because syohin calls this for every
            // product.
            sql("INSERT OR IGNORE INTO m_code VALUES ('100', '001', '食品'), ('100', '002', '雑貨'), ('101', '001', '個'), ('101', '002', '箱')");
        }

        // グループ・荷姿のコードと商品を登録する
        protected static void syohin(string syohin_cd, string jan_cd, string name, string group_cd, decimal zaiko, decimal tekisei, string tanaoroshi_bi = null, string hendou_bi = null, decimal genka = 100)
        {
            codes();
            // Values are positional and must follow m_syohin's column order: code, JAN, name,
            // group, packing (always '001'), quantity, cost, target, count date, change date,
            // created, updated. InvariantCulture keeps decimals as 1.005. Example: syohin("0003",
            // …, "002", 5, 0) inserts …'002', '001', 5, 100, 0, null, null, '2014/04/01 9:00:00',
            // null.
            sql(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO m_syohin VALUES ('{0}', '{1}', '{2}', '{3}', '001', {4}, {5}, {6}, {7}, {8}, '2014/04/01 9:00:00', null)",
                syohin_cd, jan_cd, name, group_cd, zaiko, genka, tekisei,
                tanaoroshi_bi == null ? "null" : "'" + tanaoroshi_bi + "'",
                hendou_bi == null ? "null" : "'" + hendou_bi + "'"));
        }

        #endregion

        #region 画面の操作

        protected static T seigyo<T>(Control form, string name) where T : Control
        {
            // Searches nested controls as well and returns the first match. The name must exist,
            // and the cast throws if the control has another type.
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static void click(Control form, string button)
        {
            // Runs Click synchronously, so a modal dialog opened by the handler blocks here unless
            // it is called inside kotaeru.
            seigyo<Button>(form, button).PerformClick();
        }

        // 商品コードの範囲を指定する
        protected static void code_hani(Form form, string from, string to)
        {
            // The range radio button is checked before the from and to codes are filled in.
            seigyo<RadioButton>(form, "rbtn_shiteisuru").Checked = true;
            seigyo<TextBox>(form, "txt_syohin_code_from").Text = from;
            seigyo<TextBox>(form, "txt_syohin_code_to").Text = to;
        }

        /// <summary>
        /// Expected after the confirmation box, so tests read it at messages[1].
        /// </summary>
        protected const string hani_error = "商品コードの範囲指定が間違っています。\r\n正しい範囲を設定してください。";

        protected static object field(object obj, string name)
        {
            // Walks up the base types because GetField does not return private fields declared on
            // a base class. The field must exist somewhere in the hierarchy.
            for (Type type = obj.GetType(); ; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (info != null)
                {
                    return info.GetValue(obj);
                }
            }
        }

        protected static object yobu(object obj, string method, params object[] args)
        {
            // Looks only at the runtime type. An exception thrown by the called method arrives
            // wrapped in TargetInvocationException.
            return obj.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(obj, args);
        }

        // 画面を開いて Load まで済ませる
        protected static T hiraku<T>(T form) where T : Form
        {
            // Show runs Load before it returns; DoEvents then handles queued messages so the form
            // has settled before the test touches it.
            form.Show();
            Application.DoEvents();
            return form;
        }

        #endregion

        #region ダイアログへの応答

        /// <summary>
        /// sousa を実行し、その間に開いた画面に kotae を順に使う。
        /// メッセージボックスの本文を順に返す。kotae が尽きた後の画面は閉じて、本文に「未応答:」を付けて残す。
        /// </summary>
        protected static List<string> kotaeru(Action sousa, params Action<Form>[] kotae)
        {
            // Forms already open before sousa are never answered or closed by the timeout, which
            // keeps the form under test alive.
            HashSet<Form> mae = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // Starting from mae keeps the earlier forms out of the answering logic.
            HashSet<Form> mita = new HashSet<Form>(mae);
            // Dialogs that are still open after 60 seconds are closed and recorded.
            DateTime kigen = DateTime.Now.AddSeconds(60);
            Queue<Action<Form>> nokori = new Queue<Action<Form>>(kotae);
            List<string> messages = new List<string>();
            // A WinForms timer ticks on the UI thread, and it keeps ticking inside the message
            // loop of a modal ShowDialog. That is how a blocked sousa gets its dialogs answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // The list is copied because closing a form changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // 応答できない画面が残ったら、閉じてテストを終わらせる
                    if (DateTime.Now > kigen && !mae.Contains(f))
                    {
                        messages.Add("時間切れ:" + f.GetType().Name + ":" + f.Text);
                        f.Close();
                        continue;
                    }
                    // 画像を作っている間の進捗画面は、作り終わると自分で閉じる
                    if (mita.Contains(f) || !f.Visible || !f.Modal || f is now_printing)
                    {
                        // Only visible modal forms not seen before get an answer, and each gets
                        // exactly one because it is added to mita straight away.
                        continue;
                    }
                    mita.Add(f);
                    string text = honbun(f);
                    if (nokori.Count == 0)
                    {
                        messages.Add("未応答:" + (text ?? f.Text));
                        f.Close();
                        continue;
                    }
                    // File dialogs and previews add no text, so message indices count only message
                    // boxes.
                    if (text != null)
                    {
                        messages.Add(text);
                    }
                    // 応答の中でさらにダイアログが開いても待てるように、タイマーの外で応答する
                    Action<Form> kotae1 = nokori.Dequeue();
                    // Posting the answer lets this Tick return first. kotae1 is a fresh local, so
                    // each answer stays bound to its own form.
                    f.BeginInvoke((Action)(() => kotae1(f)));
                }
            };
            timer.Start();
            try
            {
                // Returns only once the dialogs it opened have closed, so every answer has run by
                // then.
                sousa();
            }
            finally
            {
                // Stopped even when sousa throws, so the timer never answers dialogs in a later
                // test.
                timer.Stop();
                timer.Dispose();
            }
            // Fails the test if fewer dialogs appeared than answers were given.
            Assert.Empty(nokori);
            return messages;
        }

        // メッセージボックスなら本文、それ以外は null
        private static string honbun(Form f)
        {
            // Checks only the form's runtime type for a private instance field named msgbox_text.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? null : (string)text.GetValue(f);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and makes ShowDialog return that value.
        /// </summary>
        protected static readonly Action<Form> ok = f => f.DialogResult = DialogResult.OK;
        protected static readonly Action<Form> yes = f => f.DialogResult = DialogResult.Yes;
        protected static readonly Action<Form> no = f => f.DialogResult = DialogResult.No;

        // バーコードの読み取り画面にコードを入れて Enter（空なら読み取りの終わり）
        protected static Action<Form> barcode(string code)
        {
            return f =>
            {
                // An empty code is passed the same way and then confirmed with btn_ok.
                seigyo<TextBox>(f, "txt_barcode").Text = code;
                click(f, "btn_ok");
            };
        }

        // ファイル選択画面でファイルを選んで開く（画面の初期フォルダはそのファイルのフォルダ）
        protected static Action<Form> file(FileDialog dialog, string path)
        {
            // Runs when the answer list is built, before sousa, so the folder is set before the
            // dialog opens; a folder already set is left as is.
            if (string.IsNullOrEmpty(dialog.InitialDirectory))
            {
                dialog.InitialDirectory = Path.GetDirectoryName(path);
            }
            // Types the full path into the dialog's name box and presses its open/save button
            // through private fields.
            return f =>
            {
                ((ComboBox)field(dialog, "fileNameComboBox")).Text = path;
                ((Button)field(dialog, "openSaveButton")).PerformClick();
            };
        }

        // 印刷プレビューに渡された表を受け取って閉じる
        protected static Action<Form> preview(List<DataTable> uketori)
        {
            return f =>
            {
                // The viewer's first child must be a DataGridView bound to a DataTable, or the
                // casts throw.
                DataGridView grid = (DataGridView)seigyo<Control>(f, "crystalReportViewer1").Controls[0];
                // Collected into the caller's list, which the test reads as report[0] after
                // kotaeru returns.
                uketori.Add((DataTable)grid.DataSource);
                f.Close();
            };
        }

        #endregion
    }
}
