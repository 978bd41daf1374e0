/*
 * Holds a minimum and a maximum for the pulse, skin and breath channels. The constructor copies
 * them as given, so nothing enforces that a minimum is at most its maximum.
 */
namespace USBPolygraph2
{
    public class swPolyGraphSensorRange
    {
        public int nPulseMin;
        public int nPulseMax;
        public int nSkinMin;
        public int nSkinMax;
        public int nBreathMin;
        public int nBreathMax;

        public swPolyGraphSensorRange(int pulseMin, int pulseMax, 
            int skinMin, int skinMax, int breathMin, int breathMax)
        {
            nPulseMin = pulseMin;
            nPulseMax = pulseMax;
            nSkinMin = skinMin;
            nSkinMax = skinMax;
            nBreathMin = breathMin;
            nBreathMax = breathMax;
        }
    }
}
