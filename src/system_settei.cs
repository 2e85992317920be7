/*
 * Settings dialog with three tabs. Its Load handler fills each tab from
 * Properties.Settings.Default and from the m_code table, and the save buttons write the edited
 * values back through Settings.Save. Code-name rows come from code_table, which returns null after
 * showing any database error; the grid is rebound from it whenever the category combo changes.
 * Registering a code goes through code_koushin, which runs an UPDATE, falls back to an INSERT when
 * no row matched, and then re-runs the category handler so the grid shows the new rows. Set
 * tab_mode before showing the form to choose the opening tab.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TanaKanri2014
{
    /// <summary>
    /// システム設定（共有フォルダ、コード名称、レシートプリンタ）
    /// </summary>
    public partial class system_settei : Form
    {
        /// <summary>
        /// 開くタブ　1:共有フォルダ　2:コード名称　3:レシートプリンタ
        /// </summary>
        public int tab_mode = 1;

        public system_settei()
        {
            InitializeComponent();
        }

        private void system_settei_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            //共有フォルダ
            for (char drive = 'D'; drive <= 'Z'; drive++)
            {
                cmb_kyoyu_drive.Items.Add(drive.ToString());
            }
            // SelectedItem only takes a value already in the D–Z list, so an empty or other saved
            // drive leaves nothing selected, and btn_kyoyu_hozon_Click then asks for a drive.
            cmb_kyoyu_drive.SelectedItem = Properties.Settings.Default.Kyoyu_DRIVE;
            txt_kyoyu_ip.Text = Properties.Settings.Default.Kyoyu_IP;
            txt_kyoyu_folder.Text = Properties.Settings.Default.Kyoyu_FOLDER;
            txt_kyoyu_user.Text = Properties.Settings.Default.Kyoyu_USER;
            txt_kyoyu_pass.Text = Properties.Settings.Default.Kyoyu_PASS;
            txt_kyoyu_sd_card_hozonsaki.Text = Properties.Settings.Default.Kyoyu_SD_Card_Hozonsaki;

            //コード名称（分類を選ぶと一覧を表示する）
            cmb_bunrui.Items.Add(new public_class.MyComboBoxItem("100", "グループ"));
            cmb_bunrui.Items.Add(new public_class.MyComboBoxItem("101", "荷姿"));
            // Setting SelectedIndex raises cmb_bunrui_SelectedIndexChanged, so the grid is filled
            // with the category "100" rows here without a separate call.
            cmb_bunrui.SelectedIndex = 0;

            //レシートプリンタ（起動時に接続を確認した m_code '102' のプリンタ）
            DataTable dt = code_table("102");
            // code_table returns null when the query failed, and the printer list then stays
            // empty.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmb_printer.Items.Add(dt.Rows[i]["名称"].ToString());
                }
            }
            // A saved printer name that is not among the "102" rows leaves nothing selected, and
            // btn_printer_hozon_Click would then save an empty string.
            cmb_printer.SelectedItem = Properties.Settings.Default.Receipt_Printer;
            cmb_paper_width.SelectedItem = Properties.Settings.Default.Paper_Width;

            // tab_mode is 1-based while SelectedIndex is 0-based, so tab_mode 3 selects index 2,
            // the receipt printer tab.
            tab_settei.SelectedIndex = tab_mode - 1;

            Cursor.Current = Cursors.Default;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 共有フォルダの設定を保存する
        /// </summary>
        private void btn_kyoyu_hozon_Click(object sender, EventArgs e)
        {
            if (cmb_kyoyu_drive.SelectedItem == null)
            {
                MessageBox.Show(this, "ドライブを選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmb_kyoyu_drive.Focus();
                return;
            }
            string drive = cmb_kyoyu_drive.SelectedItem.ToString();
            Properties.Settings.Default.Kyoyu_DRIVE = drive;
            Properties.Settings.Default.Kyoyu_IP = txt_kyoyu_ip.Text.Trim();
            Properties.Settings.Default.Kyoyu_FOLDER = txt_kyoyu_folder.Text.Trim();
            Properties.Settings.Default.Kyoyu_USER = txt_kyoyu_user.Text.Trim();
            // The password is stored untrimmed, so leading or trailing spaces stay part of it.
            Properties.Settings.Default.Kyoyu_PASS = txt_kyoyu_pass.Text;
            Properties.Settings.Default.Kyoyu_SD_Card_Hozonsaki = txt_kyoyu_sd_card_hozonsaki.Text.Trim();

            //起動時に cmd /c で実行するネットワークドライブの割り当て（終了時に同じドライブを切断する）
            string kyoyu_str = "net use " + drive + ": \\\\" + txt_kyoyu_ip.Text.Trim() + "\\" + txt_kyoyu_folder.Text.Trim();
            // Credentials are added only when a user name is given, so a password entered without
            // a user is left out of the command.
            if (!string.IsNullOrEmpty(txt_kyoyu_user.Text.Trim()))
            {
                kyoyu_str += " " + txt_kyoyu_pass.Text + " /user:" + txt_kyoyu_user.Text.Trim();
            }
            Properties.Settings.Default.KyoyuStr = kyoyu_str;
            Properties.Settings.Default.Save();

            MessageBox.Show(this, "共有フォルダの設定を保存しました。\r\n次回の起動時から有効になります。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 選んだ分類のコードと名称の一覧を表示する
        /// </summary>
        private void cmb_bunrui_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is a MyComboBoxItem whose Id is the category code, and a null
            // result from code_table clears the grid.
            dgv_code.DataSource = code_table(((public_class.MyComboBoxItem)cmb_bunrui.SelectedItem).Id);
            txt_code.Text = "";
            txt_meisyo.Text = "";
        }

        private void dgv_code_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            // The column names come from the aliases in code_table's SELECT.
            txt_code.Text = dgv_code.Rows[e.RowIndex].Cells["コード"].Value.ToString();
            txt_meisyo.Text = dgv_code.Rows[e.RowIndex].Cells["名称"].Value.ToString();
        }

        /// <summary>
        /// コード名称の登録（同じコードがあれば名称を変更、なければ追加）
        /// </summary>
        private void btn_code_touroku_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_code.Text.Trim()))
            {
                MessageBox.Show(this, "コードが入力されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_code.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txt_meisyo.Text.Trim()))
            {
                MessageBox.Show(this, "名称が入力されていません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_meisyo.Focus();
                return;
            }
            // Both statements use the same three parameter names, so code_koushin can bind them
            // once and reuse them for the fallback.
            code_koushin("UPDATE m_code SET meisyo = @meisyo WHERE bunrui = @bunrui AND code = @code",
                "INSERT INTO m_code (bunrui, code, meisyo) VALUES (@bunrui, @code, @meisyo)");
        }

        /// <summary>
        /// m_code を更新して一覧を表示し直す。sql で1行も変わらなければ sql_nashi を実行する
        /// </summary>
        private void code_koushin(string sql, string sql_nashi)
        {
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            try
            {
                conn.Open();
                SqlCeCommand cmd = conn.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@bunrui", ((public_class.MyComboBoxItem)cmb_bunrui.SelectedItem).Id);
                cmd.Parameters.AddWithValue("@code", txt_code.Text.Trim());
                cmd.Parameters.AddWithValue("@meisyo", txt_meisyo.Text.Trim());
                // ExecuteNonQuery returns the number of affected rows. A result of 0 means no row
                // had this category and code, so the same command runs the INSERT text with its
                // parameters still bound.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = sql_nashi;
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            // The grid is reloaded both after success and after a shown error, which also clears
            // the code and name boxes.
            cmb_bunrui_SelectedIndexChanged(cmb_bunrui, EventArgs.Empty);
        }

        /// <summary>
        /// レシートプリンタの設定を保存する
        /// </summary>
        private void btn_printer_hozon_Click(object sender, EventArgs e)
        {
            // For a DropDownList combo, Text is the selected item, or empty when nothing is
            // selected.
            Properties.Settings.Default.Receipt_Printer = cmb_printer.Text;
            Properties.Settings.Default.Paper_Width = cmb_paper_width.Text;
            Properties.Settings.Default.Save();

            MessageBox.Show(this, "レシートプリンタの設定を保存しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// コードマスタの指定した分類のコードと名称
        /// </summary>
        private DataTable code_table(string bunrui)
        {
            DataTable dt = null;
            SqlCeConnection conn = new SqlCeConnection(ConnStr_Class.get_conn_string());
            try
            {
                conn.Open();
                DataSet ds = new DataSet();
                using (SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT code AS コード, meisyo AS 名称 FROM m_code WHERE bunrui = @bunrui ORDER BY code", conn))
                {
                    da.SelectCommand.Parameters.AddWithValue("@bunrui", bunrui);
                    da.Fill(ds);
                }
                // Fill puts the query result in Tables[0]. On an error dt stays null, which Load
                // skips and the grid binding shows as no rows.
                dt = ds.Tables[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
            return dt;
        }
    }
}
