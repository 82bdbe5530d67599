/*
 * Edits the settings object of a shared CWorldTimeConv directly while the user works, and shows a
 * preview line with the current time in the chosen format. InitializeSettings must be called after
 * construction and before the dialog is shown. It fills the combo boxes from the converter's time
 * zone, format and culture lists, selects values by mapping stored IDs to list indexes, and takes
 * a backup of the settings. Each control handler writes its change straight into
 * m_refWTC.m_TimeSettings and refreshes the preview. Save persists the settings through the
 * converter and renews the backup, and any close other than OK restores the backup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;

namespace TT_WTCnv2
{
    public partial class TimeSetting : Form
    {
        public TimeSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Converter whose m_TimeSettings is edited live. It is set only by InitializeSettings, so
        /// every handler depends on that call having run first.
        /// </summary>
        public CWorldTimeConv m_refWTC;
        /// <summary>
        /// Settings as they were at setup or at the last Save. They are assigned back to
        /// m_refWTC.m_TimeSettings on Cancel or on a close that did not come through OK.
        /// </summary>
        public TimeDispSettings m_setting_buf;  //設定変更時のバックアップ
        /// <summary>
        /// Set only by the OK button, so TimeSetting_FormClosed can tell an accepted close from
        /// every other one.
        /// </summary>
        public bool m_bOK_closing;              //OKで終了するフラグ

        public bool InitializeSettings(ref CWorldTimeConv wtc)
        {
            m_refWTC = wtc;
            // Items are added in list order, so a combo index equals the position in the
            // converter's list, which the ID/index lookups rely on.
            foreach(var item in m_refWTC.m_TimeZoneDataList)
            {
                this.comboBox_TimeZone.Items.Add(item.stTimeZoneInfo.DisplayName);
            }
            //表示フォーマット
            foreach(var item in m_refWTC.m_FormatDataList)
            {
                this.comboBox_DispFormat.Items.Add(item.stFormatName);
            }
            //カルチャフォーマット
            foreach(var item in m_refWTC.m_CultureDataList)
            {
                this.comboBox_CultureForamat.Items.Add(item.stCultureInfo.DisplayName);
            }
            
            //IDから番号を求めて表示
            SetPopupComboBoxData(0);

            foreach (var item in m_refWTC.m_FormatDataList)
            {
                comboBoxSet_DispFormat.Items.Add(item.stFormatName);
            }
            //カルチャフォーマット
            foreach (var item in m_refWTC.m_CultureDataList)
            {
                comboBoxSet_CultureSetting.Items.Add(item.stCultureInfo.DisplayName);
            }
            // Setting these combo indexes fires their SelectedIndexChanged handlers, which write
            // the IDs back into the settings and refresh the preview.
            SetDefDispFormatData();
            
            UpdatePopupListView();

            UpdateLabel();
            // Tries the stored font name, then "MS UI Gothic", then the first installed family.
            // Each selection also fires comboBox_font_SelectedIndexChanged, which applies the font
            // to the preview and stores the name.
            if(SetComboboxFontData(m_refWTC.m_TimeSettings.PopupForm.stFontName) < 0)
            {
                //指定のフォントが無い場合
                m_refWTC.m_TimeSettings.PopupForm.stFontName = "MS UI Gothic";
                if(SetComboboxFontData(m_refWTC.m_TimeSettings.PopupForm.stFontName) < 0)
                {
                    //MSUIゴシックもなかったら・・
                    comboBox_font.SelectedIndex = 0;    //一番上にする
                }
            }
            // Reads the name back from the combo, so the stored name matches whichever fallback
            // was actually selected.
            m_refWTC.m_TimeSettings.PopupForm.stFontName = comboBox_font.SelectedItem.ToString();
            SetPopupFormBackColor(m_refWTC.m_TimeSettings.PopupForm.backCol.GetColor());
            SetPopupFormFont(m_refWTC.m_TimeSettings.PopupForm.stFontName);
            SetPopupFormFontColor(m_refWTC.m_TimeSettings.PopupForm.fontCol.GetColor());
            //バックアップ
            m_setting_buf = m_refWTC.m_TimeSettings;
            m_setting_buf.PopupListData = new List<ClockTimeData>(m_refWTC.m_TimeSettings.PopupListData);
            // The setup steps above enable Save through UpdatePopupListView, UpdateLabel and the
            // font handler, so it is disabled again here to show that nothing has changed yet.
            button_save.Enabled = false;
            m_bOK_closing = false;
            return true;
        }

        /// <summary>
        /// Reloads the combo with every installed font family and selects the first one whose name
        /// equals selName exactly. It returns that index, or -1 when nothing matches, in which case
        /// the selection is left untouched.
        /// </summary>
        private int SetComboboxFontData(string selName)
        {
            int iSelIndex = -1;
            int i = 0;
            
            comboBox_font.Items.Clear();
            InstalledFontCollection installedFonts = new InstalledFontCollection();
            foreach(var f in installedFonts.Families)
            {
                comboBox_font.Items.Add(f.Name);
                if(iSelIndex == -1 && selName == f.Name)
                {
                    iSelIndex = i;
                }
                i++;
            }
            installedFonts.Dispose();
            if (iSelIndex >= 0)
            {
                comboBox_font.SelectedIndex = iSelIndex;
            }
            return iSelIndex;
        }

        private void SetPopupComboBoxData(int idx)
        {
            // Returns without touching the combos when the list is empty, or when idx is -1, as it
            // is when the list box has no selection.
            if (idx < 0 || idx >= m_refWTC.m_TimeSettings.PopupListData.Count) return;
            // Stored IDs are turned into combo indexes through the converter, which works because
            // the combos were filled in the converter's list order.
            comboBox_TimeZone.SelectedIndex = m_refWTC.GetTimeZoneDataIndex_FromID(m_refWTC.m_TimeSettings.PopupListData[idx].TimeZoneID);
            comboBox_DispFormat.SelectedIndex = m_refWTC.GetForamtTextIndex_FromID(m_refWTC.m_TimeSettings.PopupListData[idx].stDispFormatID);
            comboBox_CultureForamat.SelectedIndex = m_refWTC.GetCultureInfoIndex_FromID(m_refWTC.m_TimeSettings.PopupListData[idx].stCultueID);
        }

        private void SetDefDispFormatData()
        {
            comboBoxSet_DispFormat.SelectedIndex = m_refWTC.GetForamtTextIndex_FromID(m_refWTC.m_TimeSettings.stDefDispFormatID);
            comboBoxSet_CultureSetting.SelectedIndex = m_refWTC.GetCultureInfoIndex_FromID(m_refWTC.m_TimeSettings.stDefCultueID);
            checkBox_AddTimeZoneInfo.Checked = m_refWTC.m_TimeSettings.bAddTimeZone;
        }

        private void UpdatePopupListView()
        {
            // Every line is rebuilt from the list, so list box index i always matches
            // PopupListData[i]. The Del, Up and Down handlers rely on that.
            listBox_PopupList.Items.Clear();
            foreach(var item in m_refWTC.m_TimeSettings.PopupListData)
            {

                // Each entry is rendered for the current moment, with time zone info always
                // included.
                string stCnv = m_refWTC.GetTimeText(TimeZoneInfo.Local, item, DateTime.Now, true);
                listBox_PopupList.Items.Add(stCnv);
            }
            button_save.Enabled = true;
        }

        private void UpdateLabel()
        {
            // Builds a temporary ClockTimeData from the active tab. Tab 0 uses the popup combos.
            // Any other tab, including the display tab, uses the default-format combos with the
            // local time zone, and the checkbox decides whether the time zone is shown.
            ClockTimeData pps = new ClockTimeData();
            bool bDispTimeZone = true;
            //操作しているタブによって取得元を変える
            if(tabControl1.SelectedIndex == 0)
            {
                pps.stCultueID = m_refWTC.GetCultureInfoID_FromIndex(comboBox_CultureForamat.SelectedIndex);
                pps.stDispFormatID = m_refWTC.GetForamtTextID_FromIndex(comboBox_DispFormat.SelectedIndex);
                pps.TimeZoneID = m_refWTC.GetTimeZoneDataID_FromIndex(comboBox_TimeZone.SelectedIndex);
            }
            else
            {
                pps.stCultueID = m_refWTC.GetCultureInfoID_FromIndex(comboBoxSet_CultureSetting.SelectedIndex);
                pps.stDispFormatID = m_refWTC.GetForamtTextID_FromIndex(comboBoxSet_DispFormat.SelectedIndex);
                pps.TimeZoneID = TimeZoneInfo.Local.Id;
                bDispTimeZone = checkBox_AddTimeZoneInfo.Checked;
            }
            label_NowTime.Text = m_refWTC.GetTimeText(TimeZoneInfo.Local, pps, DateTime.Now, bDispTimeZone);
            // Every preview refresh, including those fired during setup, marks the settings as
            // changed.
            button_save.Enabled = true;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void comboBox_CultureForamat_SelectedValueChanged(object sender, EventArgs e)
        {
            UpdateLabel();
        }

        private void comboBox_TimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateLabel();
        }

        private void comboBox_DispFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateLabel();
        }

        private void button_listSet_Click(object sender, EventArgs e)
        {
            // Appends an entry built from the three popup combos. Nothing checks for duplicates,
            // so the same entry can be added more than once.
            ClockTimeData pps = new ClockTimeData();
            pps.stCultueID = m_refWTC.GetCultureInfoID_FromIndex(comboBox_CultureForamat.SelectedIndex);
            pps.stDispFormatID = m_refWTC.GetForamtTextID_FromIndex(comboBox_DispFormat.SelectedIndex);
            pps.TimeZoneID = m_refWTC.GetTimeZoneDataID_FromIndex(comboBox_TimeZone.SelectedIndex);
            m_refWTC.m_TimeSettings.PopupListData.Add(pps);
            UpdatePopupListView();
        }

        private void button_listDel_Click(object sender, EventArgs e)
        {
            //選択行削除
            if(listBox_PopupList.SelectedIndex >= 0 &&
                listBox_PopupList.SelectedIndex < m_refWTC.m_TimeSettings.PopupListData.Count)
            {
                // RemoveAt by list box index is valid because the list box mirrors PopupListData
                // in the same order.
                m_refWTC.m_TimeSettings.PopupListData.RemoveAt(listBox_PopupList.SelectedIndex);
            }
            UpdatePopupListView();
        }

        private void listBox_PopupList_SelectedValueChanged(object sender, EventArgs e)
        {
            // SetPopupComboBoxData ignores -1, so a cleared selection leaves the combos as they
            // were.
            SetPopupComboBoxData(listBox_PopupList.SelectedIndex);
            UpdateLabel();
        }

        private void comboBoxSet_DispFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The default-format handlers store the chosen ID at once, so the change is live in
            // the settings before OK or Save.
            m_refWTC.m_TimeSettings.stDefDispFormatID = m_refWTC.GetForamtTextID_FromIndex(comboBoxSet_DispFormat.SelectedIndex);
            UpdateLabel();
        }

        private void comboBoxSet_CultureSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_refWTC.m_TimeSettings.stDefCultueID = m_refWTC.GetCultureInfoID_FromIndex(comboBoxSet_CultureSetting.SelectedIndex);
            UpdateLabel();
        }

        private void checkBox_AddTimeZoneInfo_CheckedChanged(object sender, EventArgs e)
        {
            m_refWTC.m_TimeSettings.bAddTimeZone = checkBox_AddTimeZoneInfo.Checked;
            UpdateLabel();
        }

        private void button_listUp_Click(object sender, EventArgs e)
        {
            int i = listBox_PopupList.SelectedIndex;
            // Example with [A,B,C] and i = 2: Insert(1, C) gives [A,C,B,C]. The original C has
            // shifted to index 3, which is i + 1, and RemoveAt(3) leaves [A,C,B]. Index 0 cannot
            // move up.
            if (i >= 1 && i < m_refWTC.m_TimeSettings.PopupListData.Count)
            {
                m_refWTC.m_TimeSettings.PopupListData.Insert(i-1, 
                    m_refWTC.m_TimeSettings.PopupListData[i]);
                m_refWTC.m_TimeSettings.PopupListData.RemoveAt(i + 1);
                UpdatePopupListView();
                // Rebuilding the list box clears its selection, so the moved entry is selected
                // again at its new position.
                listBox_PopupList.SelectedIndex = i-1;
            }

        }

        private void button_listDown_Click(object sender, EventArgs e)
        {
            int i = listBox_PopupList.SelectedIndex;
            // Example with [A,B,C] and i = 0: Insert(2, A) gives [A,B,A,C], and RemoveAt(0) leaves
            // [B,A,C]. The bound i < Count - 1 keeps i + 2 within Insert's allowed range of 0 to
            // Count.
            if (i >= 0 && i < m_refWTC.m_TimeSettings.PopupListData.Count - 1)
            {
                m_refWTC.m_TimeSettings.PopupListData.Insert(i+2,
                    m_refWTC.m_TimeSettings.PopupListData[i]);
                m_refWTC.m_TimeSettings.PopupListData.RemoveAt(i);
                UpdatePopupListView();
                listBox_PopupList.SelectedIndex = i+1;
            }
        }

        private void button_ok_Click(object sender, EventArgs e)
        {
            // The flag must be set before Close, so that FormClosed keeps the edits.
            m_bOK_closing = true;
            Close();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // After saving, the backup is rebuilt from the saved state, so a later Cancel returns
            // to what was saved rather than to the state at setup.
            m_refWTC.SaveSettingData();
            //復帰用のバックアップ再作成
            m_setting_buf = m_refWTC.m_TimeSettings;
            m_setting_buf.PopupListData = new List<ClockTimeData>(m_refWTC.m_TimeSettings.PopupListData);
            button_save.Enabled = false;
        }

        private void button_caoncel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel, so the dialog closes after this. FormClosed
            // then assigns the same backup again, since the OK flag is still false.
            m_refWTC.m_TimeSettings = m_setting_buf;
        }

        private void TimeSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Any close whose reason is not None and that did not come through OK, such as the
            // title-bar close, undoes the edits the same way Cancel does.
            if (e.CloseReason != CloseReason.None &&
                m_bOK_closing == false)
            {
                //キャンセルと同等処理
                m_refWTC.m_TimeSettings = m_setting_buf;
            }
        }

        private void SetPopupFormBackColor(Color col)
        {
            //色見本
            Color colFrame = System.Drawing.Color.FromArgb(255, col.R, col.G, col.B);
            pictureBox_backCol.BackColor = colFrame;
            //表示テキスト
            pictureBox_base.BackColor = col;
            pictureBox_icon.BackColor = col;
            pictureBox_x.BackColor = col;
            label_Sample.BackColor = col;
        }

        private void SetPopupFormFontColor(Color col)
        {
            label_Sample.ForeColor = col;
        }

        private void SetPopupFormFont(string fntName)
        {
            // Keeps the preview's current size and changes only the family. The old font is
            // disposed after the swap, once the label no longer uses it.
            System.Drawing.Font fNew = new Font(fntName, label_Sample.Font.Size);
            System.Drawing.Font fOld = label_Sample.Font;
            label_Sample.Font = fNew;
            fOld.Dispose();
        }

        private void button_backColor_Click(object sender, EventArgs e)
        {
            //バックカラー選択
            if (colorDialog1.ShowDialog(this) != DialogResult.OK) return;
            Color col = colorDialog1.Color;
            SetPopupFormBackColor(col);
            // Stored as ColorARGB in the settings. At setup, backCol.GetColor() turns it back into
            // a Color.
            m_refWTC.m_TimeSettings.PopupForm.backCol = new ColorARGB(col);
            button_save.Enabled = true;
        }

        private void button_FontColor_Click(object sender, EventArgs e)
        {
            //フォントカラー選択
            if (colorDialog1.ShowDialog(this) != DialogResult.OK) return;
            Color col = colorDialog1.Color;
            SetPopupFormFontColor(col);
            m_refWTC.m_TimeSettings.PopupForm.fontCol = new ColorARGB(col);
            button_save.Enabled = true;
        }

        private void comboBox_font_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires during SetComboboxFontData, so the font is applied and stored as
            // soon as a match is selected there.
            string stFontName = comboBox_font.SelectedItem.ToString();
            SetPopupFormFont(stFontName);
            m_refWTC.m_TimeSettings.PopupForm.stFontName = stFontName;
            button_save.Enabled = true;
        }
    }
}
