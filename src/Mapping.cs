/*
 * Builds a static map image URL centred on a point and sized so that the square image covers about
 * distantRange kilometres on each side of the centre. CalculateMapDimensions must run first,
 * because it sets the mapWidth and zoomLevel fields that MapString reads.
 */
using System;
using System.Globalization;

namespace VelvoBex
{
    public class Mapping
    {
        public string MapString(double lat, double lon, int distantRange, bool Chinese, string mapType, int zoomIncrement)
        {
            string latString = lat.ToString(CultureInfo.InvariantCulture);
            string lonString = lon.ToString(CultureInfo.InvariantCulture);
            string mapString;
            this.CalculateMapDimensions(lat, distantRange, zoomIncrement);
            mapString = "https://maps.googleapis.com/maps/api/staticmap?center=" + latString + "," + lonString + "&zoom=" + zoomLevel.ToString() + "&maptype=" + mapType + "&size=" + mapWidth.ToString() + "x" + mapWidth.ToString() + "&scale=2&key=YOUR_API_KEY";
            // The Chinese variant uses a different host and always asks for terrain, ignoring
            // mapType.
            if (Chinese)
            {
                mapString = "https://maps.google.cn/maps/api/staticmap?center=" + latString + "," + lonString + "&zoom=" + zoomLevel.ToString() + "&maptype=terrain&size=" + mapWidth.ToString() + "x" + mapWidth.ToString() + "&scale=2&key=YOUR_API_KEY";
            }
            return mapString;
        }
        /// <summary>
        /// Zoom is 8 above 69° latitude, 9 above 44° and 10 otherwise, and zoomIncrement is added
        /// only after the width is set. Example: latitude 50 and range 20 give zoom 9 and dSide ≈
        /// 305.7, so the half width is 20000 / 305.7 / cos 50° ≈ 101.8 and the width is 202.
        /// </summary>
        private void CalculateMapDimensions(double latitude, int distantRange, int zoomIncrement)
        {
            distantRange *= 1000;
            if (Math.Abs(latitude) > 69.0)
            {
                this.zoomLevel = 8;
            }
            else if (Math.Abs(latitude) > 44.0)
            {
                this.zoomLevel = 9;
            }
            else
            {
                this.zoomLevel = 10;
            }
            double dSide = ((78261.517 / Math.Pow(2.0, this.zoomLevel)) * 2.0);
            double scalar = Math.Cos(Math.PI * latitude / 180.0);
            double inverseScalar = 1.0 / scalar;
            double halfWidth = distantRange / dSide;
            halfWidth = halfWidth * inverseScalar;
            this.mapWidth = (int)(halfWidth) * 2;
            this.zoomLevel += zoomIncrement;
        }

        int mapWidth;
        int zoomLevel;
    }
}
