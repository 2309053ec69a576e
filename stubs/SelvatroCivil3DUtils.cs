// Stand-in for Selvatro's utility library (SelvatroCivil3DUtils): finds the running AutoCAD and traces messages.
using System;
using Autodesk.AutoCAD.Interop;

namespace SelvatroCivil3DUtils
{
    public static class Services
    {
        public static AcadApplication GetAcadInstance()
        {
            if (null == AcadApplication.Running)
                Trace.Message("GetAcadInstance failed: AutoCAD is not running");
            return AcadApplication.Running;
        }
    }

    public static class Trace
    {
        public static void Message(string message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
