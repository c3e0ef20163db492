namespace MelteLio.Common.Expand
{
    public static class DeviceExtensions
    {
        /// <summary>
        /// Points to twips (1/20 point), the unit of Excel font sizes.
        /// </summary>
        public static int PointToTwips(double points)
        {
            return (int)System.Math.Round(points * 20);
        }
    }
}
