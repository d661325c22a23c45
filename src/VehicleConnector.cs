/*
 * Plain data holders for a vehicle connector and its pins; each connector owns a pin list created
 * empty, so it is never null after construction.
 */
using System.Collections.Generic;

namespace NormeRen
{
    public class TVechileConnectorPin
    {
        public string FID;
        public string FType;
        public string FShortName;
        public string FLongName;
        public uint FPINNumber;
    }

    public class TVehicleConnector
    {
        public string FShortName;
        public string FLongName;
        public List<TVechileConnectorPin> FVehicleConnectorPins;

        public TVehicleConnector()
        {
            FVehicleConnectorPins = new List<TVechileConnectorPin>();
        }
    }
}
