/*
 * Lists two speed units: miles and kilometres per hour.
 */
namespace UnityStandardAssets.Vehicles.Car
{
    enum SpeedType
    {
        MPH,
        KPH
    }
}
