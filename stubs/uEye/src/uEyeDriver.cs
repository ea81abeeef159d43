// Stand-in for the IDS uEye driver's static queries (a device, not available here): no driver
// and no camera are present.
namespace uEye
{
    public static class uEyeDriver
    {
        public static string GetDLLVersion()
        {
            return "uEye driver: stand-in, no driver installed";
        }

        public static int GetNumberOfCameras(out int count)
        {
            count = Camera.Connected.Count;
            return 0;
        }
    }
}
