/*
 * Holds one reading each of pulse, skin and breath with a marker string. The constructor also
 * draws a random noise offset for each channel from the shared Form1.rand, scaled by the caller's
 * sign.
 */
namespace USBPolygraph2
{
    public class swPolyGraphData
    {
        public int nPulse;
        public int nSkin;
        public int nBreath;
        public string sMarker;
        public int nNoisePulse;
        public int nNoiseSkin;
        public int nNoiseBreath;
        public swPolyGraphData(int pulse, int skin, int breath, 
            int sign, string marker)
        {
            nPulse = pulse;
            nSkin = skin;
            nBreath = breath;
            sMarker = marker;

            // Add some noise for sensitivity
           if (pulse == 0)
            {
                // Attenuate noise
                nNoisePulse = sign * Form1.rand.Next(0, 2);
            }
            else
            {
                // Random.Next excludes its upper bound, so a nonzero pulse gets sign times 0..14.
                // With sign -1 that gives -14..0.
                nNoisePulse = (sign * Form1.rand.Next(0, 15));
            }

           if (breath == 0)
            {
                nNoiseBreath = (sign * Form1.rand.Next(75, 150));
            }
            else
            {
                nNoiseBreath = (sign * Form1.rand.Next(25, 75));
            }

            // nNoiseBreath keeps the value set here, because this block runs after the one above.
            // A breath of zero gives sign times 37..74, and any other breath gives 12..36.
            if (breath == 0)
            {
                nNoiseBreath = (sign * Form1.rand.Next(37, 75));
            }
            else
            {
                // Attenuate
                nNoiseBreath = (sign * Form1.rand.Next(12, 37));
            }

            // Only a skin value equal to 99999 gets the small range, sign times 0..9. Every other
            // value, zero included, gets 25..49.
            if (skin == 99999)
            {
                nNoiseSkin = sign * Form1.rand.Next(0, 10);
            }
            else
            {
                nNoiseSkin = (sign * Form1.rand.Next(25, 50));
            }
        }

    }
}
