using System.Collections.Generic;

namespace TT_WTCnv2
{
    /// <summary>
    /// ポップアップに表示する時計の設定
    /// </summary>
    public struct ClockTimeData
    {
        public string   TimeZoneID;     // タイムゾーンのID
        public string   stCultueID;     // 地域情報のID
        public int      stDispFormatID; // 表示フォーマットのID
    }

    /// <summary>
    /// ポップアップフォームの表示設定
    /// </summary>
    public struct PopupFormSettigData
    {
        public string       stFontName; // フォント名
        public int          nFontSize;  // フォントサイズ
        public ColorARGB    fontCol;    // フォントカラー
        public ColorARGB    backCol;    // 背景カラー
    }

    /// <summary>
    /// 時間表示の設定項目(ttwtc.iniに保存)
    /// </summary>
    public struct TimeDispSettings
    {
        public string               stDefCultueID;      // デフォルトの地域情報ID
        public int                  stDefDispFormatID;  // デフォルトの表示フォーマットID
        public bool                 bAddTimeZone;       // タイムゾーン情報の追加
        public List<ClockTimeData>  PopupListData;      // ポップアップの時計リスト
        public PopupFormSettigData  PopupForm;          // ポップアップの表示設定
    }
}
