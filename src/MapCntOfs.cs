/*
 * Holds one integer count and one float offset, both set by the constructor.
 */
using System.Windows.Forms;

namespace TT_WTCnv2
{
    // 20150903;セル描画用構造体
    public struct MapCntOfs
    {
        public int cnt;
        public float ofs;
        public MapCntOfs(int c, float o)
        {
            cnt = c;
            ofs = o;
        }
    }
}
