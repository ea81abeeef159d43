// Stand-in for the IDS uEye camera driver's information structs (a device, not available here):
// plain holders of the fields the settings window shows.
namespace uEye
{
    public struct SENSORINFO
    {
        public string strSensorName;
    }

    public struct CAMINFO
    {
        public string SerNo;
        public string Date;
        public string Version;
    }
}
