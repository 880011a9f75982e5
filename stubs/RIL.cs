// Stand-in for RIL, the phone's radio interface layer (a device that this machine has not).
// It answers with the cell tower named by the BUSGUIDE_CELL environment variable, in the
// "cellid-lac-mcc-mnc" form that nearby.cs splits; "0-0-0-0", a cell no service knows, when unset.
using System;

namespace busGuide
{
    public class RIL
    {
        public static string GetCellTowerInfo()
        {
            return Environment.GetEnvironmentVariable("BUSGUIDE_CELL") ?? "0-0-0-0";
        }
    }
}
