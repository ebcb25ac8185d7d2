namespace GmlDownloader
{
    /// <summary>
    /// 緯度経度
    /// </summary>
    class LatLng
    {
        public double Lat;
        public double Lng;

        public LatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public string ToDataText()
        {
            // 緯度,経度
            return Lat.ToString() + "," + Lng.ToString();
        }
    }
}
