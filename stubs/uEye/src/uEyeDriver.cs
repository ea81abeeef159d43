// Stand-in for the IDS uEye driver's static queries (a device, not available here): no driver is
// installed; the cameras counted are the stand-in's connected cameras.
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
            return Camera.IS_SUCCESS;
        }
    }
}
