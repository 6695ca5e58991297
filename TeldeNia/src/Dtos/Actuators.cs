/*
 * Plain property containers grouped under Actuators: four on/off flags in ActuatorsState, one flag
 * in RotaryAxis and one integer power value in DisparoRapido, with no logic of their own.
 */
namespace TeldeNia.Dtos
{
    public class Actuators
    {
        public class ActuatorsState
        {
            public bool bombaState { get; set; }
            public bool compressorState { get; set; }
            public bool exaustorState { get; set; }
            public bool motoresState { get; set; }
        }
        public class RotaryAxis
        {
            public bool rotaryAxis { get; set; }
        }

        public class DisparoRapido
        {
            public int disparoLaserPower { get; set; }
        }
    }
}
