/*
 * Lists the three drive layouts a car can use.
 */
namespace UnityStandardAssets.Vehicles.Car
{
    enum CarDriveType
    {
        FrontWheelDrive,
        RearWheelDrive,
        FourWheelDrive
    }
}
