/*
 * Builds and serves lookup tables for a tray world-clock: every system time zone, every specific
 * culture, and a fixed list of standard date/time format specifiers, each reachable by ID or by
 * list position. Call InitializeList before anything else, because the settings loader and every
 * Get…Data fallback index into these lists. LoadTimeDataSetting fills in defaults, then replaces
 * them with the XML settings file if it can be read, and writes the defaults out if it cannot.
 * GetTimeText combines one configured clock's zone, culture and format entries to render a given
 * local time as text in that clock's zone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TT_WTCnv2
{
    /// <summary>
    /// タイムゾーン情報
    /// </summary>
    public struct TimeZoneData
    {
        // タイムゾーン情報
        public TimeZoneInfo     stTimeZoneInfo;     // タイムゾーン情報
        /// <summary>
        /// Null means no abbreviation is known, and GetTimeText then falls back to the TimeZoneInfo
        /// standard or daylight name.
        /// </summary>
        public string           stTimeZone_DaylightNameS;   // サマータイム時の略称名
        public string           stTimeZone_StanderdNameS;   // サマータイム以外の略称名
        /// <summary>
        /// Set to 0 for every zone and to 1 for the zones in SetTimezonePrioData;
        /// GetTimZoneDataIndex_FromUTC_Offs searches the priority-1 zones first.
        /// </summary>
        public int              prio;               // 表示優先度

        // タイムゾーンの名称を返す
        public string GetTimeZoneName()
        {
            return this.stTimeZoneInfo.DisplayName;
        }
        // タイムゾーンのIDを返す
        public string GetTimeZoneID()
        {
            return this.stTimeZoneInfo.Id;
        }
        // タイムゾーンのIDチェック
        public bool IsTimeZone(string id)
        {
            // string.CompareTo compares using the current culture and is case-sensitive, so an ID
            // only matches when its casing is the same.
            if (this.stTimeZoneInfo.Id.CompareTo(id) == 0) return true;
            return false;
        }
        // タイムズーンの略称データの設定
        public void SetstTimeZoneShort(string std_str, string day_str)
        {
            this.stTimeZone_StanderdNameS = std_str;
            this.stTimeZone_DaylightNameS = day_str;
        }
        // サマータイム以外の略称設定の有無
        public bool IsTimeZoneStdShort()
        {
            // Only null counts as unset, so an empty abbreviation still replaces the system name
            // and gives an empty "()" suffix.
            if (this.stTimeZone_StanderdNameS != null) return true;
            return false;
        }
        // サマータイムの略称設定の有無
        public bool IsTimeZoneDayShort()
        {
            if (this.stTimeZone_DaylightNameS != null) return true;
            return false;
        }
    };

    /// <summary>
    /// 地域情報
    /// </summary>
    public struct CultureInfoData
    {
        // 地域情報
        public CultureInfo      stCultureInfo;

        // 文化度名称を返す
        public string GetCultureInfoName()
        {
            return stCultureInfo.DisplayName;
        }
        // 文化度のIDを返す
        public string GetCultureInfoID()
        {
            return stCultureInfo.Name;
        }
        // 文化度のIDのチェック
        public bool IsCultrueInfo(string id)
        {
            // Matches the culture name, such as "ja-JP", using the same culture-sensitive
            // CompareTo as the time zone lookup.
            if (stCultureInfo.Name.CompareTo(id) == 0) return true;
            return false;
        }
    };

    /// <summary>
    /// 時差表示変更情報
    /// </summary>
    public struct DispFormatText
    {
        /// <summary>
        /// Position of the entry in m_FormatDataList, and also the ID stored in the settings;
        /// CreateFormatDataList makes the two equal.
        /// </summary>
        public int      index;
        public string   stFormatText;
        /// <summary>
        /// Display label in the form "specifier:description", such as "f:" followed by the
        /// description text.
        /// </summary>
        public string   stFormatName;

        // 文化度名称を返す
        public string GetFormatName()
        {
            return this.stFormatName;
        }
        // 文化度のIDを返す
        public int GetFormatTextID()
        {
            return this.index;
        }
        // 文化度のIDのチェック
        public bool IsFormatText(int id)
        {
            if (this.index == id) return true;
            return false;
        }
    };

    /// <summary>
    /// Holds a colour as four separate bytes (alpha, red, green, blue); GetColor rebuilds a Color
    /// from them in that order.
    /// </summary>
    public struct ColorARGB
    {
        public byte A;
        public byte R;
        public byte G;
        public byte B;

        public ColorARGB(byte a, byte r, byte g, byte b) { A = a; R = r; G = g; B = b; }
        public ColorARGB(Color col) { A = col.A; R = col.R; G = col.G; B = col.B; }

        public Color GetColor()
        {
            return Color.FromArgb(A, R, G, B);
        }

    };

    /// <summary>
    /// 表示フォーマット文字列の初期化データ
    /// </summary>
    public struct FormatTextData
    {
        public string
            text,
            name;
        public FormatTextData(string s1, string s2) { text = s1; name = s2; }
    }

    /// <summary>
    /// One row of the abbreviation table in SetTimezoneShortName: a system time zone ID, then its
    /// standard and daylight abbreviations, where either may be null.
    /// </summary>
    public struct ShortNameCnvData
    {
        public string
            id,
            std_name,
            day_name;
        public ShortNameCnvData(string s1, string s2, string s3) { id = s1; std_name = s2; day_name = s3; }
    }

    public class CWorldTimeConv
    {
        /// <summary>
        /// タイムゾーン情報のテーブル
        /// </summary>
        public List<TimeZoneData>   m_TimeZoneDataList;

        /// <summary>
        /// 地域情報のテーブル
        /// </summary>
        public List<CultureInfoData> m_CultureDataList;

        /// <summary>
        /// 表示変更情報なのテーブル
        /// </summary>
        public List<DispFormatText>  m_FormatDataList;

        /// <summary>
        /// 時間表示の設定項目
        /// </summary>
        public TimeDispSettings m_TimeSettings;
        /// <summary>
        /// Set by LoadTimeDataSetting; SaveSettingData writes to this path, so it must not be
        /// called before a load.
        /// </summary>
        public string m_inifile_path;

        /// <summary>
        /// Only creates empty containers; the lookup methods index element 0 as a fallback and
        /// would throw until InitializeList has filled the lists.
        /// </summary>
        public CWorldTimeConv()
        {
            m_TimeZoneDataList = new List<TimeZoneData>();
            m_CultureDataList = new List<CultureInfoData>();
            m_FormatDataList = new List<DispFormatText>();
            m_TimeSettings.PopupListData = new List<ClockTimeData>();
        }

        /// <summary>
        /// データリストの初期化
        /// </summary>
        public void InitializeList()
        {
            // タイムゾーン情報と
            CreateWorldTimeDataList();
            // The culture and format lists don't depend on the time zone list, but all three must
            // be filled before LoadTimeDataSetting, which looks up "ja-JP", format 0 and the Tokyo
            // zone.
            CreateCultureDataList();
            CreateFormatDataList();
        }

        /// <summary>
        /// 設定の読み込み
        /// </summary>
        /// <returns></returns>
        public bool LoadTimeDataSetting(string outpath)
        {
            ClockTimeData clk;

            // If "ja-JP" is not among the system cultures, GetCultureInfoData returns the first
            // culture in the list instead, so a default is always set.
            m_TimeSettings.stDefCultueID = this.GetCultureInfoData("ja-JP").GetCultureInfoID();
            m_TimeSettings.stDefDispFormatID = this.GetForamtTextData(0).GetFormatTextID();
            m_TimeSettings.bAddTimeZone = true;

            // A single default clock entry using the default culture, format and Tokyo zone; it
            // stays only if the settings file can't be read, because a successful read replaces
            // the whole settings value.
            clk.stCultueID = m_TimeSettings.stDefCultueID;
            clk.stDispFormatID = m_TimeSettings.stDefDispFormatID;
            clk.TimeZoneID = GetTimZoneData("Tokyo Standard Time").GetTimeZoneID();
            m_TimeSettings.PopupListData.Add(clk);

            // Default popup look: a fixed font name, size 12, opaque white text (ColorARGB
            // 255,255,255,255) on an opaque black background (255,0,0,0).
            m_TimeSettings.PopupForm.stFontName = "MS UI Gothic";
            m_TimeSettings.PopupForm.nFontSize = 12;
            m_TimeSettings.PopupForm.fontCol = new ColorARGB(255, 255, 255, 255);
            m_TimeSettings.PopupForm.backCol = new ColorARGB(255, 0, 0, 0);

            // A copy of the default popup settings, kept so they can be put back if the file
            // supplies an unusable popup section.
            PopupFormSettigData backup_popup = m_TimeSettings.PopupForm;

            // The settings file sits in the given folder; despite the extension its content is XML
            // written by XmlSerializer.
            m_inifile_path = outpath + "\\ttwtc.ini";
            try
            {
                XmlSerializer sx = new XmlSerializer(typeof(TimeDispSettings));
                using (StreamReader sr = new StreamReader(m_inifile_path, new UTF8Encoding(false)))
                {
                    // Deserialize replaces m_TimeSettings completely, including the popup list and
                    // popup look, and only does so if parsing succeeds.
                    m_TimeSettings = (TimeDispSettings)sx.Deserialize(sr);
                    sr.Close();
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a missing file or bad XML, leaves the defaults in place and
                // writes them out, creating the file for the next start; a failed save is ignored
                // here.
                SaveSettingData();
            }
            // A popup section with no font name or a fully transparent background (alpha 0), such
            // as one from an older file, is swapped for the default look.
            if ((m_TimeSettings.PopupForm.stFontName == null) ||
                (m_TimeSettings.PopupForm.stFontName == "") ||
                (m_TimeSettings.PopupForm.backCol.A == 0))
            {
                m_TimeSettings.PopupForm = backup_popup;
            }

            // The result is true on every path, including when the file could not be read.
            return true;
        }

        public bool SaveSettingData()
        {
            XmlSerializer sx = new XmlSerializer(typeof(TimeDispSettings));
            try
            {
                // Overwrites the whole file (append is false) as UTF-8 without a byte order mark,
                // the same encoding LoadTimeDataSetting reads.
                using (StreamWriter sw = new StreamWriter(m_inifile_path, false, new UTF8Encoding(false)))
                {
                    sx.Serialize(sw, m_TimeSettings);
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                // Write errors are reported only through the false return; no exception leaves
                // this method.
                return false;
            }
            return true;
        }



        /// <summary>
        /// タイムゾーンの情報を読み込む
        /// </summary>
        void CreateWorldTimeDataList()
        {
            TimeZoneData tz;

            // One struct variable is reused for every zone; List.Add stores a copy, so each entry
            // is independent, and the fields are reset on each pass so no values carry over.
            tz = new TimeZoneData();
            foreach (TimeZoneInfo i in TimeZoneInfo.GetSystemTimeZones())
            {
                tz.stTimeZoneInfo = i;
                tz.stTimeZone_DaylightNameS = null;
                tz.stTimeZone_StanderdNameS = null;
                tz.prio = 0;

                m_TimeZoneDataList.Add(tz);
            }
            // Both steps find zones by ID in the list just built, so they must run after the loop
            // has added every zone.
            SetTimezoneShortName();
            SetTimezonePrioData();
        }
        /// <summary>
        /// 地域情報の読み込み
        /// </summary>
        void CreateCultureDataList()
        {
            CultureInfoData cl;

            cl = new CultureInfoData();
            // Only specific cultures (language plus region, such as "ja-JP") are listed, in the
            // order the system returns them; that order decides which entry is the fallback at
            // index 0.
            foreach (CultureInfo i in CultureInfo.GetCultures(CultureTypes.SpecificCultures))
            {
                cl.stCultureInfo = i;
                m_CultureDataList.Add(cl);
            }
        }
        /// <summary>
        /// 時間表示のフォーマット文字列
        /// </summary>
        void CreateFormatDataList()
        {
            DispFormatText fr;

            // Each text is a standard .NET date/time format specifier passed straight to
            // DateTime.ToString; the final (null, null) row ends the loop below.
            FormatTextData[] def_text =
            {
                new FormatTextData("f", "短い形式の完全な日付と時刻"),
                new FormatTextData("F", "長い形式の完全な日付と時刻"),
                new FormatTextData("u", "並べ替え可能な日付と時刻(世界時刻)"),
                new FormatTextData("U", "完全な日付と時刻(世界時刻)"),
                new FormatTextData("s", "並べ替え可能な日付と時刻(ISO8601準拠)"),
                new FormatTextData("o", "定義済みの標準(ISO8601)"),
                new FormatTextData("r", "定義済みの標準(RFC1123)"),
                new FormatTextData("g", "一般の完全な日付と時刻（短い形式）"),
                new FormatTextData("G", "一般の完全な日付と時刻（長い形式）"),
                new FormatTextData("d", "短い形式の日付"),
                new FormatTextData("D", "長い形式の日付"),
                new FormatTextData("t", "短い形式の時刻"),
                new FormatTextData("T", "長い形式の時刻"),
                new FormatTextData("m", "月日"),
                new FormatTextData("y", "年月"),
                new FormatTextData(null, null),
            };

            // The loop stops at the null sentinel row, so adding a format only needs a new row
            // before it; the 15 rows give IDs 0 to 14.
            for (int i = 0; def_text[i].text != null; i++)
            {
                fr.index = i;
                fr.stFormatText = def_text[i].text;
                // The label joins the specifier and its description with a colon, so the UI shows
                // both.
                fr.stFormatName = def_text[i].text + ":" + def_text[i].name;
                this.m_FormatDataList.Add(fr);
            }
        }



        void SetTimezoneShortName()
        {
            ShortNameCnvData[] snd =
            {
                new ShortNameCnvData("Tokyo Standard Time",         "JST", null),   // Asia/Tokyo

                new ShortNameCnvData("Pacific Standard Time",       "PST", "PDT"),  // America/Los_Angeles
                new ShortNameCnvData("Atlantic Standard Time",      "AST", "ADT"),  // America/Curacao
                new ShortNameCnvData("Eastern Standard Time",       "EST", "EDT"),  // America/New_York
                new ShortNameCnvData("Central Standard Time",       "CST", "CDT"),  // America/Chicago
                new ShortNameCnvData("Central America Standard Time","CST","CDT"),  // America/Chicago
                new ShortNameCnvData("Canada Central Standard Time","CST", "CDT"),  // America/Winnipeg
                new ShortNameCnvData("Mountain Standard Time",      "MST", "MDT"),  // America/Denver
                new ShortNameCnvData("Alaskan Standard Time",       "AKST", "AKDT"),// America/Anchorage
                new ShortNameCnvData("Hawaii Standard Time",        "HAST", "HADT"),// Pacific/Honolulu
                new ShortNameCnvData("Aleutian Standard Time",      "HAST", "HADT"),//Pacific/Honolulu or America/Adak
                new ShortNameCnvData("Newfoundland Standard Time",  "NST", "NDT"),  // America/St_Johns

                new ShortNameCnvData("Chamorro Standard Time",      "ChST", null),  // Pacific/Truk

                new ShortNameCnvData("Central Europe Standard Time","CET", "CEST"), // Europe/Paris
                new ShortNameCnvData("W. Europe Standard Time",     "CET", "CEST"), // Europe/Berlin
                new ShortNameCnvData("E. Europe Standard Time",     "EET", "EEST"), // Europe/Bucharest
                new ShortNameCnvData("UTC",                         "UTC", null),   //UTC
                new ShortNameCnvData("Greenwich Mean Time",         "GMT", null),
                new ShortNameCnvData("GMT Standard Time",           "GMT", null),
                new ShortNameCnvData("British Summer Time",         null, "BST"),
                new ShortNameCnvData("Kaliningrad Time",            "USZ1", "USZ1S"),//Europe/Kaliningrad
                new ShortNameCnvData("Moscow Standard Time",        "MSK", "MSD"),  //Europe/Moscow--------

                new ShortNameCnvData("Samara Time",                 "SAMT", "SAMST"),   // Europe Samara
                new ShortNameCnvData("Yekaterinburg Time",          "YEKT", "YEKST"),   //Asia/Yekaterinburg-----
                new ShortNameCnvData("Omsk Time",                   "OMST", "OMSST"),   // Asia/Omsk------
                new ShortNameCnvData("Krasnoyarsk Time",            "KRAT", "KRAST"),   // Asia/Krasnoyarsk----
                new ShortNameCnvData("Irkutsk Time",                "IRKT", "IRKST"),   // Asia/Irkutsk----
                new ShortNameCnvData("North Asia East Standard Time","IRKT","IRKST"),   // Asia/Irkutsk----
                new ShortNameCnvData("Yakutsk Standard Time",       "YAKT", "YAKST"),   // Asia/Yakutsk----
                new ShortNameCnvData("Vladivostok Standard Time",   "VLAT", "VLAST"),   // Asia/Vladivostok
                new ShortNameCnvData("Magadan Time",                "MAGT", "MAGST"),   // Asia/Magadan----
                new ShortNameCnvData("Petropavlovsk-Kamcatka Time", "PETT", "PETST"),   // Asia/Kamchatka--

                new ShortNameCnvData("China Standard Time",         "CST", null),   // Asia/Shanghai

                new ShortNameCnvData("Korea Standard Time",         "KST", null),
                new ShortNameCnvData(null,                          null, null)
            };

            // Rows end at the null-ID sentinel. IDs that the system does not have give -1 and are
            // skipped, so the table may name zones that don't exist on a given machine.
            for (int i = 0; snd[i].id != null; i++)
            {
                int idx = GetTimeZoneDataIndex_FromID(snd[i].id);
                if (idx >= 0)
                {
                    // List indexing returns a copy of the struct, so the entry is copied out,
                    // changed and written back; changing the copy alone would leave the list
                    // unchanged.
                    TimeZoneData ttz = m_TimeZoneDataList[idx];
                    ttz.SetstTimeZoneShort(snd[i].std_name, snd[i].day_name);
                    m_TimeZoneDataList[idx] = ttz;
                }
            }
        }
        /// <summary>
        /// 優先順位の設定
        /// </summary>
        void SetTimezonePrioData()
        {
            // Zones named here get priority 1. The list ends with null, and names missing on the
            // system are skipped in the same way as in SetTimezoneShortName.
            String[] prio_name =
            {
                "Tokyo Standard Time",                                  // Asia/Tokyo

                "Pacific Standard Time",       // America/Los_Angeles
                "Atlantic Standard Time",      // America/Curacao
                "Eastern Standard Time",       // America/New_York
                "Central Standard Time",       // America/Chicago
                "Central America Standard Time",    // America/Chicago
                "Canada Central Standard Time",     // America/Winnipeg
                "Mountain Standard Time",      // America/Denver
                "Alaskan Standard Time",       // America/Anchorage
                "Hawaii Standard Time",        // Pacific/Honolulu
                "Aleutian Standard Time",      //Pacific/Honolulu or America/Adak
                "Newfoundland Standard Time",  // America/St_Johns

                "Chamorro Standard Time",      // Pacific/Truk

                "Central Europe Standard Time", // Europe/Paris
                "W. Europe Standard Time",     // Europe/Berlin
                "E. Europe Standard Time",     // Europe/Bucharest
                "UTC"                           //UTC
                , null
            };

            // Uses the same copy-change-store pattern as the abbreviation loop, because
            // TimeZoneData is a struct.
            for (int i = 0; prio_name[i] != null; i++)
            {
                int idx = GetTimeZoneDataIndex_FromID(prio_name[i]);
                if (idx >= 0)
                {
                    TimeZoneData ttz = m_TimeZoneDataList[idx];
                    ttz.prio = 1;
                    m_TimeZoneDataList[idx] = ttz;
                }
            }
        }


        /// <summary>
        /// Culture情報の取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CultureInfoData GetCultureInfoData(string id)
        {
            // Null or unknown IDs fall back to the first culture in the list rather than failing,
            // so callers always get an entry while the list is not empty.
            if (id == null) return m_CultureDataList[0];
            int idx = GetCultureInfoIndex_FromID(id);
            if (idx < 0) return m_CultureDataList[0];
            return m_CultureDataList[idx];
        }
        /// <summary>
        /// Culture情報の取得
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public string GetCultureInfoID_FromIndex(int idx)
        {
            // Returns null for any index outside the list instead of throwing.
            if ((idx < 0) || (idx >= m_CultureDataList.Count)) return null;
            return m_CultureDataList[idx].GetCultureInfoID();
        }
        /// <summary>
        /// Culture情報のID検索
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetCultureInfoIndex_FromID(string id)
        {
            // Linear search returning the first matching position, or -1 for null or no match.
            if (id == null) return -1;
            for (int i = 0; i < m_CultureDataList.Count; i++)
            {
                if (m_CultureDataList[i].IsCultrueInfo(id)) return i;
            }
            return -1;
        }
        /// <summary>
        /// タイムゾーン情報の取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public TimeZoneData GetTimZoneData(string id)
        {
            // Null or unknown IDs fall back to the first time zone in the list, so a clock with a
            // bad zone ID is shown in that zone instead of raising an error.
            if (id == null) return m_TimeZoneDataList[0];
            int idx = GetTimeZoneDataIndex_FromID(id);
            if (idx < 0) return m_TimeZoneDataList[0];
            return m_TimeZoneDataList[idx];
        }
        /// <summary>
        /// タイムゾーン情報の取得
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public string GetTimeZoneDataID_FromIndex(int idx)
        {
            if ((idx < 0) || (idx >= m_TimeZoneDataList.Count)) return null;
            return m_TimeZoneDataList[idx].GetTimeZoneID();
        }
        /// <summary>
        /// タイムゾーン情報のID検索
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetTimeZoneDataIndex_FromID(string id)
        {
            if (id == null) return -1;
            for (int i = 0; i < m_TimeZoneDataList.Count; i++)
            {
                if (m_TimeZoneDataList[i].IsTimeZone(id)) return i;
            }
            return -1;
        }
        /// <summary>
        /// タイムゾーンのUTC_offs分検索
        /// </summary>
        /// <param name="utc_ofs"></param>
        /// <returns></returns>
        public int GetTimZoneDataIndex_FromUTC_Offs(int utc_ofs)
        {
            // utc_ofs is in minutes, folded into 0..1439. The returned value is a position in the
            // full zone list, which is why idx also counts the skipped zones.
            int idx = 0;

            foreach (TimeZoneData tz in m_TimeZoneDataList)
            {
                // First pass: only priority-1 zones may match, so a common zone wins over others
                // with the same offset.
                if (tz.prio == 0)
                {
                    idx++;
                    continue;
                }
                // Adding 1440 before the modulo folds negative offsets into 0..1439: UTC-8 gives
                // (-480 + 1440) % 1440 = 960, and UTC+9 gives (540 + 1440) % 1440 = 540. Only the
                // base offset counts, not daylight saving.
                int offs = (int)(((tz.stTimeZoneInfo.BaseUtcOffset.TotalMinutes + (60*24))% (60*24)));
                if (offs == utc_ofs) return idx;
                idx++;
            }
            // Second pass: any zone with the offset, in list order.
            idx = 0;
            foreach (TimeZoneData tz in m_TimeZoneDataList)
            {
                int offs = (int)(((tz.stTimeZoneInfo.BaseUtcOffset.TotalMinutes + (60 * 24)) % (60 * 24)));
                if (offs == utc_ofs) return idx;
                idx++;
            }
            // If nothing matches and the offset is not a whole hour, it is cut down to the hour
            // and tried again: 345 becomes (345 / 60) * 60 = 300. The retry has a whole-hour
            // offset, so there is at most one extra level of recursion.
            if( (utc_ofs % 60) != 0)
            {
                 utc_ofs = (utc_ofs / 60) * 60;
                 return GetTimZoneDataIndex_FromUTC_Offs(utc_ofs);
            }
            return -1;
        }

        /// <summary>
        /// 時間表示フォーマットテキスト
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DispFormatText GetForamtTextData(int id)
        {
            int   idx = GetForamtTextIndex_FromID(id);
            // Unknown IDs, including negative ones, fall back to the first format, "f".
            if (idx < 0) return m_FormatDataList[0];
            return m_FormatDataList[idx];
        }
        /// <summary>
        /// フォーマットのIDを取得
        /// </summary>
        /// <param name="idx"></param>
        /// <returns></returns>
        public int GetForamtTextID_FromIndex(int idx)
        {
            // Out-of-range positions return -1, which GetForamtTextIndex_FromID also treats as no
            // match.
            if ((idx < 0) || (idx >= m_FormatDataList.Count)) return -1;
            return m_FormatDataList[idx].GetFormatTextID();
        }
        /// <summary>
        /// 時間表示フォーマットID検索
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetForamtTextIndex_FromID(int id)
        {
            // Negative IDs are rejected at once; otherwise this is a linear search for the entry
            // whose index equals id.
            if (id < 0) return -1;
            for (int i = 0; i < m_FormatDataList.Count; i++)
            {
                if (m_FormatDataList[i].IsFormatText(id)) return i;
            }
            return -1;
        }

        /// <summary>
        /// 指定時間を指定のフォーマットで文字列にして返す
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public string GetTimeText( TimeZoneInfo now_tz, ClockTimeData cnv_dt, DateTime time, bool bAddTimeZone)
        {
            // Each of the clock's three IDs is resolved through a lookup that falls back to the
            // first list entry, so a stale or missing ID still produces text.
            TimeZoneData tz = GetTimZoneData(cnv_dt.TimeZoneID);
            CultureInfoData cultr = GetCultureInfoData(cnv_dt.stCultueID);
            DispFormatText form = GetForamtTextData(cnv_dt.stDispFormatID);
            CultureInfo cul = cultr.stCultureInfo;
            DateTimeFormatInfo dt = cul.DateTimeFormat;

            // The time is rebuilt with DateTimeKind.Unspecified, which drops fractional seconds
            // and any Kind, and is read as a time in now_tz. Its offset there turns it into UTC;
            // a time skipped by a daylight saving change gets the standard offset.
            DateTime src_time = new DateTime(time.Year, time.Month, time.Day,
                                time.Hour, time.Minute, time.Second, DateTimeKind.Unspecified);
            // The subtraction keeps the Unspecified kind, which ConvertTimeFromUtc accepts as UTC.
            // For example, 10:00 with now_tz at +9 hours becomes 01:00 UTC, which for Pacific
            // Standard Time in winter (UTC-8) becomes 17:00 on the previous day.
            DateTime cvt_time = TimeZoneInfo.ConvertTimeFromUtc(src_time - now_tz.GetUtcOffset(src_time),
                                 tz.stTimeZoneInfo);

            // The culture's DateTimeFormat decides month and day names and separators for the
            // chosen specifier; for "u" and "r" the pattern is fixed whatever the culture.
            String buf = cvt_time.ToString( form.stFormatText, dt);
            if (bAddTimeZone)
            {
                buf += "(";
                // Daylight saving is judged at the converted time in the target zone. The table
                // abbreviation is used when one is set, otherwise the zone's own standard or
                // daylight name; the text is appended in parentheses.
                if (tz.stTimeZoneInfo.IsDaylightSavingTime(cvt_time))
                {
                    if (tz.IsTimeZoneDayShort()) buf += tz.stTimeZone_DaylightNameS;
                    else buf += tz.stTimeZoneInfo.DaylightName;
                }
                else
                {
                    if (tz.IsTimeZoneStdShort()) buf += tz.stTimeZone_StanderdNameS;
                    else buf += tz.stTimeZoneInfo.StandardName;
                }
                buf += ")";
            }
            return buf;
        }
    }

}
