/*
 * Pairs a geographic position with a pixel position in an image and formats both as one
 * comma-separated record.
 */
namespace GmlDownloader
{
    /// <summary>
    /// 位置と画像座標を紐つける。
    /// </summary>
    class TexturePoint
    {
        public LatLng LatLng;
        public System.Drawing.Point Point;

        public TexturePoint(LatLng latLng, System.Drawing.Point point)
        {
            LatLng = latLng;
            Point = point;
        }

        public string ToDataText()
        {
            // For point (120, 45) this yields the LatLng text followed by ",120,45".
            return LatLng.ToDataText() + "," + Point.X.ToString() + "," + Point.Y.ToString();
        }
    }
}
