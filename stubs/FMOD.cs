// Stand-in for FMOD Studio, the sound engine (not rebuilt): the studio system hands out one bus
// per path, and a bus keeps the fader level it is given.
using System.Collections.Generic;

public class FMOD_StudioSystem
{
    public static FMOD_StudioSystem instance = new FMOD_StudioSystem();

    public FMOD.Studio.System System = new FMOD.Studio.System();
}

namespace FMOD.Studio
{
    public class System
    {
        Dictionary<string, Bus> buses = new Dictionary<string, Bus>();

        public void getBus(string path, out Bus bus)
        {
            if (!buses.TryGetValue(path, out bus))
            {
                bus = new Bus();
                buses[path] = bus;
            }
        }
    }

    public class Bus
    {
        public float faderLevel = 1;

        public void setFaderLevel(float level)
        {
            faderLevel = level;
        }
    }
}
